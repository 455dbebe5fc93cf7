namespace PJLinkTEST4common {
    /// <summary>
    /// 列挙用文字列保持ｸﾗｽ
    /// </summary>
    public class Cls_ItemValue
    {
        /// <summary>
        /// The fields are left as null and 0 when the parameterless constructor is used, which the
        /// XML serializer requires.
        /// </summary>
        private string ItemName; // 列挙に該当する論理文字列
        private int ItemValue;   // 列挙に該当する数値
        /// <summary>
        /// 引数無ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public Cls_ItemValue() { }
        /// <summary>
        /// 引数付ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="Value"></param>
        public Cls_ItemValue(string Name, int Value)
        {
            ItemName = Name;
            ItemValue = Value;
        }
        /// <summary>
        /// ｺﾝﾎﾞﾎﾞｯｸｽ表示用文字列プロパティ
        /// </summary>
        public string statusName
        {
            get { return ItemName; }
            set { ItemName = value; }
        }
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾀﾄﾞﾗｲﾊﾞとのI/Fする数値プロパティ
        /// </summary>
        public int statusValue
        {
            get { return ItemValue; }
            set { ItemValue = value; }
        }
        /// <summary>
        /// ｺﾝﾎﾞﾎﾞｯｸｽ表示文字列の取得
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ItemName;
        }
    }
}
