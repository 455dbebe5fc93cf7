/*
 * Pairs a Struct_Setup and a Struct_Disp value, each behind a plain get/set property.
 */
using PJLinkTEST4CNT;

namespace PJLinkTEST4PJ
{
	public class Cls_status
	{
		private Struct_Setup setup;
		public Struct_Setup Setup
		{
			get { return setup; }
			set { setup = value; }
		}
		private Struct_Disp disp;
		public Struct_Disp Disp
		{
			get { return disp; }
			set { disp = value; }
		}
	}
}
