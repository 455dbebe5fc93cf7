/*
 * Appends messages to the log file named by LogFile, opening and closing it on each LogWrite call.
 */
using System;
using System.IO;

namespace PJLinkTEST4common
{
	public class Cls_WriteLog
	{
		StreamWriter writer;
		private string lfile="";
		
		
		public Cls_WriteLog(){}


		public string LogFile{
			get{
				return lfile;
			}
			set{
				lfile=value;
			}
		}

		public bool LogWrite(string msg){
			
			if ( lfile == "" ) {
				return false;
			}
			try{
				// Append mode keeps earlier entries; no newline is added after msg.
				writer = new StreamWriter(lfile,true);
				writer.Write(msg);
				writer.Close();
				return true;
			}
			catch(Exception){
				// 書込みに失敗してもファイルを閉じる（閉じる際の例外は無視する）
				try{
					if(writer != null){
						writer.Close();
					}
				}catch(Exception){}
				return false;
			}
	
		}
	}
}
