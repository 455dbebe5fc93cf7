/*
 * Declares plain holder classes with public fields: network connection settings, integer settings
 * for power, input and AV mute, and test options; none has methods.
 */
using System.IO; //StreamWriter/StreamReaderクラス
using System.Xml; //XMLを扱うクラス
using System.Xml.Serialization; //XMLシリアライズを扱うクラス
using System.Windows.Forms; //OpenFileDialog/SaveFileDialogクラス
using PJLinkTEST4common;
using System.Collections.Generic; // List<T>
using System.Net; // IPAddress
using System.Reflection; //dllからクラスを取得

namespace PJLinkTEST4PJ
{
	public class NetworkSet {
		/// <summary>
		/// Kept as unchecked text, not parsed here.
		/// </summary>
		public string IPAdr;
		public int PortNo;
		public string Password;
	}
	public class OOPSet {
		public int Powr; //電源
		public int Inpt; //入力
		public int Avmt; //AVミュート
	}
	public class TestSet {
		// MainFrameから必要情報を渡すための入れ物
		public byte Passtrans;
		public byte Disconnect;
		public bool Conversion;
	}
}
