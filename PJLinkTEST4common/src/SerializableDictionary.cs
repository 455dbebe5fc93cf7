/*
 * Makes a Dictionary that XmlSerializer can write and read. Each entry is stored as a Dictionary
 * element holding a Key and a Value element, each serialized by its own XmlSerializer. WriteXml
 * emits only the entries inside the wrapper element supplied by the caller. ReadXml consumes the
 * wrapper's start tag, every entry, and its end tag.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;

namespace PJLinkTEST4common {
    public class SerializableDictionary<TKey, TValue>
            : Dictionary<TKey, TValue>, IXmlSerializable {
        #region IXmlSerializable 

        //空の XmlSchema を返す
        //Schema の定義を返す必要がある場合は、別途実装する
        public System.Xml.Schema.XmlSchema GetSchema() {
            return null;
        }

        //XmlSerializable オブジェクトを復元するメソッドが必要
        public void ReadXml(System.Xml.XmlReader reader) {
            //空(Null)の Dictionary 要素が存在しても、
            //IsEmpty では要素が Null かどうかの判別ができないので、
            //いったん空要素かどうか確認しておく
            bool wasEmpty = reader.IsEmptyElement;
            //次へ
            reader.Read();
            //空要素なら終了
            if (wasEmpty) return;

            // New serializers for the key and value types are built on each call.
            XmlSerializer keySer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSer = new XmlSerializer(typeof(TValue));

            //終了タグが来るまで処理
            while (reader.NodeType != System.Xml.XmlNodeType.EndElement) {
                // Each entry must be exactly Dictionary, then Key, then Value in this order, or
                // ReadStartElement throws; a repeated key makes Add throw.
                reader.ReadStartElement("Dictionary");
                //Key を Deserialize
                reader.ReadStartElement("Key");
                TKey key = (TKey)keySer.Deserialize(reader);
                reader.ReadEndElement(); // Key の終了タグを読む
                reader.ReadStartElement("Value");
                TValue value = (TValue)valueSer.Deserialize(reader);
                reader.ReadEndElement(); // Value の終了タグを読む
                reader.ReadEndElement(); // Dictionary の終了タグを読む
                //格納処理を追加
                this.Add(key, value);
                //ここまで処理したカーソルを進める
                reader.MoveToContent();
            }//while 終わり

            // Consumes the wrapper's end tag, leaving the reader after the dictionary for the
            // enclosing deserializer; an empty element returned earlier because Read already moved
            // past it.
            reader.ReadEndElement();
        }

        //XmlSerializable オブジェクトを直列化するメソッドが必要
        public void WriteXml(System.Xml.XmlWriter writer) {
            XmlSerializer keySer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSer = new XmlSerializer(typeof(TValue));
            // Entries are written in the dictionary's enumeration order, and ReadXml restores them
            // with Add in that same order.
            foreach (TKey key in this.Keys) {
                writer.WriteStartElement("Dictionary");
                writer.WriteStartElement("Key");
                keySer.Serialize(writer, key);
                writer.WriteEndElement();
                writer.WriteStartElement("Value");
                valueSer.Serialize(writer, this[key]);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
        #endregion IXmlSerializable メンバ
    }
}
