/*
 * Holds one list of Cls_ItemValue entries per category, one list of strings, a file name, a
 * timeout and a log file name, all as public fields. The constructor gives every list an empty
 * instance, so code using a new object can enumerate or add to any list without a null check.
 */
using PJLinkTEST4common;
using System.Collections.Generic;

namespace PJLinkTEST4CNT
{
    public class Cls_SerializeItem
    {
        public List<Cls_ItemValue> arr_powr;
        public List<Cls_ItemValue> arr_avmt;
        /// <summary>
        /// Unlike the other lists, this one holds plain strings rather than Cls_ItemValue entries.
        /// </summary>
        public List<string> arr_clss;
        public List<Cls_ItemValue> arr_inpt;
        public List<Cls_ItemValue> arr_err_fan;
        public List<Cls_ItemValue> arr_err_lamp;
        public List<Cls_ItemValue> arr_err_temp;
        public List<Cls_ItemValue> arr_err_cover;
        public List<Cls_ItemValue> arr_err_filter;
        public List<Cls_ItemValue> arr_err_others;
        public List<Cls_ItemValue> arr_freeze;
        public string PjfFileName;
        public int TcpTimeout;
        /// <summary>
        /// Only this field has a default; PjfFileName stays null and TcpTimeout stays zero until
        /// assigned.
        /// </summary>
        public string LogFileName = "PJLinkTEST4CNT.log";
        public Cls_SerializeItem()
        {
            arr_powr = new List<Cls_ItemValue>();
            arr_avmt = new List<Cls_ItemValue>();
            arr_clss = new List<string>();
            arr_inpt = new List<Cls_ItemValue>();
            arr_err_fan = new List<Cls_ItemValue>();
            arr_err_lamp = new List<Cls_ItemValue>();
            arr_err_temp = new List<Cls_ItemValue>();
            arr_err_cover = new List<Cls_ItemValue>();
            arr_err_filter = new List<Cls_ItemValue>();
            arr_err_others = new List<Cls_ItemValue>();
            arr_freeze = new List<Cls_ItemValue>();
        }
    }
}
