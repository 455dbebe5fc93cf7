/*
 * Groups two file names, the log one with a default, and three item-value lists in one object.
 */
using PJLinkTEST4common;
using System.Windows.Forms;
using System.Collections.Generic;


namespace PJLinkTEST4PJ
{
	public class Cls_SerializeItem
	{
		public string PjfFileName;

		public List<Cls_ItemValue>	arr_avmt;
		public List<Cls_ItemValue> arr_inpt;
		//入力端子
		public List<Cls_ItemValue> arr_inpt2;

		public string LogFileName = "PJLinkTEST4PJ.log";

		/// <summary>
		/// The lists start empty rather than null, so callers can add items at once.
		/// </summary>
		public Cls_SerializeItem()
		{
            arr_avmt = new List<Cls_ItemValue>();
			arr_inpt = new List<Cls_ItemValue>();
			arr_inpt2 = new List<Cls_ItemValue>();
		}

	}
}
