/*
 * Keeps a setup value and a display value behind properties; the constructor fills one collection
 * inside each, so both start empty rather than null.
 */
using System.Collections.Generic;
using PJLinkTEST4common;

namespace PJLinkTEST4CNT
{
    public class Cls_status
    {
        private Struct_Setup setup;
        private Struct_Disp disp;
        public Struct_Setup Setup { get { return this.setup; } set { this.setup = value; } }
        public Struct_Disp Disp { get { return this.disp; } set { this.disp = value; } }
        public Cls_status()
        {
            disp.lamp_status_arr = new List<string>();
            setup.INSTINNM = new SerializableDictionary<string, string>();
        }
    }
}
