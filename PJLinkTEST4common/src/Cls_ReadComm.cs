/*
 * Reads the file named by ReadFile into an ArrayList, one line per element; a blank path, a
 * missing file or a read failure each give an empty list.
 */
using System;
using System.Collections;
using System.IO;

namespace PJLinkTEST4common
{
	public class Cls_ReadComm	{
		StreamReader reader;
		private string rfile="";
		

		public Cls_ReadComm(){}


		public string ReadFile{
			get{
				return rfile;
			}
			set{
				rfile=value;
			}
		}

		public ArrayList ReadComm(){
			ArrayList strCommface=new ArrayList();

			if ( rfile == "" ) {
				return strCommface;
			}

			if(File.Exists(rfile)){
				try{
					reader = new StreamReader(rfile);
					// Peek returns -1 at end of stream, so a final line lacking a newline is still
					// added.
					while (reader.Peek() != -1){
						strCommface.Add(reader.ReadLine());
					}
					reader.Close();
					return strCommface;	
				}
				catch(Exception){
					// 読込途中の失敗でもファイルを閉じ、空の一覧を返す
					if(reader != null){
						reader.Close();
					}
					strCommface.Clear();
					return strCommface;
				}

				
			}else{
				return strCommface;
			}
		}
	}
}
