using System;
using System.Windows.Forms;
using System.Threading;

namespace PJLinkTEST4CNT
{
	/// <summary>
	/// アプリケーションのメイン エントリ ポイントです。
	/// </summary>
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			// 対象フォルダでともに1個までの起動に制御する
			// フォルダのルートパス/リソース名(GMUTEX) を取得する。
			string p_str_GMUTEX_name = Application.StartupPath.Replace("\\", "/");

			// 初期所有権を持たないMutexオブジェクトの作成
			Mutex mutex = new Mutex(false, p_str_GMUTEX_name);

			// Zero timeout means the check fails at once instead of waiting for the copy that
			// already holds the mutex. The mutex name is the startup folder, so the limit is one
			// copy per folder; backslashes are replaced with "/" because "\" is not allowed in the
			// name except after a Local\ or Global\ prefix.
			if (mutex.WaitOne(0, false))
			{
			    Application.EnableVisualStyles();
			    Application.SetCompatibleTextRenderingDefault( false );
			    Application.Run( new Frm_Main() );	// メインフレーム
			}
			else
			{
				// The message shows the folder path so the tester can tell which copy is already
				// running.
				MessageBox.Show("It is under starting.", Application.StartupPath );	// [(対象パス)は起動中です]
			}

			//ミューテックスの解放処理
			mutex.Close();
		}
	}
}
