/*
 * Emulates a PJLink projector in a Windows form. A TCP server thread accepts one controller
 * connection at a time, sends the PJLINK 0 or PJLINK 1 greeting, and answers each CR-terminated
 * Class 1 or Class 2 command from the state held in the form's combo boxes, lists and text boxes.
 * A UDP thread answers %2SRCH search datagrams with delayed ACKN replies, and the Notification
 * buttons send one-off UDP messages. State is loaded from and saved to a pjf XML file.
 * System.Threading timers drive lamp and filter hours, random state changes, the connection
 * timeout and delayed replies, and worker threads reach the controls through Invoke. Statistics
 * mode counts error replies and response times, and the Stop button hands these totals to a result
 * form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Linq;
using System.Net.NetworkInformation;
using PJLinkTEST4common;
using Timer = System.Threading.Timer;


//*********************************************************
//
// 「PJLinkTEST4CNT メインフォーム」クラス
//
//*********************************************************
namespace PJLinkTEST4CNT
{
	/// <summary>
	/// メインフォームクラス
	/// </summary>
	public class Frm_Main : System.Windows.Forms.Form
	{
		#region 定数

        /// <summary>
        /// Used as the window title, as the prefix before the loaded pjf name (as in
        /// "PJLinkTEST4CNT (x.pjf)"), and as the caption of the lamp input error boxes.
        /// </summary>
        private const string C_AppName = "PJLinkTEST4CNT";
        
       #endregion
		//---------------------------------------------------------------------
		// 変数
		//---------------------------------------------------------------------
		#region 変数
		private string AppPath;			// アプリパス
		/// <summary>
		/// Relative path of the settings XML that Frm_Main_Load reads and Frm_Main_Closing
		/// rewrites. Because it is relative, it resolves against the process's current directory,
		/// not against AppPath.
		/// </summary>
		private string InitialFileName;	// 初期ファイル名
		/// <summary>
		/// Chosen again for each accepted connection from the Authentication setting: on, off, or a
		/// coin flip. CommandAnalyze checks it to decide whether a hash prefix must be verified
		/// before commands are answered.
		/// </summary>
		private bool AuthPwFlag = true;	// 認証パスワード送信有無フラグ

		/// <summary>
		/// Socketインスタンス
		/// </summary>
		private Socket AcceptSocket;
		/// <summary>
		/// Despite the names, AcceptSocket is the bound listener and ListenSocket holds the
		/// accepted connection to the current controller. TCPSend writes to ListenSocket, and the
		/// server thread sets it back to null when a connection ends.
		/// </summary>
		private Socket ListenSocket;

		/// <summary>
		/// サーバ情報
		/// </summary>
		private Thread ThreadTCP;
		/// <summary>
		/// Keeps both the accept loop and the per-connection receive loop running. The server
		/// thread sets it once the listener is bound, and it is cleared on form close or when the
		/// thread is aborted.
		/// </summary>
		private bool bRunningTcp;
		/// <summary>
		/// Shared outgoing reply text. The greeting code, the CommandAnalyze result and
		/// timer_response_Tick each write it just before calling TCPSend, which reads it and
		/// appends the CR.
		/// </summary>
		private String sendmessage;
		private Cls_Authority cls_Auth = new Cls_Authority();	// 暗号化パスワード処理クラス
		/// <summary>
		/// Set when a "PJLINK 2" request is answered and used in the later SHA-256 hash check
		/// together with the controller's random. Being a field, it keeps its value across commands
		/// and connections until the next such request.
		/// </summary>
		private String randomPJ;	// ランダム文字列(プロジェクタ)
		private String randomCNT;	// ランダム文字列(コントローラー)
		/// <summary>
		/// CommandAnalyze clears hashPJ and hashCNT at the start of each call and fills them only
		/// for SHA-256 messages with "%" at index 96. A non-empty hashCNT therefore marks that
		/// authentication path.
		/// </summary>
		private String hashPJ;		// SHA処理文字列(プロジェクタ)
		private String hashCNT;     // SHA処理文字列(コントローラー)
		/// <summary>
		/// Once set, commands without a hash prefix are let through. Connection close, socket
		/// errors, and the ERRA replies from the hash check and the random error path clear it.
		/// </summary>
		private bool AuthOKFlag;	// 認証正否確認

		/// <summary>
		/// 状態格納用構造体
		/// </summary>
		private Struct_Setup	svSetup;
		/// <summary>
		/// svSetup and svDisp are the working state that the handlers and CommandAnalyze edit.
		/// ReadPJF assigns them from svStatus after loading, and WritePJF assigns them back to
		/// svStatus before serializing.
		/// </summary>
		private Struct_Disp		svDisp;
        private Cls_status		svStatus = new Cls_status();
		private Cls_SerializeItem SI = new Cls_SerializeItem();

		/// <summary>
		/// 通信タイムアウトタイマ
		/// </summary>
		private bool	Comm_timeoutFlag;
		/// <summary>
		/// One-shot idle timer for the current connection. TCPSend restarts it after each reply,
		/// and accepting or receiving stops it. Its tick only sets Comm_timeoutFlag, and the
		/// receive loop acts on that flag.
		/// </summary>
		private Timer	timer_commtimeout;
		private TimerCallback Delegate_commtimeout;

		private bool	Comm_nonguaranteedFlag;
		private Timer	timer_nonguaranteed;
		private TimerCallback Delegate_nonguaranteed;

		/// <summary>
		/// 自動変化タイマ
		/// </summary>
		private bool	TotalTest;
		private Timer	timer_stchange;
		private TimerCallback Delegate_stchange;
		/// <summary>
		/// Armed by LampTimerUpAndDisp with a one-hour period (C_lamptime). Each tick calls
		/// LampTimerUpAndDisp(true), which adds one hour to the lamp lines in txt_Lamp and rebuilds
		/// the lamp status list.
		/// </summary>
		private Timer	timer_lamptime;
		private TimerCallback Delegate_lamptime;

		/// <summary>
		/// 統計関連
		/// </summary>
		private Timer	timer_responsetime;
		private TimerCallback Delegate_responsetime;
		/// <summary>
		/// Error reply counters for statistics mode. The start of a statistics run resets them, and
		/// they are incremented only while TotalTest is set. ErrAcnt counts authentication failures
		/// and Sockfailcnt counts socket exceptions.
		/// </summary>
		private int		Err1cnt;
		private int		Err2cnt;
		private int		Err3cnt;
		private int		Err4cnt;
		private int		ErrAcnt;
		private int		Sockfailcnt;
		private int		Response2cnt;
		private const int	C_stchange = 5000;		// ステータス乱数切替え間隔（５秒）
		private const int	C_lamptime = 3600000;	// ランプタイマ間隔（1時間）
		/// <summary>
		/// 応答時間統計用変数
		/// </summary>
		private long	ResponseMin;
		/// <summary>
		/// ResponseMin, ResponseMax and ResponseTotal are in milliseconds, and the statistics
		/// dialog divides them by 1000 to show seconds. ResponseCnt counts each reply TCPSend sends
		/// while TotalTest is set, so the average is ResponseTotal / ResponseCnt.
		/// </summary>
		private long	ResponseMax;
		private long	ResponseTotal;
		private long	ResponseCnt;
		/// <summary>
		/// Start point of the response-time measurement. It is set on accept (for the greeting) and
		/// when each chunk arrives, and TCPSend reads it when the reply goes out.
		/// </summary>
		private System.DateTime	prevTime;		// 時刻比較用
		/// <summary>
		/// Set each time LampTimerUpAndDisp restarts the hourly lamp timer. The receive loop
		/// compares the time elapsed since then.
		/// </summary>
		private System.DateTime	prevlampTime;	// 時刻比較用

		/// <summary>
		/// タイムアウト値
		/// </summary>
		private int TestWait = 0;	// タイムアウト時間
		/// <summary>
		/// Set by CommandAnalyze when the timeout fault is chosen. The TCP thread then calls
		/// WaitTimeoutTCPConnection, which clears it in its finally block.
		/// </summary>
		private bool Wait_CommTimeout = false;	// タイムアウト待ち状態
		/// <summary>
		/// Created on first use by WaitTimeoutTCPConnection and disposed when the wait ends or the
		/// form closes.
		/// </summary>
		private Form WaitDialog = null;

        /// <summary>
        /// フィルタ使用時間タイマ
        /// </summary>
        private const int C_filttime = 3600000;
        /// <summary>
        /// Runs only while FilterUsageTimeValid is set. ReadPJF starts or stops it after each load,
        /// with a one-hour period.
        /// </summary>
        private Timer timerFilterUsageTime;
        private TimerCallback DelegateFilterUsageTime;

        /// <summary>
        /// Notification用
        /// </summary>
        private Thread threadUdpMC;
        /// <summary>
        /// Holds only the most recent notification thread. Each Notification button click replaces
        /// it with a new background thread, and earlier threads run to completion on their own.
        /// </summary>
        private Thread threadUdp;
        /// <summary>
        /// Opened and closed inside UdpSearchThread. UDPSearchClose only clears bRunningUdpMC and
        /// waits for the thread.
        /// </summary>
        private Socket socketUdpMC;
        private bool bRunningUdpMC;
        private string sendUdpText;

        /// <summary>
        /// Search返答時のランダム時間用
        /// </summary>
        public class waitMsgSearch
        {
            /// <summary>
            /// Time on the search thread's stopwatch, in milliseconds, at or after which the ACKN
            /// reply for this request is due.
            /// </summary>
            public long delay;
            public string ipAddress;

            /// <summary>
            /// Keeps only the sender's address as text. The reply port is taken from the PortNo
            /// setting, not from the sender's endpoint.
            /// </summary>
            public waitMsgSearch(long dly, IPEndPoint ipEP)
            {
                delay = dly;
                ipAddress = ipEP.Address.ToString();
            }
        }

        private List<string> CommandList = new List<string>();
		private List<string> TestScript = new List<string>();
		/// <summary>
		/// Replies waiting in statistics mode for timer_responsetime. Access goes through
		/// Monitor.Enter and Monitor.Exit on the queue object itself.
		/// </summary>
		private Queue<string> q_send = new Queue<string>();
		/// <summary>
		/// Text colours for the error status boxes, indexed by the combo's SelectedIndex: 0 black,
		/// 1 blue, 2 red. It covers indexes 0 to 2.
		/// </summary>
		private Color[] fcolor = new Color[] { Color.Black, Color.Blue, Color.Red };
		/// <summary>
		/// Non-cryptographic source used only for the search reply delays. State and fault choices
		/// go through Random(n1, n2) instead.
		/// </summary>
		private Random cRandom = new Random();

        #endregion
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnStatistics;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cmb_Erst_others;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cmb_Erst_filter;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmb_Erst_cover;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmb_Erst_temp;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmb_Erst_lamp;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmb_Erst_fan;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cmb_Inptnum;
		private System.Windows.Forms.ComboBox cmb_Inpt;
		private System.Windows.Forms.ComboBox cmb_Powr;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radio_pjnormal;
		private System.Windows.Forms.RadioButton radio_pjfailure;
		private System.Windows.Forms.RadioButton radio_pjunavailable;
		private System.Windows.Forms.TextBox txt_cmdlog;
		private System.Windows.Forms.ComboBox cmb_Avmt;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txt_Clss;
		private System.Windows.Forms.TextBox txt_Inptnum;
		private System.Windows.Forms.TextBox txt_Erst_others;
		private System.Windows.Forms.TextBox txt_Erst_filter;
		private System.Windows.Forms.TextBox txt_Erst_cover;
		private System.Windows.Forms.TextBox txt_Erst_temp;
		private System.Windows.Forms.TextBox txt_Erst_lamp;
		private System.Windows.Forms.TextBox txt_Erst_fan;
		private System.Windows.Forms.TextBox txt_Inpt;
		private System.Windows.Forms.TextBox txt_Avmt;
		private System.Windows.Forms.TextBox txt_Powr;
		private System.Windows.Forms.TextBox txt_ProCon;
		private System.Windows.Forms.ListBox list_Lamp;
		private System.Windows.Forms.ListBox list_Inst;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btn_LampSet;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txt_Lamp;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.MenuItem menu_File;
		private System.Windows.Forms.MenuItem menu_F_Load;
		private System.Windows.Forms.MenuItem menu_F_Save;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menu_F_Exit;
		private System.Windows.Forms.MenuItem menu_Setup;
		private System.Windows.Forms.MenuItem menu_S_Network;
		private System.Windows.Forms.MenuItem menu_S_Projector;
		private System.Windows.Forms.MenuItem menu_S_Test;
		private System.Windows.Forms.MenuItem menu_Help;
		private System.Windows.Forms.MenuItem menu_H_Version;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.MenuItem menu_F_SaveAs;
		private System.Windows.Forms.GroupBox gpbClass2;
		private System.Windows.Forms.ComboBox cmbFreeze;
        private System.Windows.Forms.Label label31;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grbNotification;
        private System.Windows.Forms.Button btnNotiInputEnd;
        private System.Windows.Forms.Button btnNotiLinkUp;
        private System.Windows.Forms.Button btnNotiError;
        private System.Windows.Forms.Button btnNotiPower;
        private System.Windows.Forms.ComboBox cmbInputResolution;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnRandomTest;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtInputTerminalName;
        private System.Windows.Forms.TextBox txtMicVol;
        private System.Windows.Forms.TextBox txtFreeze;
        private System.Windows.Forms.TextBox txtSpVol;
        private System.Windows.Forms.TextBox txtFilterUsageTime;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private Button btnClearLog;
		#region フォームクラス生成・破棄

		/// <summary>
		/// Only builds the controls. Timers, settings and the servers are set up later in
		/// Frm_Main_Load.
		/// </summary>
		public Frm_Main()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		#endregion
		#region メニュー関係

		/// <summary>
		/// Loads another pjf and then rebuilds the TCP server and restarts the UDP search thread,
		/// so the new settings, including the port, take effect. Nothing changes if the dialog is
		/// cancelled.
		/// </summary>
		private void menu_F_Load_Click(object sender, System.EventArgs e)
		{
			openFileDialog1.FileName = SI.PjfFileName;
			openFileDialog1.Filter = "pjf files (*.pjf)|*.pjf";
			if(openFileDialog1.ShowDialog() == DialogResult.OK){
				SI.PjfFileName = openFileDialog1.FileName;
				// AppPath ends with a backslash, so a file beside the executable is stored as a
				// bare name: "C:\App\a.pjf" becomes "a.pjf". Paths elsewhere stay absolute.
				SI.PjfFileName = SI.PjfFileName.Replace(AppPath, "");
				ReadPJF();
                this.Text = C_AppName + " (" + Path.GetFileName(SI.PjfFileName) + ")";

                // TCPサーバを再立ち上げする
                try
				{
					// The connected socket, the listening socket and the server thread are shut
					// down in order before the server restarts with the newly loaded settings.
					if(ListenSocket != null){
						if(ListenSocket.Connected){
							ListenSocket.Shutdown(SocketShutdown.Both);
						}
						ListenSocket.Close();
						ListenSocket = null;
					}
				}
				catch(Exception exps)
				{
					WriteLog("Error!!::" + exps.StackTrace + "\r\n");
				}
				try
				{
					if(AcceptSocket != null){
						if(AcceptSocket.Connected){
							AcceptSocket.Shutdown(SocketShutdown.Both);
						}
						AcceptSocket.Close();
						AcceptSocket = null;
					}
				}
				catch(Exception exps)
				{
					WriteLog("Error!!::" + exps.StackTrace  + "\r\n");
				}
				try
				{
					if(ThreadTCP != null){
						// Abort raises ThreadAbortException in the server thread, and Join waits
						// until that thread has left its loop. Only then can TCPServerOpen bind
						// the same port again.
						ThreadTCP.Abort();
						ThreadTCP.Join();
						ThreadTCP = null;
					}
					AuthOKFlag = false;
					WriteLog("Stop TCP server.\r\n");
				}
				catch(Exception exps)
				{
					WriteLog("Error!!::" + exps.StackTrace + "\r\n");
				}
				// Order matters here. The old listener must be closed and its thread finished
				// before TCPServerOpen binds the port, and UDPSearchClose must return before
				// UDPSearchOpen binds the UDP port again.
				TCPServerOpen();
                UDPSearchClose();
                UDPSearchOpen();
            }
		}

		private void menu_F_Save_Click(object sender, System.EventArgs e)
		{
			// Writes to the current pjf path. ReadPJF enables this menu item, so it stays disabled
			// until a pjf has been loaded.
			WritePJF(SI.PjfFileName);
		}

		private void menu_F_SaveAs_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.FileName = SI.PjfFileName;
			saveFileDialog1.Filter = "pjf files (*.pjf)|*.pjf";
			// Unlike Load, Save As leaves both servers running, since only the file path changes.
			if(saveFileDialog1.ShowDialog() == DialogResult.OK){
				SI.PjfFileName = saveFileDialog1.FileName;
				SI.PjfFileName = SI.PjfFileName.Replace(AppPath, "");
				WritePJF(SI.PjfFileName);
                this.Text = C_AppName + " (" + Path.GetFileName(SI.PjfFileName) + ")";
            }
		}

		private void menu_F_Exit_Click(object sender, System.EventArgs e)
		{
			// アプリケーション終了
			Close();
		}

		/// <summary>
		/// The dialog is given the current network settings. On OK, only the local address, port,
		/// password and notification address are read back, and both servers are restarted. Cancel
		/// changes nothing.
		/// </summary>
		private void menu_S_Network_Click(object sender, System.EventArgs e)
		{
			Frm_Network f = new Frm_Network(svSetup.PortNo, svSetup.Password, svSetup.Authentication, svSetup.LocalIPAddress, svSetup.NotificationIPAddress);
			f.ShowDialog();
			if(f.DialogResult == DialogResult.OK){
				// 設定変更の場合、TCPサーバを再立ち上げする
				try
				{
					if(ListenSocket != null){
						if(ListenSocket.Connected){
							ListenSocket.Shutdown(SocketShutdown.Both);
						}
						ListenSocket.Close();
						ListenSocket = null;
					}
				}
				catch(Exception exps)
				{
					WriteLog("Error!!::" + exps.StackTrace + "\r\n");
				}
				try
				{
					if(AcceptSocket != null){
						if(AcceptSocket.Connected){
							AcceptSocket.Shutdown(SocketShutdown.Both);
						}
						AcceptSocket.Close();
						AcceptSocket = null;
					}
				}
				catch(Exception exps)
				{
					WriteLog("Error!!::" + exps.StackTrace  + "\r\n");
				}
				try
				{
					if(ThreadTCP != null){
						ThreadTCP.Abort();
						ThreadTCP.Join();
						ThreadTCP = null;
					}
					AuthOKFlag = false;
					WriteLog("Stop TCP server.\r\n");
				}
				catch(Exception exps)
				{
					WriteLog("Error!!::" + exps.StackTrace  + "\r\n");
				}
				// The new values are stored only after the old server thread has ended, because
				// the next server thread reads svSetup.PortNo when it binds.
				svSetup.LocalIPAddress = f.LocalIPAddress;
				svSetup.PortNo = f.PortNo;
				svSetup.Password = f.Password;
                svSetup.NotificationIPAddress = f.NotificationIPAddress;
                TCPServerOpen();
                UDPSearchClose();
                UDPSearchOpen();
			}
			f.Dispose();	// 明示的に破棄する（Mono ではファイナライザでの破棄が異常終了する）
			f = null;
		}

		/// <summary>
		/// Edits the projector identity and Class 2 data. On OK, the values are read back into
		/// svSetup and the related displays are refreshed. The live values such as speaker and mic
		/// volume keep their current levels.
		/// </summary>
		private void menu_S_Projector_Click(object sender, System.EventArgs e)
		{
            Frm_Projector f = new Frm_Projector(svSetup.pjClass2, svSetup.info_name, svSetup.info_maker, svSetup.info_model, svSetup.info_other, svSetup.SerialNumber, svSetup.SoftwareVersion, svSetup.INSTINNM, svSetup.InputResolution, svSetup.RecommendedResolution, svSetup.FilterUsageTimeValid, svSetup.FilterUsageTime, svSetup.ReplacementLamp, svSetup.ReplacementFilter, svSetup.SpVolValid, svSetup.SpVolMin, svSetup.SpVolMax, svSetup.SpVol, svSetup.MicVolValid, svSetup.MicVolMin, svSetup.MicVolMax, svSetup.MicVol);
            f.ShowDialog();
			if(f.DialogResult == DialogResult.OK){
				svSetup.info_name = f.infoName;
				svSetup.info_model = f.infoModel;
				svSetup.info_maker = f.infoMaker;
				svSetup.info_other = f.infoOther;
				svSetup.pjClass2 = f.pjClass2;
				svSetup.SerialNumber = f.SerialNumber;
				svSetup.SoftwareVersion = f.SoftwareVersion;

                // The INSTINNM table is rebuilt from the dialog, and list_Inst is refilled from
                // its keys. INST replies read the input list back from list_Inst, not from the
                // table.
                svSetup.INSTINNM = f.convString2INSTINNM();
                list_Inst.Items.Clear();
                foreach (string pair in svSetup.INSTINNM.Keys)
                {
					list_Inst.Items.Add("No." + (list_Inst.Items.Count + 1).ToString() + "\t" + pair);
                }
                svSetup.InputResolution = f.getInputResolution();
                svSetup.RecommendedResolution = f.RecommendedResolution;
                svSetup.FilterUsageTimeValid = f.FilterUsageTimeValid;
                svSetup.FilterUsageTime = f.FilterUsageTime;
                svSetup.ReplacementLamp = f.ReplacementLamp;
                svSetup.ReplacementFilter = f.ReplacementFilter;
                svSetup.SpVolValid = f.SpVolValid;
                svSetup.SpVolMin  = f.SpVolMin;
                svSetup.SpVolMax = f.SpVolMax;
                svSetup.MicVolValid = f.MicVolValid;
                svSetup.MicVolMin = f.MicVolMin;
                svSetup.MicVolMax = f.MicVolMax;

                cmbInputResolution.DataSource = svSetup.InputResolution;
                cmbInputResolution.SelectedIndex = svSetup.InputResolutionNum;

                // arr_clss is indexed 0 for Class 1 and 1 for Class 2, following pjClass2.
                txt_Clss.Text = SI.arr_clss[(svSetup.pjClass2 ? 1 : 0)];
				txtFilterUsageTime.Text = svSetup.FilterUsageTime.ToString();
            }
			f.Dispose();
			f = null;
		}

		/// <summary>
		/// These settings need no restart, because they are read again when needed: Authentication
		/// and HashAlgorithm at the next accept, the error settings on the next command, and
		/// Nonguaranteed at the next power-on.
		/// </summary>
		private void menu_S_Test_Click(object sender, System.EventArgs e)
		{
			Frm_Test f = new Frm_Test(svSetup.Authentication, svSetup.HashAlgorithm, svSetup.ErrorHandling, svSetup.ErrTrans, svSetup.Nonguaranteed);
			f.ShowDialog();
			if(f.DialogResult == DialogResult.OK){
				svSetup.Authentication = f.Authentication;
				svSetup.HashAlgorithm = f.HashAlgorithm;
				svSetup.ErrorHandling = f.ErrorHandling;
				svSetup.ErrTrans = f.ChangeReplayError;
				svSetup.Nonguaranteed = f.Nonguaranteed;
			}
			f.Dispose();
		}

		#endregion

		#region プロジェクタステータス関係

		private void radio_pjnormal_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each condition handler records the condition that CommandAnalyze checks before any
			// Class 1 or 2 command: unavailable gives ERR3 and failure gives ERR4. The Tag holds
			// the display text.
			svDisp.pjCondition = Cls_Constant.C_Pj_normal;
			txt_ProCon.Text = radio_pjnormal.Tag.ToString();
		}

		private void radio_pjunavailable_CheckedChanged(object sender, System.EventArgs e)
		{
			svDisp.pjCondition = Cls_Constant.C_Pj_unavailable;
			txt_ProCon.Text = radio_pjunavailable.Tag.ToString();
		}

		private void radio_pjfailure_CheckedChanged(object sender, System.EventArgs e)
		{
			svDisp.pjCondition = Cls_Constant.C_Pj_failure;
			txt_ProCon.Text = radio_pjfailure.Tag.ToString();
		}

		#endregion

		#region ランプ時間関係

		private void btn_LampSet_Click(object sender, System.EventArgs e)
		{
			// Re-parses the lamp text as typed, without adding hours, and restarts the hourly
			// period.
			LampTimerUpAndDisp(false);
		}
		
		/// <summary>
		/// Rebuilds svDisp.lamp_status_arr and list_Lamp from the txt_Lamp lines, adding an hour to
		/// each line first when up is true. LAMP replies are built from lamp_status_arr, one entry
		/// per text line.
		/// </summary>
		private void LampTimerUpAndDisp(bool up)
		{
			// The hourly timer calls this from a thread-pool thread, so the call is re-run on the
			// UI thread, where txt_Lamp can be read and written.
			if (this.InvokeRequired) {
				this.Invoke((MethodInvoker)delegate() { LampTimerUpAndDisp(up); });
				return;
			}
            // The hourly lamp timer is stopped while the text is rebuilt and restarted in finally,
            // so each manual "Set" also resets the one-hour period.
            timer_lamptime.Change(-1, -1);
			int index = 0;
			if(up){
				int tmptime;
				string up_text = "";
				string[] splitLine;
				// Example: with up true, "1200 1" becomes "1201 1" and "0 0" stays "0 0". A line
				// such as "abc" is copied unchanged and flagged in the validation below.
				for(int i = 0; i < txt_Lamp.Lines.Length; i ++){
					splitLine = txt_Lamp.Lines[i].Split(new char[] {' '});
					if(splitLine.Length < 2 || !int.TryParse(splitLine[0], out tmptime)){
						// 「時間 状態」でない行（空行を含む）は加算せずそのまま残す
						up_text += txt_Lamp.Lines[i];
					}else{
						// Lamp hours increase by one only between 1 and 99998. 0 stays 0 and 99999 is
						// the 5-digit limit.
						if(tmptime > 0 && tmptime < 99999){
							tmptime ++;
						}
						up_text += tmptime.ToString() + " " + splitLine[1];
					}
					if(i < txt_Lamp.Lines.Length - 1){
						up_text += "\r\n";
					}
				}
				txt_Lamp.Text = up_text;
			}
			try{
				bool valid = false;
				string state_s = "";
				string[] spstr = new string[1];
				list_Lamp.Items.Clear();
				svDisp.lamp_status_arr.Clear();
				for(index = 0; index < txt_Lamp.Lines.Length; index ++){
					// An empty line counts as invalid, so a trailing blank line produces an error
					// box and an empty slot.
					if(txt_Lamp.Lines[index] == ""){
						valid = false;
					}else if(txt_Lamp.Lines[index].IndexOf(" ") != -1){
						spstr = txt_Lamp.Lines[index].Split(new char[] {' '});
						// A valid line is "hours state": at most 5 digits, then 1 (on) or 0 (off).
						// For example "1200 1" is shown as "No.1 1200 ON".
						if(spstr[0].Length > 5){
							valid = false;
						}else{
							// char.IsNumber accepts any Unicode numeric character, not only the
							// ASCII digits 0 to 9.
							for(int i2 = 0; i2 < spstr[0].Length; i2 ++){
								if(char.IsNumber(spstr[0], i2)){
									valid = true;
								}else{
									valid = false;
									break;
								}
							}
							if(valid){
								// Only the second field is checked, and anything after a second
								// space is ignored. For example, "10 1 x" is shown as ON and
								// stored as the whole line.
								if(spstr[1] == "1"){
									state_s = "ON";
								}else if(spstr[1] == "0"){
									state_s = "OFF";
								}else{
									valid = false;
								}
							}
						}
					}else{
						valid = false;
					}
					if(valid){
						list_Lamp.Items.Add("No." + (index + 1).ToString() + "\t" + spstr[0] + "\t" + state_s);
						svDisp.lamp_status_arr.Add(txt_Lamp.Lines[index]);
					}else{
						// An empty entry is kept for an invalid line so that list positions still
						// match the lamp numbers.
						svDisp.lamp_status_arr.Add("");
						list_Lamp.Items.Add("No." + (index + 1).ToString() + "\t");
						// One message box is shown per bad line. Bad lines are kept unchanged by
						// the hourly pass, so they are reported again each hour until corrected.
						MessageBox.Show("Error found at No." + (index + 1).ToString() + " input.", C_AppName + " (LAMP)");
					}
				}
			}catch(System.Exception exps){
				// Only unexpected exceptions reach here, since format errors are handled per line
				// above. index then names the line that was being read.
				MessageBox.Show("It is not inputted in an effective form." + "\r\n" + "No." + (index + 1).ToString() + "\r\n" + exps.StackTrace  + "\r\n");
			}
			finally{
				timer_lamptime.Change(C_lamptime, C_lamptime);
				prevlampTime = System.DateTime.Now;
			}
		}

		#endregion
		
		#region Statistics関係

		/// <summary>
		/// The button's own text is the mode flag: any text other than "Stop Statistics" starts a
		/// new run. The stop branch hands the totals to Frm_Result.
		/// </summary>
		private void btnStatistics_Click(object sender, System.EventArgs e)
		{
			if(btnStatistics.Text == "Stop Statistics"){
				btnStatistics.Text = "Start Statistics";
				TotalTest = false;
				WriteLog("Statistics END!!!\r\n");
				// Counters are read without being cleared and stay until the next start resets
				// them.
				Frm_Result f = new Frm_Result();
				f.Err1cnt = Err1cnt;
				f.Err2cnt = Err2cnt;
				f.Err3cnt = Err3cnt;
				f.Err4cnt = Err4cnt;
				f.ErrAcnt = ErrAcnt;
				f.Sockfailcnt = Sockfailcnt;
				// With no timed replies, ResponseMin still holds its start value and shows as
				// 100000 / 1000 = 100 seconds. ResponseAve is assigned only when ResponseCnt is
				// above zero, so it never divides by zero.
				f.ResponseMin = Convert.ToDouble(ResponseMin) / 1000;
                if(ResponseCnt > 0){
    				f.ResponseAve = Convert.ToDouble(ResponseTotal) / ResponseCnt / 1000;
                    f.ResponseAve = Math.Round(f.ResponseAve, 3);
                }
                f.ResponseMax = Convert.ToDouble(ResponseMax) / 1000;
				f.Response2cnt = Response2cnt;
				// 統計情報の出力
				f.ShowDialog();
				f.Dispose();
			}else{
				btnStatistics.Text = "Stop Statistics";
				Err1cnt = 0;
				Err2cnt = 0;
				Err3cnt = 0;
				Err4cnt = 0;
				ErrAcnt = 0;
				Sockfailcnt = 0;
				Response2cnt = 0;
				// ResponseMin starts at 100000 ms so that the first measured response replaces it.
				ResponseMin = 100000;
				ResponseMax = 0;
				ResponseTotal = 0;
				ResponseCnt = 0;
				TotalTest = true;
				WriteLog("Statistics START!!!\r\n");
			}
		}

		/// <summary>
		/// Starting runs the first random change at once (due time 0) and then every C_stchange ms.
		/// Stopping reloads the pjf, so the randomised state is dropped and the file state comes
		/// back.
		/// </summary>
		private void btnRandomTest_Click(object sender, System.EventArgs e)
		{
			if(btnRandomTest.Text == "Stop random test"){
				timer_stchange.Change(-1, -1);
				btnRandomTest.Text = "Start random test";
				ReadPJF();
			}else{
				btnRandomTest.Text = "Stop random test";
				timer_stchange.Change(0, C_stchange);
			}
		}

		#endregion
		#region ステータス画面表示

		/// <summary>
		/// ValueMember is statusValue, so the stored byte is the item's value, not its position.
		/// Setting SelectedValue from CommandAnalyze or runTest also fires this handler when it
		/// changes the selection, so a remote POWR 1 starts the same pause.
		/// </summary>
		private void cmb_Powr_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			svDisp.powr_status = Convert.ToByte(cmb_Powr.SelectedValue.ToString());
			txt_Powr.Text = cmb_Powr.GetItemText(cmb_Powr.SelectedItem);
			// Power value 1 starts the non-guaranteed period: for Nonguaranteed seconds, TCP
			// accept and receive are paused.
			if(svDisp.powr_status == Cls_Constant.C_Powr_on){
				Comm_nonguaranteedFlag = true;
				// Example: a Nonguaranteed setting of 5 arms the timer for 5000 ms. A second
				// power-on before then restarts the full wait.
				timer_nonguaranteed.Change(svSetup.Nonguaranteed * 1000, -1);
			}
		}

		private void cmb_Avmt_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			svDisp.avmt_status = Convert.ToByte(cmb_Avmt.SelectedValue.ToString());
			txt_Avmt.Text = cmb_Avmt.GetItemText(cmb_Avmt.SelectedItem);
		}

		private void cmb_Inpt_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // The stored input combines the type (1-6) with the number at index+1 (1-9, then A-Z).
            svDisp.inpt_status = Cls_InputNumber.convGuiNum2InputNum(Convert.ToByte(cmb_Inpt.SelectedValue.ToString()), cmb_Inptnum.SelectedIndex+1);
            txt_Inpt.Text = cmb_Inpt.GetItemText(cmb_Inpt.SelectedItem);
        }

		private void cmb_Inptnum_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Both input handlers rebuild the value from both combos, so changing either one keeps
            // inpt_status in step with what is shown.
            svDisp.inpt_status = Cls_InputNumber.convGuiNum2InputNum(Convert.ToByte(cmb_Inpt.SelectedValue.ToString()), cmb_Inptnum.SelectedIndex+1);
            txt_Inptnum.Text = cmb_Inptnum.Text;
        }

		/// <summary>
		/// Each error handler stores the item's value for ERST replies and Notification messages,
		/// and colours the status box by the item's position through fcolor.
		/// </summary>
		private void cmb_Erst_fan_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			svDisp.erst_fan_status = Convert.ToByte(cmb_Erst_fan.SelectedValue.ToString());
			txt_Erst_fan.Text = cmb_Erst_fan.GetItemText(cmb_Erst_fan.SelectedItem);
			txt_Erst_fan.ForeColor = fcolor[cmb_Erst_fan.SelectedIndex];
            txt_Erst_fan.BackColor = SystemColors.HighlightText;
        }

		private void cmb_Erst_lamp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			svDisp.erst_lamp_status = Convert.ToByte(cmb_Erst_lamp.SelectedValue.ToString());
			txt_Erst_lamp.Text = cmb_Erst_lamp.GetItemText(cmb_Erst_lamp.SelectedItem);
			txt_Erst_lamp.ForeColor = fcolor[cmb_Erst_lamp.SelectedIndex];
            txt_Erst_lamp.BackColor = SystemColors.HighlightText;
        }

		private void cmb_Erst_temp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			svDisp.erst_temp_status = Convert.ToByte(cmb_Erst_temp.SelectedValue.ToString());
			txt_Erst_temp.Text = cmb_Erst_temp.GetItemText(cmb_Erst_temp.SelectedItem);
			txt_Erst_temp.ForeColor = fcolor[cmb_Erst_temp.SelectedIndex];
            txt_Erst_temp.BackColor = SystemColors.HighlightText;
        }

		private void cmb_Erst_cover_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			svDisp.erst_cover_status = Convert.ToByte(cmb_Erst_cover.SelectedValue.ToString());
			txt_Erst_cover.Text = cmb_Erst_cover.GetItemText(cmb_Erst_cover.SelectedItem);
			txt_Erst_cover.ForeColor = fcolor[cmb_Erst_cover.SelectedIndex];
            txt_Erst_cover.BackColor = SystemColors.HighlightText;
        }

		private void cmb_Erst_filter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			svDisp.erst_filter_status = Convert.ToByte(cmb_Erst_filter.SelectedValue.ToString());
			txt_Erst_filter.Text = cmb_Erst_filter.GetItemText(cmb_Erst_filter.SelectedItem);
			txt_Erst_filter.ForeColor = fcolor[cmb_Erst_filter.SelectedIndex];
            txt_Erst_filter.BackColor = SystemColors.HighlightText;
        }

		private void cmb_Erst_others_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			svDisp.erst_others_status = Convert.ToByte(cmb_Erst_others.SelectedValue.ToString());
			txt_Erst_others.Text = cmb_Erst_others.GetItemText(cmb_Erst_others.SelectedItem);
			txt_Erst_others.ForeColor = fcolor[cmb_Erst_others.SelectedIndex];
            txt_Erst_others.BackColor = SystemColors.HighlightText;
        }
		
		private void cmbInputResolution_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Only the index is kept in svSetup. IRES replies read the selected item's text
            // straight from the combo.
            svSetup.InputResolutionNum = cmbInputResolution.SelectedIndex;
        }

		private void cmbFreeze_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Freeze lives in svSetup rather than svDisp. A FREZ command sets svSetup.Freeze and
			// then this combo's value, which runs this handler with the same value.
			svSetup.Freeze = (Convert.ToByte(cmbFreeze.SelectedValue.ToString()) == Cls_Constant.C_Freeze_on);
			txtFreeze.Text = cmbFreeze.GetItemText(cmbFreeze.SelectedItem);
		}

		#endregion
		#region アプリケーション制御

		/// <summary>
		/// The order of steps matters. Timers are created stopped first, because ReadPJF and
		/// LampTimerUpAndDisp call Change on them. The settings XML is then read and the combo
		/// sources bound, then the pjf is read. Only after that are the servers started, so they
		/// see the loaded port and password.
		/// </summary>
		private void Frm_Main_Load(object sender, System.EventArgs e)
		{
			// AppPath ends with a backslash, so removing it from a chosen path leaves a bare
			// relative name.
			AppPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\";
            InitialFileName = "PJLinkTEST4CNT.xml";

            Delegate_commtimeout = new TimerCallback(timer_commtimeout_Tick);
			// A due time and period of -1 create each timer stopped. Later Change calls arm it.
			timer_commtimeout = new System.Threading.Timer(Delegate_commtimeout, null, -1, -1);
			Delegate_nonguaranteed = new TimerCallback(timer_nonguaranteed_Tick);
			timer_nonguaranteed = new System.Threading.Timer(Delegate_nonguaranteed, null, -1, -1);
			Delegate_stchange = new TimerCallback(timer_stchange_Tick);
			timer_stchange = new Timer(Delegate_stchange, null, -1, -1);
			Delegate_lamptime = new TimerCallback(timer_lamptime_Tick);
			timer_lamptime = new Timer(Delegate_lamptime, null, -1, -1);
			Delegate_responsetime = new TimerCallback(timer_response_Tick);
			timer_responsetime = new Timer(Delegate_responsetime, null, -1, -1);
            DelegateFilterUsageTime = new TimerCallback(timerFilterUsageTime_Tick);
            timerFilterUsageTime = new System.Threading.Timer(DelegateFilterUsageTime, null, -1, -1);

            FileStream fs = null;
            try
			{
				XmlSerializer xml = new XmlSerializer(typeof(Cls_SerializeItem));

				fs = new FileStream(InitialFileName, FileMode.Open);
				XmlTextReader xmlTr = new XmlTextReader(fs);

				// CanDeserialize only checks that the reader is at a root element the serializer
				// accepts. A file that passes can still throw in Deserialize, and the general
				// catch then reports it and closes the form.
				if(xml.CanDeserialize(xmlTr)){
					SI = (Cls_SerializeItem)xml.Deserialize(xmlTr);
					fs.Close();

					//powr
					cmb_Powr.ValueMember = "statusValue";
					cmb_Powr.DisplayMember = "statusName";
					cmb_Powr.DataSource = SI.arr_powr;

					//avmt
					cmb_Avmt.ValueMember = "statusValue";
					cmb_Avmt.DisplayMember = "statusName";
					cmb_Avmt.DataSource = SI.arr_avmt;

					//inpt
					cmb_Inpt.SelectedIndexChanged -= new System.EventHandler(this.cmb_Inpt_SelectedIndexChanged);
					cmb_Inpt.ValueMember = "statusValue";
					cmb_Inpt.DisplayMember = "statusName";
					// The Inpt handler is detached around this binding because binding fires
					// SelectedIndexChanged. The handler would combine the value with cmb_Inptnum,
					// which has no items until ReadPJF fills it.
					cmb_Inpt.DataSource = SI.arr_inpt;
					cmb_Inpt.SelectedIndexChanged += new System.EventHandler(this.cmb_Inpt_SelectedIndexChanged);

					//erst
					cmb_Erst_fan.ValueMember = "statusValue";
					cmb_Erst_fan.DisplayMember = "statusName";
					cmb_Erst_fan.DataSource = SI.arr_err_fan;

					cmb_Erst_lamp.ValueMember = "statusValue";
					cmb_Erst_lamp.DisplayMember = "statusName";
					cmb_Erst_lamp.DataSource = SI.arr_err_lamp;

					cmb_Erst_temp.ValueMember = "statusValue";
					cmb_Erst_temp.DisplayMember = "statusName";
					cmb_Erst_temp.DataSource = SI.arr_err_temp;

					cmb_Erst_cover.ValueMember = "statusValue";
					cmb_Erst_cover.DisplayMember = "statusName";
					cmb_Erst_cover.DataSource = SI.arr_err_cover;

					cmb_Erst_filter.ValueMember = "statusValue";
					cmb_Erst_filter.DisplayMember = "statusName";
					cmb_Erst_filter.DataSource = SI.arr_err_filter;

					cmb_Erst_others.ValueMember = "statusValue";
					cmb_Erst_others.DisplayMember = "statusName";
					cmb_Erst_others.DataSource = SI.arr_err_others;

					//set
					cmbFreeze.ValueMember = "statusValue";
					cmbFreeze.DisplayMember = "statusName";
					cmbFreeze.DataSource = SI.arr_freeze;

					ReadPJF();
					if(IsDisposed){ return; }	// .pjf を選ばずに閉じた場合はサーバを起動しない

					this.Text = C_AppName + " (" + Path.GetFileName(SI.PjfFileName) + ")";

					// サーバ起動
					List<string> addrs = new List<string>();
                    int addrNum = -1;
                    // The result only drives the warning. Both servers bind to the IPv6 any
                    // address, dual-stack, whether or not the configured address is found.
                    bool ipExist = Cls_LocalIPAddress.selectIPAddress(svSetup.LocalIPAddress, ref addrs, ref addrNum);
					if (!ipExist) {
						MessageBox.Show("Local IP address not found", "Local IP address Error", MessageBoxButtons.OK, MessageBoxIcon.Warning) ;
					}
                    TCPServerOpen();
                    UDPSearchOpen();
				}else{
					// A root element that does not match ends the program through Close, as do the
					// catches below.
					MessageBox.Show("Reading of a file went wrong." + "\r\n" + InitialFileName, "File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Close();
				}
			}
            catch (FileNotFoundException)
            {
                MessageBox.Show("File is not found" + "\r\n" + InitialFileName, "File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }
            catch(Exception exps)
            {
				MessageBox.Show("Reading of a file went wrong." + "\r\n" + exps.Message, "File Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Close();
			}
            finally
            {
                // 読込に失敗しても設定ファイルを閉じる
                if(fs != null){ fs.Close(); }
            }
		}

		/// <summary>
		/// Loads the pjf XML into svStatus and pushes its values into the controls. The combo
		/// assignments fire their change handlers, which write the same values back into svDisp and
		/// svSetup. Loading a pjf whose power value is on can therefore also start the
		/// non-guaranteed pause.
		/// </summary>
		private void ReadPJF()
		{
			/* PJFファイルオープン */
			if(SI.PjfFileName == "" || SI.PjfFileName == null || !File.Exists(SI.PjfFileName)){
				// A missing, empty or nonexistent path asks the user. Cancelling closes the form
				// and returns before anything is read, and Frm_Main_Load checks IsDisposed after
				// the call for this case.
				openFileDialog1.FileName = SI.PjfFileName;
				openFileDialog1.Filter = "pjf files (*.pjf)|*.pjf";
				if(openFileDialog1.ShowDialog() == DialogResult.OK){
					SI.PjfFileName = openFileDialog1.FileName;
					SI.PjfFileName = SI.PjfFileName.Replace(AppPath, "");
				}else{
					MessageBox.Show("File is not found" + "\r\n" + SI.PjfFileName, "File Not Find", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Close();
					return;
				}
			}
			menu_F_Save.Enabled = true;

			XmlSerializer xml = new XmlSerializer(svStatus.GetType());
			// Exceptions from opening or deserializing the file are not caught here and reach the
			// caller.
			using(FileStream fs = new FileStream(SI.PjfFileName, FileMode.Open)){
				svStatus = (Cls_status)xml.Deserialize(fs);
			}

			svSetup = svStatus.Setup;
			svDisp = svStatus.Disp;

			// プロジェクタ状態
			if(svDisp.pjCondition == Cls_Constant.C_Pj_normal){
				radio_pjnormal.Checked = true;
			}else if(svDisp.pjCondition == Cls_Constant.C_Pj_unavailable){
				radio_pjunavailable.Checked = true;
			}else if(svDisp.pjCondition == Cls_Constant.C_Pj_failure){
				radio_pjfailure.Checked = true;
			}

			// プロジェクタステータス
			cmb_Powr.SelectedValue = (int)svDisp.powr_status;

			// inpt
            Cls_InputNumber.convInputNum2GuiNum(svDisp.inpt_status, out int btnIndex, out int numIndex);
			// Detached so that setting the type does not rebuild inpt_status from the number list,
			// which is cleared and refilled next.
			cmb_Inpt.SelectedIndexChanged -= new System.EventHandler(this.cmb_Inpt_SelectedIndexChanged);
			// btnIndex is the input type value and numIndex is a 1-based index into the number
			// list.
			cmb_Inpt.SelectedValue = btnIndex;
			cmb_Inpt.SelectedIndexChanged += new System.EventHandler(this.cmb_Inpt_SelectedIndexChanged);
			txt_Inpt.Text = cmb_Inpt.GetItemText(cmb_Inpt.SelectedItem);
			cmb_Inptnum.Items.Clear();
			// This fills the input-number list with 1-9 and then A-Z (35 entries), so
			// SelectedIndex is the number index minus one.
			for (int i = '1'; i <= '9'; i++)
			{
				cmb_Inptnum.Items.Add((char)i);
			}
			for (int i = 'A'; i <= 'Z'; i++)
			{
				cmb_Inptnum.Items.Add((char)i);
			}
			// Setting the number index fires cmb_Inptnum's handler, which rebuilds inpt_status
			// from both combos. For example, numIndex 10 selects index 9, which is 'A'.
			cmb_Inptnum.SelectedIndex = numIndex - 1;

			cmb_Avmt.SelectedValue = (int)svDisp.avmt_status;

			txt_Clss.Text = SI.arr_clss[(svSetup.pjClass2 ? 1 : 0)];

			// Erst
			cmb_Erst_fan.SelectedValue = (int)svDisp.erst_fan_status;
			cmb_Erst_lamp.SelectedValue = (int)svDisp.erst_lamp_status;
			cmb_Erst_temp.SelectedValue = (int)svDisp.erst_temp_status;
			cmb_Erst_cover.SelectedValue = (int)svDisp.erst_cover_status;
			cmb_Erst_filter.SelectedValue = (int)svDisp.erst_filter_status;
			cmb_Erst_others.SelectedValue = (int)svDisp.erst_others_status;

			// INPUT RESOLUTION
			cmbInputResolution.DataSource = svSetup.InputResolution;
			cmbInputResolution.SelectedIndex = svSetup.InputResolutionNum;

			// FILTER USAGE TIME
			txtFilterUsageTime.Text = svSetup.FilterUsageTime.ToString();

			// FREEZE
			cmbFreeze.SelectedValue = ((svSetup.Freeze) ? 1 : 0);

			// SP VOL
			txtSpVol.Text = svSetup.SpVol.ToString();

			// MIC VOL
			txtMicVol.Text = svSetup.MicVol.ToString();

			// ランプ使用時間
			txt_Lamp.Clear();
			// Lines are joined with CRLF and no trailing newline, so LampTimerUpAndDisp sees
			// exactly one line per saved entry.
			for(byte index = 0; index < svDisp.lamp_status_arr.Count; index ++){
				txt_Lamp.AppendText(svDisp.lamp_status_arr[index]);
				if(index < svDisp.lamp_status_arr.Count - 1){
					txt_Lamp.AppendText("\r\n");
				}
			}
			// The false argument re-validates without adding hours, rebuilds lamp_status_arr and
			// restarts the hourly lamp timer from now.
			LampTimerUpAndDisp(false);

			// INSTINNM
            int dataIndex = 1;
            list_Inst.Items.Clear();
            // Keys are listed in the dictionary's enumeration order, and INST replies follow this
            // list order.
            foreach (string pair in svSetup.INSTINNM.Keys)
            {
				list_Inst.Items.Add("No." + dataIndex.ToString() + "\t" + pair);
                dataIndex++;
            }
            if (svSetup.INSTINNM.TryGetValue(svDisp.inpt_status, out string terminalName))
            {
				txtInputTerminalName.Text = terminalName;
            }
            else
            {
				txtInputTerminalName.Text = "";
            }

            if (svSetup.FilterUsageTimeValid) {
                // フィルタ使用時間("FILT")が"Valid"の場合、フィルタ使用時間タイマ起動（１時間ごと加算）
                timerFilterUsageTime.Change(C_filttime, C_filttime);
            } else {
                timerFilterUsageTime.Change(-1, -1);
            }
        }
		/// <summary>
		/// svSetup and svDisp are assigned back into svStatus first because they hold the values
		/// the handlers and commands have been editing. FileMode.Create replaces any existing file.
		/// </summary>
		private void WritePJF(string f)
		{
			svStatus.Setup = svSetup;
			svStatus.Disp = svDisp;

			XmlSerializer xml = new XmlSerializer(svStatus.GetType());
			using(FileStream fs = new FileStream(f, FileMode.Create)){
				xml.Serialize(fs, svStatus);
			}
		}

		/// <summary>
		/// Timers are disposed first. Then the TCP server thread, the wait box and the UDP thread
		/// are stopped. Last, the pjf and the settings XML are written.
		/// </summary>
		private void Frm_Main_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer_commtimeout.Dispose();
			timer_nonguaranteed.Dispose();
			timer_stchange.Dispose();
			timer_lamptime.Dispose();
			timer_responsetime.Dispose();
            // The filter timer is disposed whether or not it is enabled now: it may have been
            // started before "Valid" was turned off.
            timerFilterUsageTime.Dispose();

            // サーバ処理終了
            bRunningTcp = false;
			// Clearing bRunningTcp just above lets both loops in the server thread end on their
			// own conditions.
			try
			{
				// Closing the listener makes a blocked Accept throw. After the catch, the do-while
				// ends because AcceptSocket is null.
				if(AcceptSocket != null){
					if(AcceptSocket.Connected){
						AcceptSocket.Shutdown(SocketShutdown.Both);
					}
					AcceptSocket.Close();
					AcceptSocket = null;
				}
				if(ThreadTCP != null){
					ThreadTCP.Abort();
					ThreadTCP.Join();
					ThreadTCP = null;
				}
				AuthOKFlag = false;
				WriteLog("Stop TCP server.\r\n");
			}
			catch(Exception exps)
			{
				WriteLog("Error!!::" + exps.StackTrace  + "\r\n");
			}
            if(WaitDialog != null){
                WaitDialog.Dispose();
                WaitDialog = null;
            }
            // UDP受信処理終了
            UDPSearchClose();

            // Settings and the current pjf are saved only when a pjf path is known.
            if(SI.PjfFileName != null && SI.PjfFileName != ""){
				WritePJF(SI.PjfFileName);

				XmlSerializer xml = new XmlSerializer(typeof(Cls_SerializeItem));
				FileStream fs = new FileStream(InitialFileName, FileMode.Create);
				xml.Serialize(fs, SI);
				fs.Close();
			}
		}

		#endregion
		#region TCPサーバ関係

		// サーバ起動
		private void TCPServerOpen()
		{
			// サーバースレッドの開始
			WriteLog("Start TCP server thread.\r\n");
			// A background thread, so it does not keep the process alive after the form has
			// closed.
			ThreadTCP = new Thread(new ThreadStart(TCPServerThread));
			ThreadTCP.IsBackground = true;
			ThreadTCP.Start();
		}

		// TCPサーバースレッド
		private void TCPServerThread()
		{
			// RecBuff receives one read of up to 1024 bytes. str_hash keeps the hash expected for
			// this connection's greeting and is passed to each CommandAnalyze call.
			Byte[] RecBuff = new Byte[1024];
			string str_hash = "";
			// Records that the listener is bound, so a new pass of the do-while after a
			// connection-level exception reuses it instead of binding the port again.
			bool bListening = false;
			// 接続中の例外（切断・解析エラー）のあとも、待受ソケットが開いている間は次の接続を待つ
			do
			{
            try
            {
                string recmessage;
			    int bytes;
                // Together with the dual-stack option below, the IPv6 any address listens on all
                // local IPv4 and IPv6 addresses.
                IPEndPoint ipLocalEnd = new IPEndPoint(IPAddress.IPv6Any, svSetup.PortNo);
                System.TimeSpan ts;

                if(!bListening){
                    //　IPv6 受信専用ソケット生成
                    AcceptSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
                    // Setting IPv6Only to 0 makes the socket dual-stack, so IPv4 clients are accepted
                    // as IPv4-mapped addresses on the same port.
                    AcceptSocket.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.IPv6Only, 0);
                    // Bind throws if the port is still in use. The SocketException catch logs it,
                    // and since bListening is still false, the thread ends.
                    AcceptSocket.Bind(ipLocalEnd);
                    // Backlog of 10: further connections wait in the operating system's queue
                    // while one controller is being served.
                    AcceptSocket.Listen(10);
                    bRunningTcp = true;
                    bListening = true;
                }
                while (bRunningTcp)
                {
					// While Comm_nonguaranteedFlag is set (after power-on, for Nonguaranteed
					// seconds), no new connection is accepted and open connections are not read.
					// The loop then spins until the timer clears the flag.
					if(!Comm_nonguaranteedFlag){
						// Acceptの所で待つ
						ListenSocket = AcceptSocket.Accept();
						timer_commtimeout.Change(-1, -1);
						Comm_timeoutFlag = false;	// 前の接続のタイムアウトを持ち越さない
						if(TotalTest){ prevTime = System.DateTime.Now; }	// 接続時の応答(PJLINK 0/1)の応答時間の起点
						if(ListenSocket.Connected){
							WriteLog("Connect TCP\r\n");
							// Authentication is decided per connection, and the greeting tells the
							// controller which mode applies.
							if(svSetup.Authentication == Cls_Constant.C_On){
								// 認証する
								AuthPwFlag = true;
							}else if(svSetup.Authentication == Cls_Constant.C_Off){
								// 認証しない
								AuthPwFlag = false;
							}else if(svSetup.Authentication == Cls_Constant.C_Random){
								// ランダムにする
								if(Random(0, 1) == 1){
									AuthPwFlag = true;
								}else{
									AuthPwFlag = false;
								}
							}
							if(AuthPwFlag){
								// 認証送信
								// 暗号化パスワード送信
								string randomchar = cls_Auth.StrRandom(4);
								// The four-character random is sent in the greeting and prefixed
								// to the password before hashing. When authentication is off,
								// str_hash keeps its old value, but with AuthPwFlag false it is
								// never compared.
								if(svSetup.HashAlgorithm == Cls_Constant.C_Md5){
									// MD5方式
									str_hash = cls_Auth.StrHash(randomchar + svSetup.Password);
								}else{
									// SHA256方式
									str_hash = cls_Auth.StrHashSHA(randomchar + svSetup.Password);
								}
								sendmessage = "PJLINK 1 " + randomchar;
							}else{
								// 認証不要送信
								sendmessage = "PJLINK 0";
							}
							// The greeting goes through TCPSend, so it also starts the idle timer
							// and, in statistics mode, counts as a timed response measured from
							// the accept.
							TCPSend();
							while (bRunningTcp)
							{
								if(!Comm_nonguaranteedFlag){
									// Connected reflects only the last socket operation, so a peer
									// close is found mainly by the readable-with-no-data test
									// below.
									if(ListenSocket.Connected == false){ break; }
									// A 1-microsecond Poll keeps this loop turning. The timeout
									// flag is checked both when data is readable and when it is
									// not, so an expiry is acted on either way.
									if(ListenSocket.Poll(1, SelectMode.SelectRead)){
										if(Comm_timeoutFlag){
											// コネクションタイムアウト
											Comm_timeoutFlag = false;
											WriteLog("TCP connection timeout\r\n");
											break;
										}
										// A readable socket with no data means the peer closed the
										// connection.
										if(ListenSocket.Available <= 0){ break; }
										// Only the bytes currently available are read, up to the
										// buffer length. A command split across two chunks is
										// handled as two pieces.
										bytes = ListenSocket.Receive(RecBuff, Math.Min(ListenSocket.Available, RecBuff.Length), SocketFlags.None);
										// A command split across reads is not joined. Each read is
										// parsed on its own, and a trailing piece without CR is
										// dropped with recmessage.
										if(bytes > 0){
											lock(this)
											{
												recmessage = Encoding.UTF8.GetString(RecBuff, 0, bytes);
												// prevTime marks when the request arrived, so the
												// response time measured in TCPSend covers both
												// parsing and the artificial TestWait delay.
												if(TotalTest){ prevTime = System.DateTime.Now; }

												ts = System.DateTime.Now - prevlampTime;
												// Milliseconds is only the 0-999 millisecond
												// component, so this comparison with one hour is
												// never true.
												if(ts.Milliseconds > C_lamptime){
													timer_lamptime_Tick(ts);
												}
                                                // With the idle timer stopped while the chunk is
                                                // handled, only TCPSend's restart arms it again. A
                                                // command that produces no reply leaves it stopped.
                                                timer_commtimeout.Change(-1, -1);
                                                // A chunk with no CR gets a single ERR1 reply.
                                                if (recmessage.IndexOf("\r") < 0)
                                                {
                                                    //command error.
                                                    WriteLog("Not PJLink Command!!!\r\n");
                                                    sendmessage = "ERR1";
                                                    TCPSend();
                                                }
                                                // One received chunk may hold several CR-terminated
                                                // commands. Each one is cut off, handled, and
                                                // removed from the front in turn.
                                                while (recmessage.IndexOf("\r") > 0)
                                                {
                                                    //command analize
                                                    string str = recmessage.Substring(0, recmessage.IndexOf("\r") + 1);

                                                    // str keeps its trailing CR, so CommandAnalyze's
                                                    // first-CR test passes and each parameter ends in
                                                    // CR. For example, "%1POWR ?\r%1AVMT ?\r" is handled
                                                    // as "%1POWR ?\r" and then "%1AVMT ?\r".
                                                    WriteLog("RECV:" + str + "\n");

                                                    if (TotalTest)
                                                    {
                                                        // CommandAnalyze runs on the UI thread because it
                                                        // reads and sets form controls such as the combo
                                                        // boxes and lists.
                                                        this.Invoke((MethodInvoker)delegate ()
                                                        {
                                                            // Invoke blocks this thread until CommandAnalyze has
                                                            // finished on the UI thread, so sendmessage holds
                                                            // the new reply when it is read below.
                                                            sendmessage = CommandAnalyze(str, str_hash);
                                                        });
                                                        // In the timeout fault case, this thread sleeps for
                                                        // TcpTimeout here. The empty reply then ends this
                                                        // chunk, and the raised Comm_timeoutFlag closes the
                                                        // connection.
                                                        if (Wait_CommTimeout)
                                                        {
                                                            WaitTimeoutTCPConnection();
                                                        }
                                                        // An empty reply drops the rest of this chunk, so
                                                        // any later commands in it are not handled.
                                                        if (sendmessage.Length == 0)
                                                        {
                                                            break;
                                                        }
                                                        // In statistics mode the reply is queued, and
                                                        // timer_responsetime sends it after TestWait ms.
                                                        // This lets delayed responses be imitated without
                                                        // blocking the receive loop.
                                                        Monitor.Enter(q_send);
                                                        q_send.Enqueue(sendmessage);
                                                        Monitor.Exit(q_send);
                                                        timer_responsetime.Change(TestWait, -1);

                                                    }
                                                    else
                                                    {
                                                        this.Invoke((MethodInvoker)delegate ()
                                                        {
                                                            sendmessage = CommandAnalyze(str, str_hash);
                                                        });
                                                        if (Wait_CommTimeout)
                                                        {
                                                            WaitTimeoutTCPConnection();
                                                        }
                                                        if (sendmessage.Length == 0)
                                                        {
                                                            break;
                                                        }
                                                        TCPSend();
                                                    }

                                                    // Removing through the first CR drops exactly the
                                                    // command just handled. Text left without a CR ends
                                                    // the loop and is discarded.
                                                    recmessage = recmessage.Remove(0, recmessage.IndexOf("\r") + 1);
                                                }
                                            }
                                        }
									}else{
										if(Comm_timeoutFlag){
											// コネクションタイムアウト
											Comm_timeoutFlag = false;
											WriteLog("TCP connection timeout\r\n");
											break;
										}
									}
								}
							}
							// Authentication is reset for every connection, so each new client has
							// to authenticate again.
							if(ListenSocket != null){
								AuthOKFlag = false;
								if(ListenSocket.Connected){
									ListenSocket.Shutdown(SocketShutdown.Both);
								}
								ListenSocket.Close();
                                ListenSocket = null;
								WriteLog("Close TCP listen socket\r\n");
							}
						}
					}
                }
				// Reached when bRunningTcp goes false without an exception, and the listener is
				// then closed here.
				if(AcceptSocket != null){
					AuthOKFlag = false;
					if(AcceptSocket.Connected){
						AcceptSocket.Shutdown(SocketShutdown.Both);
					}
					AcceptSocket.Close();
					AcceptSocket = null;
					WriteLog("Close TCP accept socket\r\n");
				}
                
            }
            catch (System.IO.IOException exps)
            {
				AuthOKFlag = false;
				if(ListenSocket != null){
					ListenSocket.Close();
                    ListenSocket = null;
                }
				WriteLog("Disconnect!!!(stream)\r\n");
                WriteLog("Error!!::" + exps.StackTrace + "\r\n");
            }
			catch(SocketException exps2)
			{
				AuthOKFlag = false;
				if(TotalTest){ Sockfailcnt ++; }
				if(ListenSocket != null){
					ListenSocket.Close();
                    ListenSocket = null;
                }
				WriteLog("Disconnect!!!(socket)\r\n");
				WriteLog("Error!!::" + exps2.StackTrace + "::" + exps2.ErrorCode.ToString() + "\r\n");
			}
            catch (ThreadAbortException)
            {
				// Abort from a menu handler or Closing lands here. ResetAbort cancels the
				// automatic rethrow, so the do-while can test its condition and end normally.
				bRunningTcp = false;
				Thread.ResetAbort();
            }
            catch(Exception exps)
            {
				AuthOKFlag = false;
				if(ListenSocket != null){
					ListenSocket.Close();
                    ListenSocket = null;
                }
				WriteLog("Disconnect!!!\r\n");
				WriteLog("Error!!::" + exps.StackTrace  + "\r\n");
            }
			} while(bListening && bRunningTcp && AcceptSocket != null);
		}

		//----------------------------------
		// コマンド送信処理 
		//----------------------------------
		private void TCPSend()
		{
			// Sends sendmessage with a CR appended. It is called from the server thread for direct
			// replies and from the response timer's thread for queued ones.
			try
			{
				// If the socket is not writable within 1 microsecond, nothing is sent, nothing is
				// logged and the idle timer is not restarted.
				if(ListenSocket.Poll(1, SelectMode.SelectWrite)){
					if(ListenSocket.Connected){
						//----------------------------------
						//送信
						//----------------------------------
						byte[] SendBuff = Encoding.UTF8.GetBytes(sendmessage + "\r");
                        // TCPSend does not clear the sendmessage field, so in statistics mode the
                        // queue timer overwrites it as it sends each queued reply.
                        ListenSocket.Send(SendBuff);

                        // In statistics mode each sent reply updates the count, total, minimum and
                        // maximum of the response time in ms.
                        if (TotalTest){
							ResponseCnt ++;
							TimeSpan ts2 = System.DateTime.Now - prevTime;
							long elapsed = (long)ts2.TotalMilliseconds;
							ResponseTotal = ResponseTotal + elapsed;
							if(elapsed > ResponseMax){ ResponseMax = elapsed; }
							if(elapsed < ResponseMin){ ResponseMin = elapsed; }
							// Responses slower than 2 seconds are counted on their own, in
							// addition to the min, max and total figures.
							if(elapsed > 2000){
								Response2cnt ++;
							}
						}
                        timer_commtimeout.Change(-1, -1);
                        // Each reply restarts the idle timer. If no further data arrives within
                        // SI.TcpTimeout ms, the receive loop sees Comm_timeoutFlag and closes the
                        // connection.
                        timer_commtimeout.Change(SI.TcpTimeout, -1);
						WriteLog("SEND:" + sendmessage + "\r\n");
					}else{
						WriteLog("Client socket Closed!!!\r\n");
					}
				}
			}
			catch(SocketException)
			{
				// The socket is closed but the field keeps its reference. The server thread's next
				// Poll then throws, and its general catch sets the field to null.
				AuthOKFlag = false;
				if(TotalTest){ Sockfailcnt ++; }
				if(ListenSocket != null){
					ListenSocket.Close();
                }
				WriteLog("Disconnect!!!Network connection was canceled by the partner.\r\n");
			}
			catch(Exception exps)
			{
				AuthOKFlag = false;
				if(ListenSocket != null){
					ListenSocket.Close();
                }
				WriteLog("Error!!::" + exps.StackTrace + "\r\n");
			}
		}

		//----------------------------------
		// コマンド解析処理 
		//----------------------------------
		private string CommandAnalyze(string recmsg, string hash)
		{
			// 装飾配列
			string[] sp = new string[1];

			// レスポンス文字列
			string sendmsg2 = "";

			// コマンド解析
			string ccd = "";	// コマンドコード
			// CommandAnalyze turns one CR-terminated line into reply text. It handles "PJLINK 2"
			// requests first, then optional simulated error returns, then the hash check, then the
			// Class 1 or Class 2 command table. It runs on the UI thread and reads and sets
			// controls directly, and an empty return tells the caller to send nothing.
			string act = "";	// パラメタ
			int i1 = 0;
			int i2 = 0;
			bool ErrTransFlag = false;
			// Reset on each call so that only the current command can ask for the timeout wait.
			Wait_CommTimeout = false;
			// A message whose first CR is not its last character is accepted only if it starts
			// with "PJLINK" or "%"; anything else is answered with ERR1 without being parsed.
			// Substring(0, 6) throws on messages shorter than six characters.
			if(recmsg.IndexOf("\r") != recmsg.Length - 1){
				if(recmsg.Substring(0, 6).ToUpper() == "PJLINK" || recmsg.Substring(0, 1) == "%"){
				}else{
					// コマンドエラー
					WriteLog("Not PJLink Command!!!\r\n");
					sendmsg2 = sendmsg2 + "ERR1";
					return(sendmsg2);
				}
			}
			// A 9-character "PJLINK 2?" style request is the start of the second authentication
			// scheme. It is answered with a new 16-character random string only when HashAlgorithm
			// is 0; otherwise the ErrorHandling setting chooses which fault to simulate.
			if(recmsg.Length == 9 && recmsg.Substring(0, 6).ToUpper() == "PJLINK" && recmsg.Substring(7, 1) == "2"){
				if(svSetup.HashAlgorithm != Cls_Constant.C_Sha256){
					switch(svSetup.ErrorHandling){
						// Each fault case returns before the hash check with one of these: error
						// text, an echo of the request, a dropped connection, a timeout wait, or
						// an empty reply.
						case Cls_Constant.C_Err_Ope1:
							// コマンドエラー
							WriteLog("PJLink Command Error!!!\r\n");
							sendmsg2 = sendmsg2 + "PJLINK ERR1";
							return(sendmsg2);
						case Cls_Constant.C_Err_Ope2:
							// コマンドエラー
							WriteLog("PJLink Command Error!!!\r\n");
							sendmsg2 = sendmsg2 + "PJLINK ERR2";
							return(sendmsg2);
						case Cls_Constant.C_Err_Ope3:
							// 認証エラー
							WriteLog("Password is wrong!\r\n");
							sendmsg2 = sendmsg2 + "PJLINK ERRA";
							return(sendmsg2);
						case Cls_Constant.C_Err_Ope4:
							// データ返送
							WriteLog("PJLink Command Error!!!\r\n");
							// The echoed text still ends in CR, and TCPSend appends another.
							sendmsg2 = recmsg;
							return(sendmsg2);
						case Cls_Constant.C_Err_Ope5:
							// 通信切断
							AuthOKFlag = false;
							if(ListenSocket != null){
								ListenSocket.Close();
							}
							return(sendmsg2);
						case Cls_Constant.C_Err_Ope6:
							// タイムアウト
							Wait_CommTimeout = true;
							return(sendmsg2);
						case Cls_Constant.C_Err_Ope7:
							// 白コマンド
							return(sendmsg2);
						default:
							// コマンドエラー
							WriteLog("PJLink Command Error!!!\r\n");
							sendmsg2 = sendmsg2 + "ERR1";
							return(sendmsg2);
					}
				}else{
					// randomPJ is kept for the hash check on the controller's next message.
					randomPJ = cls_Auth.StrRandom(16);
					sendmsg2 = "PJLINK 2 " + randomPJ;
					return(sendmsg2);
				}
			}

			hashCNT = "";
			hashPJ = "";
			if(svSetup.HashAlgorithm == Cls_Constant.C_Sha256){
				// A message longer than 96 characters with "%" at index 96 is read as 32
				// characters of controller random followed by a 64-character hash. The expected
				// hash is SHA over randomPJ XORed with randomCNT, followed by the password.
				if(recmsg.Length > 96){
					if(recmsg.Substring(96, 1) == "%"){
						// PJLINK2用b処理
						randomCNT = recmsg.Substring(0, 32);
						hashCNT = recmsg.Substring(32, 64);
						string randomXor = cls_Auth.XORByteArrays(randomPJ, randomCNT);
						hashPJ = cls_Auth.StrHashSHA(randomXor + svSetup.Password);
					}
				}
			}
			// データ返送テストの場合、ランダムにエラーを返す処理を行う
			if(svSetup.ErrTrans == Cls_Constant.C_On){
				// The error-return choice is made for each command. With the random setting, each
				// command has an even chance of getting an error.
				ErrTransFlag = true;
			}else if(svSetup.ErrTrans == Cls_Constant.C_Off){
				ErrTransFlag = false;
			}else if(svSetup.ErrTrans == Cls_Constant.C_Random){
				if(Random(0, 1) == 1){
					ErrTransFlag = true;
				}else{
					ErrTransFlag = false;
				}
			}
			// エコーバックしたパスワードハッシュ
			i1 = recmsg.IndexOf("%");
			// Everything before the first "%" is taken as the echoed password hash, and recmsg
			// keeps only the command part. A line with no "%", or too short for a command code,
			// is answered with ERR1.
			if(i1 < 0 || recmsg.Length < i1 + 6){
				// コマンドエラー
				WriteLog("Not PJLink Command!!!\r\n");
				return("ERR1");
			}
			// For "%1POWR ?\r", i1 is 0, equalpass is empty and recmsg is unchanged. For a line
			// with a hash prefix, i1 is the prefix length, and those characters become equalpass.
			string equalpass = recmsg.Substring(0, i1);
			recmsg = recmsg.Substring(i1);
			if(ErrTransFlag){
				// エラーを返す
				int errtrans = Random(1, 5);	// ERR1・ERR2・ERR3・ERR4・ERRAのどれかを返す
				if(errtrans == 5){
					// 認証エラー
					sendmsg2 = "PJLINK ERRA";
					AuthOKFlag = false;
					if(TotalTest){ ErrAcnt ++; }
					return(sendmsg2);
				}else{
					// コマンドコード抽出
					ccd = recmsg.Substring(2, 4).ToUpper();
					// スペース位置検索
					i1 = recmsg.IndexOf(" ");
					// recmsg starts with "%", so characters 2 to 5 are the command code: "%1POWR
					// ?" gives POWR. This error reply always uses the "%1" prefix and the Class 1
					// command check, even for a Class 2 request.
					sendmsg2 = "%1" + ccd + "=";
					if(i1 < 0){ 
						// スペースなし
						sendmsg2 = sendmsg2 + "ERR1";
						WriteLog("PJLink Command Error!!!\r\n");
					}else if(Cls_Constant.CommandCheck(ccd, 1) == false){
						// コマンド該当なし
						sendmsg2 = sendmsg2 + "ERR1";
						WriteLog("ERR1\r\n");
						if(TotalTest){ Err1cnt ++; }
					}else if(errtrans == 1){
						sendmsg2 = sendmsg2 + "ERR1";
						if(TotalTest){ Err1cnt ++; }
					}else if(errtrans == 2){
						sendmsg2 = sendmsg2 + "ERR2";
						if(TotalTest){ Err2cnt ++; }
					}else if(errtrans == 3){
						sendmsg2 = sendmsg2 + "ERR3";
						if(TotalTest){ Err3cnt ++; }
					}else if(errtrans == 4){
						sendmsg2 = sendmsg2 + "ERR4";
						if(TotalTest){ Err4cnt ++; }
					}
					return(sendmsg2);
				}			
			}
			if(AuthPwFlag){
				// Once AuthOKFlag is set, later commands with no hash prefix (i1 == 0) are
				// accepted without checking again. A command that does carry a prefix is always
				// checked again.
				if(i1 != 0 || AuthOKFlag == false){
					// The comparison ignores case, so upper- and lower-case hex hashes from the
					// controller both match.
					if(i1 > 0 && String.Compare(hash, equalpass, true) == 0){
						AuthOKFlag = true;
					}else if(hashCNT.Length > 0 && i1 > 0 && String.Compare(hashCNT, hashPJ, true) == 0){
						AuthOKFlag = true;
					}else{
						AuthOKFlag = false;
						if(TotalTest){ ErrAcnt ++; }
						return("PJLINK ERRA");
					}
				}
			}else{
				// Without authentication, every command is let through with or without a prefix,
				// and any prefix is discarded.
				AuthOKFlag = true;
			}
			if(AuthOKFlag){
				// recmsg[1] is the class digit. Any other digit falls through with an empty reply,
				// so nothing is sent.
				if(recmsg.Substring(1, 1) == "1"){
					// Class1
					// コマンドコード抽出
					ccd = recmsg.Substring(2, 4).ToUpper();
					// スペース位置検索
					i1 = recmsg.IndexOf(" ");
					// The reply echoes the class and the command code, as in "%1POWR=OK". The text
					// after the first space, including the trailing CR, becomes act, so a query
					// arrives as "?\r".
					sendmsg2 = "%1" + ccd + "=";
					if(i1 < 0){ 
						// スペースなし
						sendmsg2 = sendmsg2 + "ERR1";
						WriteLog("PJLink Command Error!!!\r\n");
					}else if(Cls_Constant.CommandCheck(ccd, 1) == false){
						// コマンド該当なし
						sendmsg2 = sendmsg2 + "ERR1";
						WriteLog("ERR1\r\n");
						if(TotalTest){ Err1cnt ++; }
					}else{
						// パラメタ
						act = recmsg.Substring(i1 + 1);
						// プロジェクタ状態
						if(svDisp.pjCondition == Cls_Constant.C_Pj_unavailable){
							// 利用非可状態送信
							sendmsg2 = sendmsg2 + "ERR3";
							if(TotalTest){ Err3cnt ++; }
						}else if(svDisp.pjCondition == Cls_Constant.C_Pj_failure){
							// 故障状態送信
							sendmsg2 = sendmsg2 + "ERR4";
							if(TotalTest){ Err4cnt ++; }
						}else if(svDisp.pjCondition == Cls_Constant.C_Pj_normal){
							// ステータス解析
							switch(ccd){
								case "POWR":	// 電源
									if(act.Substring(0, 1) == "?"){
										//返答
										sendmsg2 = sendmsg2 + svDisp.powr_status;
									}else{
										// Only the first parameter character is read. byte.Parse
										// throws on a non-digit, and the TCP thread's general
										// catch then drops the connection.
										i2 = byte.Parse(act.Substring(0, 1));
										if(i2 == Cls_Constant.C_Powr_on || i2 == Cls_Constant.C_Powr_off){
											//状態更新
											cmb_Powr.SelectedValue = i2;
											sendmsg2 = sendmsg2 + "OK";
										}else{
											// パラメータがおかしい場合
											sendmsg2 = sendmsg2 + "ERR2";
											if(TotalTest){ Err2cnt ++; }
										}
									}
									break;
								case "INPT":	// 入力切替
									if(act.Substring(0, 1) == "?"){
										//返答
										Cls_InputNumber.convInputNum2GuiNum(svDisp.inpt_status, out i1, out i2);
										// Only input numbers 1 to 9 can be reported with the Class
										// 1 prefix. A current input with a letter suffix (index 10
										// or more) gives ERR2.
										if (i2 <= 9) {
											sendmsg2 = sendmsg2 + svDisp.inpt_status;
										}else{
											// パラメータがおかしい場合
											sendmsg2 = sendmsg2 + "ERR2";
											if(TotalTest){ Err2cnt ++; }
										}
									}else{
										//状態更新
										Cls_InputNumber.convInputNum2GuiNum(act, out i1, out i2);
										if(i1 == Cls_Constant.C_Inpt_rgb || 
											i1 == Cls_Constant.C_Inpt_video || 
											i1 == Cls_Constant.C_Inpt_digital || 
											i1 == Cls_Constant.C_Inpt_strage ||
											i1 == Cls_Constant.C_Inpt_network ||
											i1 == Cls_Constant.C_Inpt_internal)
										{
											// Setting both combos runs their handlers, so
											// inpt_status is rebuilt from the combo values rather
											// than copied from act.
											cmb_Inpt.SelectedValue = i1;
											cmb_Inptnum.SelectedIndex = i2 - 1;
											sendmsg2 = sendmsg2 + "OK";
										}else{
											// パラメータがおかしい場合
											sendmsg2 = sendmsg2 + "ERR2";
											if(TotalTest){ Err2cnt ++; }
										}
									}
									break;
								case "AVMT":	// 映像・音声ミュート
									if(act.Substring(0, 1) == "?"){
										// 返答
										sendmsg2 = sendmsg2 + svDisp.avmt_status; 
									}else{
										//状態更新
										i1 = int.Parse(act.Substring(0, 1));
										i2 = int.Parse(act.Substring(1, 1));
										if(i1 >= Cls_Constant.C_Avmt_video && i1 <= Cls_Constant.C_Avmt_both){
											// １：映像ミュート
											// ２：音声ミュート
											// ３：映像・音声ミュート
											if(i2 == Cls_Constant.C_Avmt_on || i2 == Cls_Constant.C_Avmt_off){
												// avmt_status_bit holds bit 0 for video mute and bit
												// 1 for audio mute. "31" sets both bits to 1 (value
												// 3), and "20" clears only bit 1.
												if(i1 == Cls_Constant.C_Avmt_both){
													svDisp.avmt_status_bit = (byte)((i2 << 1) + i2);
												}else if(i1 == Cls_Constant.C_Avmt_sound){
													// 音声ミュート状態制御
													i2 = i2 << 1;
													svDisp.avmt_status_bit = (byte)((svDisp.avmt_status_bit & ~0x02) | i2);
												}else{
													// 映像ミュート状態制御
													svDisp.avmt_status_bit = (byte)((svDisp.avmt_status_bit & ~0x01) | i2);
												}
												if(svDisp.avmt_status_bit == 0){
													// The combo value is the bit pattern followed by
													// "1", for example 3 becomes 31. All bits clear maps
													// to 30.
													cmb_Avmt.SelectedValue = 30;
												}else{
													cmb_Avmt.SelectedValue = Int32.Parse(svDisp.avmt_status_bit.ToString() + "1");
												}
												sendmsg2 = sendmsg2 + "OK";
											}else{
												// パラメータがおかしい場合
												sendmsg2 = sendmsg2 + "ERR2";
												if(TotalTest){ Err2cnt ++; }
											}
										}else{
											// パラメータがおかしい場合
											sendmsg2 = sendmsg2 + "ERR2";
											if(TotalTest){ Err2cnt ++; }
										}
									}
									break;
								case "ERST":	// エラー状態
									// The query reply is six digits in the order fan, lamp,
									// temperature, cover, filter, others.
									if(act.Substring(0, 1) == "?"){
										//返答
										sendmsg2 = sendmsg2 + svDisp.erst_fan_status.ToString() 
										+ svDisp.erst_lamp_status.ToString()
										+ svDisp.erst_temp_status.ToString()
										+ svDisp.erst_cover_status.ToString()
										+ svDisp.erst_filter_status.ToString()
										+ svDisp.erst_others_status.ToString();
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;
								case "LAMP":	// ランプ状態
									if(act.Substring(0, 1) == "?"){
										// Each lamp entry is "hours state", so two lamps give
										// "1200 1 300 0". An empty entry for an invalid line
										// leaves a double space when it sits between valid ones.
										for(int index = 0; index < svDisp.lamp_status_arr.Count; index ++){
											sendmsg2 = sendmsg2 + svDisp.lamp_status_arr[index] + " ";
										}
										sendmsg2 = sendmsg2.TrimEnd(' ');
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;
								case "INST":	// 入力端子一覧
									if(act.Substring(0, 1) == "?"){
										//返答
										string str1 = "";
										for(int index = 0; index < list_Inst.Items.Count; index ++){
											// Each item reads "No.n<TAB>code", and the part after
											// the tab is sent. runTest's random input list
											// therefore also changes INST replies.
											sp = list_Inst.Items[index].ToString().Split(new char[] {'\t'});
											str1 = str1 + sp[1] + " ";
										}
										sendmsg2 = sendmsg2 + str1.Trim();
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;
								case "NAME":	// プロジェクタ名
									if(act.Substring(0, 1) == "?"){
										// プロジェクタ名
										sendmsg2 = sendmsg2 + svSetup.info_name;
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;
								case "INF1":	// メーカー情報
									if(act.Substring(0, 1) == "?"){
										// メーカー情報
										sendmsg2 = sendmsg2 + svSetup.info_maker;
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;
								case "INF2":	// 製品情報
									if(act.Substring(0, 1) == "?"){
										// 製品情報
										sendmsg2 = sendmsg2 + svSetup.info_model;
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;
								case "INFO":	// その他情報
									if(act.Substring(0, 1) == "?"){
										// その他情報
										sendmsg2 = sendmsg2 + svSetup.info_other;
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;
								case "CLSS":	// クラス
									if(act.Substring(0, 1) == "?"){
										// クラス
										sendmsg2 = sendmsg2 + (svSetup.pjClass2 ? "2" : "1");
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;
								default:
									sendmsg2 = sendmsg2 + "ERR1";
									if(TotalTest){ Err1cnt ++; }
									break;
							}
						}
					}
				}else if(recmsg.Substring(1, 1) == "2"){
					// Class2

					// コマンドコード抽出
					ccd = recmsg.Substring(2, 4).ToUpper();
					// スペース位置検索
					i1 = recmsg.IndexOf(" ");
					// Class 2 commands are answered only when the projector is set to Class 2.
					// Otherwise they get ERR1 even when the code is known.
					sendmsg2 = "%2" + ccd + "=";
					if(i1 < 0){ 
						// スペースなし
						sendmsg2 = sendmsg2 + "ERR1";
						WriteLog("PJLink Command Error!!!\r\n");
					}else if(Cls_Constant.CommandCheck(ccd, 2) == false || svSetup.pjClass2 == false){
						// コマンド該当なし
						sendmsg2 = sendmsg2 + "ERR1";
						WriteLog("ERR1\r\n");
						if(TotalTest){ Err1cnt ++; }
					}else{
						// パラメタ
						act = recmsg.Substring(i1 + 1);
						// プロジェクタ状態
						if(svDisp.pjCondition == Cls_Constant.C_Pj_unavailable){
							// 利用非可状態送信
							sendmsg2 = sendmsg2 + "ERR3";
							if(TotalTest){ Err3cnt ++; }
						}else if(svDisp.pjCondition == Cls_Constant.C_Pj_failure){
							// 故障状態送信
							sendmsg2 = sendmsg2 + "ERR4";
							if(TotalTest){ Err4cnt ++; }
						}else if(svDisp.pjCondition == Cls_Constant.C_Pj_normal){
							// ステータス解析
							switch(ccd){
								case "INPT":	// 入力切替
									// Unlike the Class 1 query, this query reports any current
									// input, including inputs with letter numbers.
									if(act.Substring(0, 1) == "?"){
										//返答
										sendmsg2 = sendmsg2 + svDisp.inpt_status;
									}else{
										//状態更新
										Cls_InputNumber.convInputNum2GuiNum(act, out i1, out i2);
										if (i1 == Cls_Constant.C_Inpt_rgb ||
											i1 == Cls_Constant.C_Inpt_video ||
											i1 == Cls_Constant.C_Inpt_digital ||
											i1 == Cls_Constant.C_Inpt_strage ||
											i1 == Cls_Constant.C_Inpt_network ||
											i1 == Cls_Constant.C_Inpt_internal )
										{
											cmb_Inpt.SelectedValue = i1;
											cmb_Inptnum.SelectedIndex = i2 - 1;
											sendmsg2 = sendmsg2 + "OK";
										}else{
											// パラメータがおかしい場合
											sendmsg2 = sendmsg2 + "ERR2";
											if(TotalTest){ Err2cnt ++; }
										}
									}
									break;
								case "INST":	// 入力端子一覧
									if(act.Substring(0, 1) == "?"){
										//返答
										string str1 = "";
										for(int index = 0; index < list_Inst.Items.Count; index ++){
											sp = list_Inst.Items[index].ToString().Split(new char[] {'\t'});
											str1 = str1 + sp[1] + " ";
										}
										sendmsg2 = sendmsg2 + str1.Trim();
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;
								case "SNUM":	// シリアルナンバー
									if(act.Substring(0, 1) == "?"){
										// シリアルナンバー
										sendmsg2 = sendmsg2 + svSetup.SerialNumber;
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;

								case "SVER":	// ソフトバージョン
									if(act.Substring(0, 1) == "?"){
										// ソフトバージョン
										sendmsg2 = sendmsg2 + svSetup.SoftwareVersion;
									}else{
										// コマンドエラー
										sendmsg2 = sendmsg2 + "ERR1";
										if(TotalTest){ Err1cnt ++; }
									}
									break;

                                case "INNM":    // 入力端子名
                                    if (act.Substring(0, 1) == "?") {   // 入力端子名「？」問合せ
                                        // For example "?3A" looks up key "3A" in INSTINNM. A
                                        // well-formed number that is not in the table returns an
                                        // empty name rather than an error.
                                        if (Regex.IsMatch(act, @"^\?[1-6][1-9A-Za-z]")) {   // act の先頭が「？」の後に 1-6の数値、1-9 or 'A'-'Z or 'a'-'z'が続いている場合の処理
                                            // Substring(1, 2) takes the type digit and the number
                                            // character that the pattern matched. The text box
                                            // also shows the name that was looked up.
                                            if (svSetup.INSTINNM.TryGetValue(act.Substring(1, 2), out string str1)) {
                                                sendmsg2 = sendmsg2 + str1;
                                                txtInputTerminalName.Text = str1;
                                            } else {
                                                sendmsg2 = sendmsg2 + "";
                                                txtInputTerminalName.Text = "";
                                            }
                                        } else {    // act が INST list　にない端子名を問い合わせる場合の処理
                                            sendmsg2 = sendmsg2 + "ERR2";
                                            if (TotalTest) { Err2cnt++; }
                                        }
                                    } else { // act の先頭が「？」以外の場合の処理
                                        sendmsg2 = sendmsg2 + "ERR1";
                                        if (TotalTest) { Err1cnt++; }
                                    }
                                    break;

                                case "IRES":    // 入力解像度
                                    if(act.Substring(0, 1) == "?"){
                                        sendmsg2 = sendmsg2 + cmbInputResolution.SelectedItem.ToString();
                                    }else{
                                        // コマンドエラー
                                        sendmsg2 = sendmsg2 + "ERR1";
                                        if(TotalTest){ Err1cnt ++; }
                                    }
                                    break;
                                case "RRES":    // 推奨解像度
                                    if(act.Substring(0, 1) == "?"){
                                        sendmsg2 = sendmsg2 + svSetup.RecommendedResolution;
                                    }else{
                                        // コマンドエラー
                                        sendmsg2 = sendmsg2 + "ERR1";
                                        if(TotalTest){ Err1cnt ++; }
                                    }
                                    break;
                                case "FILT":    // フィルタ使用時間
                                    if (svSetup.FilterUsageTimeValid) {
                                        if(act.Substring(0, 1) == "?"){
                                            sendmsg2 = sendmsg2 + svSetup.FilterUsageTime;
                                        }else{
                                            // コマンドエラー
                                            sendmsg2 = sendmsg2 + "ERR1";
                                            if(TotalTest){ Err1cnt ++; }
                                        }
                                    } else {
                                        // フィルタ使用時間"Valid"でない
                                        sendmsg2 = sendmsg2 + "ERR1";
                                        if(TotalTest){ Err1cnt ++; }
                                    }
                                    break;
                                case "RLMP":    // 光源交換目安時間
                                    if(act.Substring(0, 1) == "?"){
                                        sendmsg2 = sendmsg2 + svSetup.ReplacementLamp;
                                    }else{
                                        // コマンドエラー
                                        sendmsg2 = sendmsg2 + "ERR1";
                                        if(TotalTest){ Err1cnt ++; }
                                    }
                                    break;
                                case "RFIL":    // フィルタ交換目安時間
                                    if(act.Substring(0, 1) == "?"){
                                        sendmsg2 = sendmsg2 + svSetup.ReplacementFilter;
                                    }else{
                                        // コマンドエラー
                                        sendmsg2 = sendmsg2 + "ERR1";
                                        if(TotalTest){ Err1cnt ++; }
                                    }
                                    break;
                                case "FREZ":    // フリーズオン/オフ
                                    if(act.Substring(0, 1) == "?"){
                                        sendmsg2 = sendmsg2 + ((svSetup.Freeze) ? "1" : "0");
                                    }else{
                                        i2 = int.Parse(act.Substring(0, 1));
                                        if(i2 == Cls_Constant.C_Freeze_off || i2 == Cls_Constant.C_Freeze_on)
                                        {
                                            svSetup.Freeze = (i2 == Cls_Constant.C_Freeze_on);
                                            cmbFreeze.SelectedValue = i2;
                                            sendmsg2 = sendmsg2 + "OK";
                                        }else{
                                            // コマンドエラー
                                            sendmsg2 = sendmsg2 + "ERR2";
                                            if(TotalTest){ Err2cnt ++; }
                                        }
                                    }
                                    break;

                                case "SVOL":    // スピーカー音量調整
                                    // Volume commands step by one: 0 lowers and 1 raises. At a
                                    // limit the value stays and OK is still sent. For example,
                                    // SpVol 5 with SpVolMax 5 and "1" gives OK and stays at 5.
                                    if (svSetup.SpVolValid) {
                                        i2 = int.Parse(act.Substring(0, 1));
                                        if(i2 == 0) {
                                            // 音量ダウン 
                                            if (svSetup.SpVolMin < svSetup.SpVol) {
                                                svSetup.SpVol = svSetup.SpVol - 1;
                                            }
                                            sendmsg2 = sendmsg2 + "OK";
                                        } else if (i2 == 1) {
                                            // 音量アップ
                                            if (svSetup.SpVol < svSetup.SpVolMax) {
                                                svSetup.SpVol = svSetup.SpVol + 1;
                                            }
                                            sendmsg2 = sendmsg2 + "OK";
                                        } else {
                                            // コマンドエラー
                                            sendmsg2 = sendmsg2 + "ERR2";
                                            if (TotalTest) { Err2cnt++; }
                                        }
                                        txtSpVol.Text = svSetup.SpVol.ToString();
                                    } else {
                                        // コマンドエラー
                                        sendmsg2 = sendmsg2 + "ERR1";
                                        if (TotalTest) { Err1cnt++; }
                                    }
                                    break;
                                case "MVOL":    // マイク音量調整
                                    if (svSetup.MicVolValid) {
                                        i2 = int.Parse(act.Substring(0, 1));
                                        if(i2 == 0) {
                                            // 音量ダウン
                                            if (svSetup.MicVolMin < svSetup.MicVol) {
                                                svSetup.MicVol = svSetup.MicVol - 1;
                                            }
                                            sendmsg2 = sendmsg2 + "OK";
                                        } else if (i2 == 1) {
                                            // 音量アップ
                                            if (svSetup.MicVol < svSetup.MicVolMax) {
                                                svSetup.MicVol = svSetup.MicVol + 1;
                                            }
                                            sendmsg2 = sendmsg2 + "OK";
                                        } else {
                                            // コマンドエラー
                                            sendmsg2 = sendmsg2 + "ERR2";
                                            if (TotalTest) { Err2cnt++; }
                                        }
                                        txtMicVol.Text = svSetup.MicVol.ToString();
                                    } else {
                                        // コマンドエラー
                                        sendmsg2 = sendmsg2 + "ERR1";
                                        if (TotalTest) { Err1cnt++; }
                                    }
                                    break;

                                default:
									// コマンドエラー
									sendmsg2 = sendmsg2 + "ERR1";
									if(TotalTest){ Err1cnt ++; }
									break;
							}
						}
					}
				}
			}else{
				// 認証エラー
				sendmsg2 = "PJLINK ERRA";
				AuthOKFlag = false;
			}
			return(sendmsg2);
		}

		#endregion

		#region 検索用UDP関係

		// UDPサーバースレッド
		private void UdpSearchThread()
		{
            // Runs until bRunningUdpMC is cleared. It collects %2SRCH requests into a list of due
            // times, and on each pass it sends ACKN replies for the entries whose time has come.
            bRunningUdpMC = true;

            Stopwatch sw = new Stopwatch();
            List<waitMsgSearch> waitSearchList = new List<waitMsgSearch>();
            try
            {
                WriteLog("Open UDP search socket.\r\n");
                IPEndPoint ipLocalEnd = new IPEndPoint(IPAddress.IPv6Any, svSetup.PortNo);
                socketUdpMC = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram, ProtocolType.Udp);
                socketUdpMC.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.IPv6Only, 0);
                socketUdpMC.Bind(ipLocalEnd);
                // The socket joins the IPv6 all-nodes group ff02::1 so that multicast search
                // requests are received as well as unicast ones.
                socketUdpMC.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, new IPv6MulticastOption(IPAddress.Parse("ff02::1")));

                while (bRunningUdpMC)
                {
                    // The 1-microsecond Poll keeps the loop turning, so due replies are sent even
                    // when no new datagram arrives.
                    if (socketUdpMC.Poll(1, SelectMode.SelectRead) && socketUdpMC.Available > 0)
                    {
                        EndPoint ipEnd = new IPEndPoint(IPAddress.IPv6Any, svSetup.PortNo);
                        // The unused tail of the buffer stays zero, and the Trim('\0') below
                        // removes it before matching.
                        byte[] recbyte = new byte[256];
                        socketUdpMC.ReceiveFrom(recbyte, ref ipEnd);
                        string recmess = Encoding.UTF8.GetString(recbyte);
                        // ToUpper makes the match case-insensitive, so "%2srch\r" is answered too.
                        recmess = recmess.Trim('\0').ToUpper();
                        if (recmess.StartsWith("%2SRCH\r"))
                        {
                            WriteLog("RECV:" + recmess + "\n");
                            if (0 == waitSearchList.Count)
                            {
                                sw.Reset();
                                sw.Start();
                            }
                            // Each search reply is scheduled 0 to 9999 ms after it was received,
                            // measured on a stopwatch shared by all pending entries. The stopwatch
                            // restarts only when the list is empty, so the delays stay comparable.
                            waitSearchList.Add(new waitMsgSearch(sw.ElapsedMilliseconds + cRandom.Next(10000), (IPEndPoint)ipEnd));
                        }
                    }

                    // The loop runs backwards so that RemoveAt does not skip the next entry.
                    for (int lp = waitSearchList.Count - 1; 0 <= lp; lp--)
                    {
                        if (waitSearchList[lp].delay <= sw.ElapsedMilliseconds)
                        {
                            // ローカルMACアドレスを取得する
                            List<string> addrs = new List<string>();
                            // The MAC list is read again for each reply that is due.
                            Cls_LocalIPAddress.getLocalMacAddress(ref addrs);
                            // The address came from an IPv6 endpoint, so an IPv4 sender appears as
                            // an IPv4-mapped address. The dual-stack socket below can send to it.
                            IPEndPoint ipRemote = new IPEndPoint(IPAddress.Parse(waitSearchList[lp].ipAddress), svSetup.PortNo);
                            Socket newsock = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram, ProtocolType.Udp);
                            newsock.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.IPv6Only, 0);
                            foreach (string addr in addrs)
                            {
                                string sendUdp = string.Format("%2{0}={1}\r", "ACKN", addr);
                                WriteLog("SEND:" + sendUdp + "\n");
                                byte[] sendUdpTxt = Encoding.UTF8.GetBytes(sendUdp);
                                newsock.SendTo(sendUdpTxt, ipRemote);
                            }
                            // One ACKN datagram is sent for each local MAC address, to the
                            // sender's address on the configured port.
                            newsock.Close();

                            waitSearchList.RemoveAt(lp);
                        }
                    }
                }
                // UDP受信終了
                socketUdpMC.Close();
                socketUdpMC = null;
            }
            catch (SocketException excpt)
            {
                // 受信ソケットを閉じ、次の起動でポートを使えるようにする
                if (socketUdpMC != null)
                {
                    socketUdpMC.Close();
                    socketUdpMC = null;
                }
                // The thread ends after this message, and search replies stop until UDPSearchOpen
                // runs again.
                MessageBox.Show("An UDP search Exception has occurred!" + excpt.ToString());
            }
            sw.Stop();
        }

		// サーバ起動
		private void UDPSearchOpen()
		{
			// サーバースレッドの開始
			WriteLog("Start UDP search thread.\r\n");
            threadUdpMC = new Thread(new ThreadStart(UdpSearchThread));
            threadUdpMC.IsBackground = true;
            threadUdpMC.Start();
		}

		// UDPサーバースレッド終了
		private void UDPSearchClose()
		{
			// サーバー停止フラグをONにする
			bRunningUdpMC = false;

            // Join waits for the search loop to notice the flag, which happens within one poll
            // cycle. The socket is closed inside the thread and not here.
            if(threadUdpMC != null){
                threadUdpMC.Join();
                threadUdpMC = null;
            }
            WriteLog("Close UDP search socket.\r\n");
            WriteLog("Stop UDP search thread.\r\n");
        }

        #endregion
        #region Notification関係
        private void btnNotiLinkUp_Click(object sender, EventArgs e)
        {
            // The LKUP message carries the MAC address that matches the configured local address.
            // The search thread uses the list form instead.
            sendUdpText = string.Format("%2{0}={1}\r", "LKUP", Cls_LocalIPAddress.getLocalMacAddress(svSetup.LocalIPAddress));
            threadUdp = new Thread(new ThreadStart(ThreadUdpNotification));
            threadUdp.IsBackground = true;
            threadUdp.Start();
        }

        private void btnNotiPower_Click(object sender, EventArgs e)
        {
            // Power states 0 and 2 are reported as 0 and every other state as 1.
            sendUdpText = "%2POWR=" + ((svDisp.powr_status == Cls_Constant.C_Powr_off || svDisp.powr_status == Cls_Constant.C_Powr_cool) ? "0" : "1") + "\r";
            threadUdp = new Thread(new ThreadStart(ThreadUdpNotification));
            threadUdp.IsBackground = true;
            threadUdp.Start();
        }

        private void btnNotiError_Click(object sender, EventArgs e)
        {
            // Each ERST digit is formatted as one decimal digit, for example "%2ERST=000100".
            sendUdpText = string.Format("%2{0}={1:d1}{2:d1}{3:d1}{4:d1}{5:d1}{6:d1}\r", "ERST", svDisp.erst_fan_status, svDisp.erst_lamp_status, svDisp.erst_temp_status, svDisp.erst_cover_status, svDisp.erst_filter_status, svDisp.erst_others_status);
            threadUdp = new Thread(new ThreadStart(ThreadUdpNotification));
            threadUdp.IsBackground = true;
            threadUdp.Start();
        }

        private void btnNotiInputEnd_Click(object sender, EventArgs e)
        {
            sendUdpText = string.Format("%2{0}={1}\r", "INPT", svDisp.inpt_status);
            threadUdp = new Thread(new ThreadStart(ThreadUdpNotification));
            threadUdp.IsBackground = true;
            threadUdp.Start();
        }

        /// <summary>
        /// Sends one datagram with no reply expected, from a new socket that is closed straight
        /// afterwards.
        /// </summary>
        private void ThreadUdpNotification()
        {
            try {
                WriteLog("NOTI:" + sendUdpText + "\n");
                byte[] sendUdp = System.Text.Encoding.UTF8.GetBytes(sendUdpText);
                IPAddress target = IPAddress.Parse(svSetup.NotificationIPAddress);
                // The address family follows the configured notification address, so both IPv4 and
                // IPv6 targets work.
                Socket newsock = new Socket(target.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
                newsock.SendTo(sendUdp, new IPEndPoint(target, svSetup.PortNo));
                newsock.Close();
            } catch (SocketException p) {
                MessageBox.Show("An UDP notification socket Exception has occurred!" + p.ToString());
            }
        }

        #endregion
        #region その他

    /// <summary>
    /// Returns the colon-separated MAC of the first up, non-loopback, non-tunnel adapter that has a
    /// unicast address in the remote's /64. When none matches, it returns the fixed text
    /// "xx:xx:xx:xx:xx:xx".
    /// </summary>
    private string remoteIPV62localMacAddress(string remoteIP)
        {
            byte[] remoteAddr = IPAddress.Parse(remoteIP).GetAddressBytes();

            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus == OperationalStatus.Up &&
                    adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    IPInterfaceProperties ipProps = adapter.GetIPProperties();
                    if (ipProps != null)
                    {
                        foreach (UnicastIPAddressInformation uniAddr in ipProps.UnicastAddresses)
                        {
                            byte[] localIPAddress = uniAddr.Address.GetAddressBytes();
                            // A local address is treated as matching when its first 8 bytes (the
                            // /64 prefix) equal the remote's. The remote is assumed to be IPv6,
                            // because shorter arrays would throw.
                            if (remoteAddr[0] == localIPAddress[0] &&
                                remoteAddr[1] == localIPAddress[1] &&
                                remoteAddr[2] == localIPAddress[2] &&
                                remoteAddr[3] == localIPAddress[3] &&
                                remoteAddr[4] == localIPAddress[4] &&
                                remoteAddr[5] == localIPAddress[5] &&
                                remoteAddr[6] == localIPAddress[6] &&
                                remoteAddr[7] == localIPAddress[7])
                            {
                                string str1 = adapter.GetPhysicalAddress().ToString();
                                // PhysicalAddress.ToString gives 12 hex digits with no separators,
                                // for example 001122334455 becomes 00:11:22:33:44:55.
                                return str1.Substring(0, 2) + ":" + str1.Substring(2, 2) + ":"
                                     + str1.Substring(4, 2) + ":" + str1.Substring(6, 2) + ":"
                                     + str1.Substring(8, 2) + ":" + str1.Substring(10, 2);
                            }
                        }
                    }
                }
            }
            return "xx:xx:xx:xx:xx:xx";
        }

        private string remoteIPV42localMacAddress(string remoteIP)
        {
            byte[] remoteAddr = IPAddress.Parse(remoteIP).GetAddressBytes();

            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces()) {
                if (adapter.OperationalStatus == OperationalStatus.Up &&
                    adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel) {
                    IPInterfaceProperties ipProps = adapter.GetIPProperties();
                    if (ipProps != null) {
                        foreach (UnicastIPAddressInformation uniAddr in ipProps.UnicastAddresses) {
                            byte[] localIPAddress = uniAddr.Address.GetAddressBytes();
                            // This is a /24 match on IPv4 only. The Count check skips IPv6 local
                            // addresses.
                            if (localIPAddress.Count() == 4 &&
                                remoteAddr[0] == localIPAddress[0] &&
                                remoteAddr[1] == localIPAddress[1] &&
                                remoteAddr[2] == localIPAddress[2]) {
                                string str1 = adapter.GetPhysicalAddress().ToString();
                                return str1.Substring(0, 2) + ":" + str1.Substring(2, 2) + ":"
                                     + str1.Substring(4, 2) + ":" + str1.Substring(6, 2) + ":"
                                     + str1.Substring(8, 2) + ":" + str1.Substring(10, 2);
                            }
                        }
                    }
                }
            }
            return "xx:xx:xx:xx:xx:xx";
        }

        #endregion
        #region タイマー処理


        private void timer_commtimeout_Tick(object sender)
		{
			// The timer is one-shot. It only raises the flag, and the TCP thread does the
			// disconnect.
			timer_commtimeout.Change(-1, -1);
			Comm_timeoutFlag = true;
		}

		private void timer_nonguaranteed_Tick(object sender)
		{
			// Ends the pause after power-on, so accepting and receiving can go on.
			Comm_nonguaranteedFlag = false;
		}

        #endregion
        #region バージョン情報表示

        private void menu_H_Version_Click(object sender, System.EventArgs e)
		{
			Frm_Ver f = new Frm_Ver();
			f.ShowDialog();
			f.Dispose();
		}

		#endregion

		#region ランダム関連

		/// <summary>
		/// Returns a value in the inclusive range [n1, n2] drawn from a cryptographic generator, by
		/// rejecting bytes or byte pairs outside the range.
		/// </summary>
		private int Random(int n1, int n2)
		{
			// The bounds are inclusive. Random(0, 1) returns 0 or 1 with equal chance.
			byte[] data = new byte[100];
			bool flag = true;
			int data2 = 0;
			RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
			// Each call creates a new generator, draws 100-byte blocks and scans them in order,
			// returning the first value in range.
			while(flag){
				// 乱数生成
				rng.GetBytes(data);
				// Above 255 a value is built from two bytes as hi*255+lo, giving 0..65280. Smaller
				// ranges use single bytes, and new 100-byte blocks are drawn until one value falls
				// within [n1, n2].
				if(n2 > 255){
					// 2バイトで抽出する
					for(byte lp = 0; lp < data.Length; lp += 2){
						data2 = data[lp] * 255 + data[lp + 1];
						if(n1 <= data2 && data2 <= n2){
							// 抽出した乱数データが範囲内の場合
							flag = false;
							break;
						}
					}
				}else{
					// 1バイトで抽出する
					for(byte lp = 0; lp < data.Length; lp ++){
						// Example: Random(0, 2) scans for a byte of 0, 1 or 2, so each is equally
						// likely. Only 3 of 256 byte values match, so about 31% of blocks,
						// (253/256)^100, have none and another block is drawn.
						data2 = data[lp];
						if(n1 <= data2 && data2 <= n2){
							// 抽出した乱数データが範囲内の場合
							flag = false;
							break;
						}
					}
				}
			}
			return(data2);
		}

		private void timer_stchange_Tick(object sender)
		{
			runTest();
		}

		/// <summary>
		/// Changes one random part of the state through the controls, so their handlers update
		/// svDisp just as a user selection would. It runs on the UI thread.
		/// </summary>
		private void runTest()
		{
			if (this.InvokeRequired) {
                this.Invoke((MethodInvoker)delegate () { runTest(); });
                return;
			}
            int i1;
            // Each tick changes one random area of the state: condition, power, mute, input,
            // errors, lamps or the input list.
            int lpw = Random(0, 6);
            switch (lpw){
                case 0:
                    lpw = Random(0, 2);
                    switch (lpw)
                        {
                        case 0:
                            radio_pjnormal.Checked = true;
                            break;
                        case 1:
                            radio_pjunavailable.Checked = true;
                            break;
                        case 2:
                            radio_pjfailure.Checked = true;
                            break;
                        }
                    break;
                case 1:
                    // One of four power values is chosen. Choosing the power-on value starts the
                    // non-guaranteed pause as usual.
                    cmb_Powr.SelectedValue = Random(0, 3);
                    break;
                case 2:
                    i1 = Random(1, 3);
                    if(i1 == 3){
                        // 0 -> 30, 1 -> 31
                        cmb_Avmt.SelectedValue = 30 + Random(0, 1);
                        }
                    else
                    {
                        // 1 -> 11, 2 -> 21
                        i1 = i1 * 10 + 1;
                        cmb_Avmt.SelectedValue = i1;
                        }
                    break;
                case 3:
                    // Input types 1 to 5 and numbers 1 to 35 are drawn. The number index is the
                    // drawn value minus one, so 10 selects 'A'.
                    cmb_Inpt.SelectedValue = Random(1, 5);
                    cmb_Inptnum.SelectedIndex = Random(1, 35) - 1;
                    break;
                case 4:
                    cmb_Erst_fan.SelectedValue = Random(0, 2);
                    cmb_Erst_lamp.SelectedValue = Random(0, 2);
                    cmb_Erst_temp.SelectedValue = Random(0, 2);
                    cmb_Erst_cover.SelectedValue = Random(0, 2);
                    cmb_Erst_filter.SelectedValue = Random(0, 2);
                    cmb_Erst_others.SelectedValue = Random(0, 2);
                    break;
                case 5:
                    // Zero to eight lamps are drawn. Zero leaves the lamp list empty, so LAMP
                    // replies with nothing after "=".
                    i1 = Random(0, 8);
                    txt_Lamp.Clear();
                    for (int i = 0; i < i1; i++)
                    {
                        txt_Lamp.AppendText(string.Format("{0} {1}", Random(0, 99999), Random(0, 1)));
                        if (i < (i1 - 1))
                        {
                            txt_Lamp.AppendText("\r\n");
                        }
                    }
                    LampTimerUpAndDisp(false);
                    break;
                case 6:
                    list_Inst.Items.Clear();
                    // The upper bound is drawn again on every pass, so the list length does not
                    // follow a uniform distribution.
                    for (int lp = 0; lp < Random(0, 32); lp ++)
                        {
                        list_Inst.Items.Add("No." + (lp + 1).ToString() + "\t" + Cls_InputNumber.convGuiNum2InputNum(Random(1, 5), Random(1, 35)));
                        }
                    break;
                default:
                    break;
				}
			}

		/// <summary>
		/// Runs on a thread-pool thread. LampTimerUpAndDisp switches to the UI thread itself.
		/// </summary>
		private void timer_lamptime_Tick(object sender)
		{
			LampTimerUpAndDisp(true);
		}

        private void timerFilterUsageTime_Tick(object sender)
        {
            // The filter hours stop increasing at 99999, the largest 5-digit value. A value of 0
            // stays 0.
            if (0 < svSetup.FilterUsageTime && svSetup.FilterUsageTime < 99999){
                // 値は 0 〜 99999 char(5) => 各桁で0,1,2,3,4,5,6,7,8,9を最大値まで加算
                svSetup.FilterUsageTime++;
            }
            // The counter changes on the timer thread, and only the text box update is passed to
            // the UI thread.
            setTxtBox(txtFilterUsageTime, svSetup.FilterUsageTime.ToString());
        }

        #endregion
        #region 統計用タイマー

        private void timer_response_Tick(object sender)
		{
			timer_responsetime.Change(-1, -1);
			Monitor.Enter(q_send);
			// Every queued reply is sent per tick, in order: each queued command restarts the
			// timer, so the last tick sends them all.
			while(q_send.Count > 0){
				sendmessage = q_send.Dequeue();
				// TCPSend runs on this timer thread, so the reply is written from here and not
				// from the server thread.
				this.TCPSend();
			}
			Monitor.Exit(q_send);
		}

		#endregion

		#region グローバルコントロール操作

		/// <summary>
		/// テキストボックスにスレッドセーフ形式で文字列をセットする
		/// </summary>
		/// <param name="tb">対象テキストボックス</param>
		/// <param name="str">文字列</param>
		private void setTxtBox(TextBox tb, String str) {
			// When called off the UI thread, the assignment is passed to it through Invoke, and
			// this call waits until it is done.
			if (this.InvokeRequired) {
				this.Invoke((MethodInvoker)delegate() { tb.Text = str; });
				return;
			}
			tb.Text = str;
        }

		/// <summary>
		/// テキストボックスにスレッドセーフ形式で文字列を追加する
		/// </summary>
		/// <param name="tb">対象テキストボックス</param>
		/// <param name="str">文字列</param>
		private void appendTxtBox(TextBox tb, String str) {
			if (this.InvokeRequired) {
				this.Invoke((MethodInvoker)delegate() { tb.AppendText(str); });
				return;
			}
			tb.AppendText(str);
        }

		//----------------------------------
		// ログ表示＆ファイル出力 
		//----------------------------------
		private void WriteLog(string log)
		{
			// Each entry is stamped with local time to the millisecond and appended to the log box
			// and to the log file. The file is opened and closed for each entry.
			MethodInvoker func = delegate() {
				string logData = string.Format("[{0:yyyy.MM.dd HH:mm:ss.fff}] {1}", DateTime.Now, log);
				
				txt_cmdlog.AppendText(logData);
				
				using (StreamWriter sw = new StreamWriter(SI.LogFileName, true))
				{
					sw.Write(logData);
				}
			};
			// Invoke blocks the calling worker thread until the UI thread has written the entry,
			// so a busy UI thread also holds up the TCP and UDP threads while they log.
			if (this.InvokeRequired) {
				this.Invoke(func);
			} else {
				func.Invoke();
			}
		}
		private void btnClearLog_Click(object sender, EventArgs e)
		{
			txt_cmdlog.Text = "";
		}

		/// <summary>
		/// Imitates a projector that stops answering. On the TCP thread, it shows a wait box and
		/// disables the form through the UI thread, sleeps, restores the form, and flags the
		/// connection as timed out.
		/// </summary>
		private void WaitTimeoutTCPConnection()
		{
			try{
				this.Invoke((MethodInvoker)delegate() {
					if(WaitDialog == null){
                        // The box is centred over the main form. For example, a form at X 100 with
                        // Width 900 puts the box at 100 + (900 - 200) / 2 = 450.
                        WaitDialog = new Form(){
                            Size = new Size(200, 100),
                            FormBorderStyle = FormBorderStyle.FixedDialog,
                            StartPosition = FormStartPosition.Manual,
                            Location = new Point(Location.X + (Width - 200) / 2, Location.Y + (Height - 100) / 2),
                            ControlBox = false,
                            MinimizeBox = false,
                            MaximizeBox = false
                        };
                        Label lbl = new Label(){Text = "Waiting for timeout...", ForeColor = Color.Black, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Fill};
                        WaitDialog.Controls.Add(lbl);
					}
					// The main form is disabled instead of using ShowDialog, so the UI thread
					// stays free and Invoke calls from other threads still run.
					this.Enabled = false;
					WaitDialog.Show(this);
				});
				// The TCP thread sleeps for the full timeout while the UI shows a modal-like wait
				// box, so the client sees no reply. Setting Comm_timeoutFlag afterwards makes the
				// receive loop close the connection.
				Thread.Sleep(SI.TcpTimeout);
				this.Invoke((MethodInvoker)delegate() {
					if(WaitDialog != null){
						WaitDialog.Close();
                        WaitDialog.Dispose();
                        WaitDialog = null;
                    }
                    Activate();
					this.Enabled = true;
				});
			}catch(Exception){
				this.Invoke((MethodInvoker)delegate() {
					if(WaitDialog != null){
						WaitDialog.Close();
                        WaitDialog.Dispose();
                        WaitDialog = null;
                    }
                    if(!this.Enabled){
                        Activate();
						this.Enabled = true;
                    }
				});
                // The wait box is removed and the form is enabled again before the exception is
                // rethrown, so the UI is never left disabled.
                throw;
            }finally{
				// finally runs on both success and error, so the receive loop sees the timeout and
				// the next command starts with Wait_CommTimeout clear.
				Comm_timeoutFlag = true;
				Wait_CommTimeout = false;
			}
		}

		#endregion

		/// <summary>
		/// Only the designer components are released here. Timers, sockets and threads are handled
		/// in Frm_Main_Closing.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menu_File = new System.Windows.Forms.MenuItem();
			this.menu_F_Load = new System.Windows.Forms.MenuItem();
			this.menu_F_Save = new System.Windows.Forms.MenuItem();
			this.menu_F_SaveAs = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menu_F_Exit = new System.Windows.Forms.MenuItem();
			this.menu_Setup = new System.Windows.Forms.MenuItem();
			this.menu_S_Network = new System.Windows.Forms.MenuItem();
			this.menu_S_Projector = new System.Windows.Forms.MenuItem();
			this.menu_S_Test = new System.Windows.Forms.MenuItem();
			this.menu_Help = new System.Windows.Forms.MenuItem();
			this.menu_H_Version = new System.Windows.Forms.MenuItem();
			this.btnStatistics = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmb_Erst_others = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cmb_Erst_filter = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cmb_Erst_cover = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmb_Erst_temp = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmb_Erst_lamp = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cmb_Erst_fan = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmb_Inptnum = new System.Windows.Forms.ComboBox();
			this.cmb_Inpt = new System.Windows.Forms.ComboBox();
			this.cmb_Powr = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radio_pjnormal = new System.Windows.Forms.RadioButton();
			this.radio_pjfailure = new System.Windows.Forms.RadioButton();
			this.radio_pjunavailable = new System.Windows.Forms.RadioButton();
			this.txt_cmdlog = new System.Windows.Forms.TextBox();
			this.cmb_Avmt = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_Inptnum = new System.Windows.Forms.TextBox();
			this.txt_Erst_others = new System.Windows.Forms.TextBox();
			this.txt_Erst_filter = new System.Windows.Forms.TextBox();
			this.txt_Erst_cover = new System.Windows.Forms.TextBox();
			this.txt_Erst_temp = new System.Windows.Forms.TextBox();
			this.txt_Erst_lamp = new System.Windows.Forms.TextBox();
			this.txt_Erst_fan = new System.Windows.Forms.TextBox();
			this.txt_Clss = new System.Windows.Forms.TextBox();
			this.txt_Inpt = new System.Windows.Forms.TextBox();
			this.txt_Avmt = new System.Windows.Forms.TextBox();
			this.txt_Powr = new System.Windows.Forms.TextBox();
			this.txt_ProCon = new System.Windows.Forms.TextBox();
			this.list_Lamp = new System.Windows.Forms.ListBox();
			this.list_Inst = new System.Windows.Forms.ListBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btn_LampSet = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.txt_Lamp = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.gpbClass2 = new System.Windows.Forms.GroupBox();
            this.cmbInputResolution = new System.Windows.Forms.ComboBox();
            this.cmbFreeze = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
            this.grbNotification = new System.Windows.Forms.GroupBox();
            this.btnNotiInputEnd = new System.Windows.Forms.Button();
            this.btnNotiLinkUp = new System.Windows.Forms.Button();
            this.btnNotiError = new System.Windows.Forms.Button();
            this.btnNotiPower = new System.Windows.Forms.Button();
            this.btnRandomTest = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtInputTerminalName = new System.Windows.Forms.TextBox();
            this.txtMicVol = new System.Windows.Forms.TextBox();
            this.txtFreeze = new System.Windows.Forms.TextBox();
            this.txtSpVol = new System.Windows.Forms.TextBox();
            this.txtFilterUsageTime = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gpbClass2.SuspendLayout();
            this.grbNotification.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_File,
            this.menu_Setup,
            this.menu_Help});
            // 
            // menu_File
            // 
            this.menu_File.Index = 0;
            this.menu_File.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_F_Load,
            this.menu_F_Save,
            this.menu_F_SaveAs,
            this.menuItem1,
            this.menu_F_Exit});
            this.menu_File.Text = "&File";
            // 
            // menu_F_Load
            // 
            this.menu_F_Load.Index = 0;
            this.menu_F_Load.Text = "&Load...";
            this.menu_F_Load.Click += new System.EventHandler(this.menu_F_Load_Click);
            // 
            // menu_F_Save
            // 
            this.menu_F_Save.Enabled = false;
            this.menu_F_Save.Index = 1;
            this.menu_F_Save.Text = "&Save";
            this.menu_F_Save.Click += new System.EventHandler(this.menu_F_Save_Click);
            // 
            // menu_F_SaveAs
            // 
            this.menu_F_SaveAs.Index = 2;
            this.menu_F_SaveAs.Text = "Save &As...";
            this.menu_F_SaveAs.Click += new System.EventHandler(this.menu_F_SaveAs_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            this.menuItem1.Text = "-";
            // 
            // menu_F_Exit
            // 
            this.menu_F_Exit.Index = 4;
            this.menu_F_Exit.Text = "&Exit";
            this.menu_F_Exit.Click += new System.EventHandler(this.menu_F_Exit_Click);
            // 
            // menu_Setup
            // 
            this.menu_Setup.Index = 1;
            this.menu_Setup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_S_Network,
            this.menu_S_Projector,
            this.menu_S_Test});
            this.menu_Setup.Text = "&Set up";
            // 
            // menu_S_Network
            // 
            this.menu_S_Network.Index = 0;
            this.menu_S_Network.Text = "&Network...";
            this.menu_S_Network.Click += new System.EventHandler(this.menu_S_Network_Click);
            // 
            // menu_S_Projector
            // 
            this.menu_S_Projector.Index = 1;
            this.menu_S_Projector.Text = "&Projector set up...";
            this.menu_S_Projector.Click += new System.EventHandler(this.menu_S_Projector_Click);
            // 
            // menu_S_Test
            // 
            this.menu_S_Test.Index = 2;
            this.menu_S_Test.Text = "&Test set up...";
            this.menu_S_Test.Click += new System.EventHandler(this.menu_S_Test_Click);
            // 
            // menu_Help
            // 
            this.menu_Help.Index = 2;
            this.menu_Help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menu_H_Version});
            this.menu_Help.Text = "&Help";
            // 
            // menu_H_Version
            // 
            this.menu_H_Version.Index = 0;
            this.menu_H_Version.Text = "&Version...";
            this.menu_H_Version.Click += new System.EventHandler(this.menu_H_Version_Click);
            // 
            // btnStatistics
            // 
            this.btnStatistics.Location = new System.Drawing.Point(24, 342);
            this.btnStatistics.Name = "btnStatistics";
            this.btnStatistics.Size = new System.Drawing.Size(90, 23);
            this.btnStatistics.TabIndex = 9;
            this.btnStatistics.Text = "Start statistics";
            this.btnStatistics.Click += new System.EventHandler(this.btnStatistics_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.cmb_Erst_others);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.cmb_Erst_filter);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.cmb_Erst_cover);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.cmb_Erst_temp);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.cmb_Erst_lamp);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.cmb_Erst_fan);
            this.groupBox4.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.groupBox4.Location = new System.Drawing.Point(432, 56);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(248, 112);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Error status";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(168, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 15);
            this.label7.TabIndex = 10;
            this.label7.Text = "Others";
            // 
            // cmb_Erst_others
            // 
            this.cmb_Erst_others.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Erst_others.ItemHeight = 15;
            this.cmb_Erst_others.Location = new System.Drawing.Point(168, 80);
            this.cmb_Erst_others.Name = "cmb_Erst_others";
            this.cmb_Erst_others.Size = new System.Drawing.Size(74, 23);
            this.cmb_Erst_others.TabIndex = 11;
            this.cmb_Erst_others.SelectedIndexChanged += new System.EventHandler(this.cmb_Erst_others_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(86, 63);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 15);
            this.label8.TabIndex = 8;
            this.label8.Text = "Filter";
            // 
            // cmb_Erst_filter
            // 
            this.cmb_Erst_filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Erst_filter.ItemHeight = 15;
            this.cmb_Erst_filter.Location = new System.Drawing.Point(88, 80);
            this.cmb_Erst_filter.Name = "cmb_Erst_filter";
            this.cmb_Erst_filter.Size = new System.Drawing.Size(74, 23);
            this.cmb_Erst_filter.TabIndex = 9;
            this.cmb_Erst_filter.SelectedIndexChanged += new System.EventHandler(this.cmb_Erst_filter_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 63);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 15);
            this.label9.TabIndex = 6;
            this.label9.Text = "Cover open";
            // 
            // cmb_Erst_cover
            // 
            this.cmb_Erst_cover.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Erst_cover.ItemHeight = 15;
            this.cmb_Erst_cover.Location = new System.Drawing.Point(8, 80);
            this.cmb_Erst_cover.Name = "cmb_Erst_cover";
            this.cmb_Erst_cover.Size = new System.Drawing.Size(74, 23);
            this.cmb_Erst_cover.TabIndex = 7;
            this.cmb_Erst_cover.SelectedIndexChanged += new System.EventHandler(this.cmb_Erst_cover_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(168, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "Temp.";
            // 
            // cmb_Erst_temp
            // 
            this.cmb_Erst_temp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Erst_temp.ItemHeight = 15;
            this.cmb_Erst_temp.Location = new System.Drawing.Point(168, 35);
            this.cmb_Erst_temp.Name = "cmb_Erst_temp";
            this.cmb_Erst_temp.Size = new System.Drawing.Size(74, 23);
            this.cmb_Erst_temp.TabIndex = 5;
            this.cmb_Erst_temp.SelectedIndexChanged += new System.EventHandler(this.cmb_Erst_temp_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(86, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "Lamp";
            // 
            // cmb_Erst_lamp
            // 
            this.cmb_Erst_lamp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Erst_lamp.ItemHeight = 15;
            this.cmb_Erst_lamp.Location = new System.Drawing.Point(88, 35);
            this.cmb_Erst_lamp.Name = "cmb_Erst_lamp";
            this.cmb_Erst_lamp.Size = new System.Drawing.Size(74, 23);
            this.cmb_Erst_lamp.TabIndex = 3;
            this.cmb_Erst_lamp.SelectedIndexChanged += new System.EventHandler(this.cmb_Erst_lamp_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Fan";
            // 
            // cmb_Erst_fan
            // 
            this.cmb_Erst_fan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Erst_fan.ItemHeight = 15;
            this.cmb_Erst_fan.Location = new System.Drawing.Point(8, 35);
            this.cmb_Erst_fan.Name = "cmb_Erst_fan";
            this.cmb_Erst_fan.Size = new System.Drawing.Size(74, 23);
            this.cmb_Erst_fan.TabIndex = 1;
            this.cmb_Erst_fan.SelectedIndexChanged += new System.EventHandler(this.cmb_Erst_fan_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmb_Inptnum);
            this.groupBox2.Controls.Add(this.cmb_Inpt);
            this.groupBox2.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.groupBox2.Location = new System.Drawing.Point(432, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(248, 48);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Input switch";
            // 
            // cmb_Inptnum
            // 
            this.cmb_Inptnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Inptnum.ItemHeight = 15;
            this.cmb_Inptnum.Location = new System.Drawing.Point(152, 16);
            this.cmb_Inptnum.Name = "cmb_Inptnum";
            this.cmb_Inptnum.Size = new System.Drawing.Size(41, 23);
            this.cmb_Inptnum.TabIndex = 1;
            this.cmb_Inptnum.SelectedIndexChanged += new System.EventHandler(this.cmb_Inptnum_SelectedIndexChanged);
            // 
            // cmb_Inpt
            // 
            this.cmb_Inpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Inpt.ItemHeight = 15;
            this.cmb_Inpt.Location = new System.Drawing.Point(8, 16);
            this.cmb_Inpt.Name = "cmb_Inpt";
            this.cmb_Inpt.Size = new System.Drawing.Size(139, 23);
            this.cmb_Inpt.TabIndex = 0;
            this.cmb_Inpt.SelectedIndexChanged += new System.EventHandler(this.cmb_Inpt_SelectedIndexChanged);
            // 
            // cmb_Powr
            // 
            this.cmb_Powr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Powr.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.cmb_Powr.ItemHeight = 15;
            this.cmb_Powr.Location = new System.Drawing.Point(144, 16);
            this.cmb_Powr.Name = "cmb_Powr";
            this.cmb_Powr.Size = new System.Drawing.Size(88, 23);
            this.cmb_Powr.TabIndex = 2;
            this.cmb_Powr.SelectedIndexChanged += new System.EventHandler(this.cmb_Powr_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radio_pjnormal);
            this.groupBox1.Controls.Add(this.radio_pjfailure);
            this.groupBox1.Controls.Add(this.radio_pjunavailable);
            this.groupBox1.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(128, 79);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Projector condition";
            // 
            // radio_pjnormal
            // 
            this.radio_pjnormal.Location = new System.Drawing.Point(14, 17);
            this.radio_pjnormal.Name = "radio_pjnormal";
            this.radio_pjnormal.Size = new System.Drawing.Size(112, 19);
            this.radio_pjnormal.TabIndex = 0;
            this.radio_pjnormal.TabStop = true;
            this.radio_pjnormal.Tag = "Normal";
            this.radio_pjnormal.Text = "Normal";
            this.radio_pjnormal.CheckedChanged += new System.EventHandler(this.radio_pjnormal_CheckedChanged);
            // 
            // radio_pjfailure
            // 
            this.radio_pjfailure.Location = new System.Drawing.Point(14, 57);
            this.radio_pjfailure.Name = "radio_pjfailure";
            this.radio_pjfailure.Size = new System.Drawing.Size(112, 19);
            this.radio_pjfailure.TabIndex = 2;
            this.radio_pjfailure.TabStop = true;
            this.radio_pjfailure.Tag = "Projector failure";
            this.radio_pjfailure.Text = "Projector failure";
            this.radio_pjfailure.CheckedChanged += new System.EventHandler(this.radio_pjfailure_CheckedChanged);
            // 
            // radio_pjunavailable
            // 
            this.radio_pjunavailable.Location = new System.Drawing.Point(14, 37);
            this.radio_pjunavailable.Name = "radio_pjunavailable";
            this.radio_pjunavailable.Size = new System.Drawing.Size(112, 19);
            this.radio_pjunavailable.TabIndex = 1;
            this.radio_pjunavailable.TabStop = true;
            this.radio_pjunavailable.Tag = "Unavailable time";
            this.radio_pjunavailable.Text = "Unavailable time";
            this.radio_pjunavailable.CheckedChanged += new System.EventHandler(this.radio_pjunavailable_CheckedChanged);
            // 
            // txt_cmdlog
            // 
            this.txt_cmdlog.Location = new System.Drawing.Point(8, 376);
            this.txt_cmdlog.Multiline = true;
            this.txt_cmdlog.Name = "txt_cmdlog";
            this.txt_cmdlog.ReadOnly = true;
            this.txt_cmdlog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_cmdlog.Size = new System.Drawing.Size(672, 120);
            this.txt_cmdlog.TabIndex = 12;
            this.txt_cmdlog.TabStop = false;
            // 
            // cmb_Avmt
            // 
            this.cmb_Avmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Avmt.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.cmb_Avmt.ItemHeight = 15;
            this.cmb_Avmt.Location = new System.Drawing.Point(144, 56);
            this.cmb_Avmt.Name = "cmb_Avmt";
            this.cmb_Avmt.Size = new System.Drawing.Size(181, 23);
            this.cmb_Avmt.TabIndex = 4;
            this.cmb_Avmt.SelectedIndexChanged += new System.EventHandler(this.cmb_Avmt_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txt_Inptnum);
            this.groupBox3.Controls.Add(this.txt_Erst_others);
            this.groupBox3.Controls.Add(this.txt_Erst_filter);
            this.groupBox3.Controls.Add(this.txt_Erst_cover);
            this.groupBox3.Controls.Add(this.txt_Erst_temp);
            this.groupBox3.Controls.Add(this.txt_Erst_lamp);
            this.groupBox3.Controls.Add(this.txt_Erst_fan);
            this.groupBox3.Controls.Add(this.txt_Clss);
            this.groupBox3.Controls.Add(this.txt_Inpt);
            this.groupBox3.Controls.Add(this.txt_Avmt);
            this.groupBox3.Controls.Add(this.txt_Powr);
            this.groupBox3.Controls.Add(this.txt_ProCon);
            this.groupBox3.Controls.Add(this.list_Lamp);
            this.groupBox3.Controls.Add(this.list_Inst);
            this.groupBox3.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.groupBox3.Location = new System.Drawing.Point(8, 168);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(672, 168);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Status";
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label27.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label27.Location = new System.Drawing.Point(554, 119);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(109, 21);
            this.label27.TabIndex = 26;
            this.label27.Text = "Others";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label26.Location = new System.Drawing.Point(445, 119);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 21);
            this.label26.TabIndex = 24;
            this.label26.Text = "Filter";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label25.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label25.Location = new System.Drawing.Point(337, 119);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(109, 21);
            this.label25.TabIndex = 22;
            this.label25.Text = "Cover open";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label24.Location = new System.Drawing.Point(554, 79);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(109, 21);
            this.label24.TabIndex = 20;
            this.label24.Text = "Temp.";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(445, 79);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 21);
            this.label23.TabIndex = 18;
            this.label23.Text = "Lamp";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(337, 79);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(109, 21);
            this.label22.TabIndex = 16;
            this.label22.Text = "Fan";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label21.Location = new System.Drawing.Point(337, 60);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(326, 21);
            this.label21.TabIndex = 15;
            this.label21.Text = "Error status";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label20.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label20.Location = new System.Drawing.Point(10, 59);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(327, 21);
            this.label20.TabIndex = 9;
            this.label20.Text = "Class status";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label19.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label19.Location = new System.Drawing.Point(173, 99);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(164, 21);
            this.label19.TabIndex = 13;
            this.label19.Text = "Lamp number lighting hour";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(10, 99);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(164, 21);
            this.label18.TabIndex = 11;
            this.label18.Text = "Input toggling list";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(499, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(164, 21);
            this.label17.TabIndex = 6;
            this.label17.Text = "Input switch";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(336, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(164, 21);
            this.label16.TabIndex = 4;
            this.label16.Text = "Mute";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(173, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(164, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "Power";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(10, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(164, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "Projector condition";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_Inptnum
            // 
            this.txt_Inptnum.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Inptnum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Inptnum.Location = new System.Drawing.Point(615, 39);
            this.txt_Inptnum.Name = "txt_Inptnum";
            this.txt_Inptnum.ReadOnly = true;
            this.txt_Inptnum.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Inptnum.Size = new System.Drawing.Size(48, 21);
            this.txt_Inptnum.TabIndex = 8;
            this.txt_Inptnum.TabStop = false;
            this.txt_Inptnum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Erst_others
            // 
            this.txt_Erst_others.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Erst_others.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Erst_others.Location = new System.Drawing.Point(554, 139);
            this.txt_Erst_others.Name = "txt_Erst_others";
            this.txt_Erst_others.ReadOnly = true;
            this.txt_Erst_others.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Erst_others.Size = new System.Drawing.Size(109, 21);
            this.txt_Erst_others.TabIndex = 27;
            this.txt_Erst_others.TabStop = false;
            this.txt_Erst_others.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Erst_filter
            // 
            this.txt_Erst_filter.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Erst_filter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Erst_filter.Location = new System.Drawing.Point(445, 139);
            this.txt_Erst_filter.Name = "txt_Erst_filter";
            this.txt_Erst_filter.ReadOnly = true;
            this.txt_Erst_filter.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Erst_filter.Size = new System.Drawing.Size(110, 21);
            this.txt_Erst_filter.TabIndex = 25;
            this.txt_Erst_filter.TabStop = false;
            this.txt_Erst_filter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Erst_cover
            // 
            this.txt_Erst_cover.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Erst_cover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Erst_cover.Location = new System.Drawing.Point(337, 139);
            this.txt_Erst_cover.Name = "txt_Erst_cover";
            this.txt_Erst_cover.ReadOnly = true;
            this.txt_Erst_cover.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Erst_cover.Size = new System.Drawing.Size(109, 21);
            this.txt_Erst_cover.TabIndex = 23;
            this.txt_Erst_cover.TabStop = false;
            this.txt_Erst_cover.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Erst_temp
            // 
            this.txt_Erst_temp.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Erst_temp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Erst_temp.Location = new System.Drawing.Point(554, 99);
            this.txt_Erst_temp.Name = "txt_Erst_temp";
            this.txt_Erst_temp.ReadOnly = true;
            this.txt_Erst_temp.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Erst_temp.Size = new System.Drawing.Size(109, 21);
            this.txt_Erst_temp.TabIndex = 21;
            this.txt_Erst_temp.TabStop = false;
            this.txt_Erst_temp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Erst_lamp
            // 
            this.txt_Erst_lamp.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Erst_lamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Erst_lamp.Location = new System.Drawing.Point(445, 99);
            this.txt_Erst_lamp.Name = "txt_Erst_lamp";
            this.txt_Erst_lamp.ReadOnly = true;
            this.txt_Erst_lamp.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Erst_lamp.Size = new System.Drawing.Size(110, 21);
            this.txt_Erst_lamp.TabIndex = 19;
            this.txt_Erst_lamp.TabStop = false;
            this.txt_Erst_lamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Erst_fan
            // 
            this.txt_Erst_fan.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Erst_fan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Erst_fan.Location = new System.Drawing.Point(337, 99);
            this.txt_Erst_fan.Name = "txt_Erst_fan";
            this.txt_Erst_fan.ReadOnly = true;
            this.txt_Erst_fan.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Erst_fan.Size = new System.Drawing.Size(109, 21);
            this.txt_Erst_fan.TabIndex = 17;
            this.txt_Erst_fan.TabStop = false;
            this.txt_Erst_fan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Clss
            // 
            this.txt_Clss.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Clss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Clss.Location = new System.Drawing.Point(10, 79);
            this.txt_Clss.Name = "txt_Clss";
            this.txt_Clss.ReadOnly = true;
            this.txt_Clss.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Clss.Size = new System.Drawing.Size(327, 21);
            this.txt_Clss.TabIndex = 10;
            this.txt_Clss.TabStop = false;
            this.txt_Clss.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Inpt
            // 
            this.txt_Inpt.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Inpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Inpt.Location = new System.Drawing.Point(499, 39);
            this.txt_Inpt.Name = "txt_Inpt";
            this.txt_Inpt.ReadOnly = true;
            this.txt_Inpt.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Inpt.Size = new System.Drawing.Size(117, 21);
            this.txt_Inpt.TabIndex = 7;
            this.txt_Inpt.TabStop = false;
            this.txt_Inpt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Avmt
            // 
            this.txt_Avmt.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Avmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Avmt.Location = new System.Drawing.Point(336, 39);
            this.txt_Avmt.Name = "txt_Avmt";
            this.txt_Avmt.ReadOnly = true;
            this.txt_Avmt.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Avmt.Size = new System.Drawing.Size(164, 21);
            this.txt_Avmt.TabIndex = 5;
            this.txt_Avmt.TabStop = false;
            this.txt_Avmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Powr
            // 
            this.txt_Powr.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Powr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Powr.Location = new System.Drawing.Point(173, 39);
            this.txt_Powr.Name = "txt_Powr";
            this.txt_Powr.ReadOnly = true;
            this.txt_Powr.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_Powr.Size = new System.Drawing.Size(164, 21);
            this.txt_Powr.TabIndex = 3;
            this.txt_Powr.TabStop = false;
            this.txt_Powr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_ProCon
            // 
            this.txt_ProCon.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_ProCon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_ProCon.Location = new System.Drawing.Point(10, 39);
            this.txt_ProCon.Name = "txt_ProCon";
            this.txt_ProCon.ReadOnly = true;
            this.txt_ProCon.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txt_ProCon.Size = new System.Drawing.Size(164, 21);
            this.txt_ProCon.TabIndex = 1;
            this.txt_ProCon.TabStop = false;
            this.txt_ProCon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // list_Lamp
            // 
            this.list_Lamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list_Lamp.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.list_Lamp.Items.AddRange(new object[] {
            ""});
            this.list_Lamp.Location = new System.Drawing.Point(173, 119);
            this.list_Lamp.Name = "list_Lamp";
            this.list_Lamp.Size = new System.Drawing.Size(164, 41);
            this.list_Lamp.TabIndex = 14;
            this.list_Lamp.TabStop = false;
            // 
            // list_Inst
            // 
            this.list_Inst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.list_Inst.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.list_Inst.Items.AddRange(new object[] {
            ""});
            this.list_Inst.Location = new System.Drawing.Point(10, 119);
            this.list_Inst.Name = "list_Inst";
            this.list_Inst.Size = new System.Drawing.Size(164, 41);
            this.list_Inst.TabIndex = 12;
            this.list_Inst.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.btn_LampSet);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.txt_Lamp);
            this.groupBox6.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.groupBox6.Location = new System.Drawing.Point(216, 88);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(208, 80);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Lamp number/ lighting hour";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(116, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "99999 1";
            // 
            // btn_LampSet
            // 
            this.btn_LampSet.Location = new System.Drawing.Point(112, 48);
            this.btn_LampSet.Name = "btn_LampSet";
            this.btn_LampSet.Size = new System.Drawing.Size(88, 24);
            this.btn_LampSet.TabIndex = 2;
            this.btn_LampSet.Text = "Set";
            this.btn_LampSet.Click += new System.EventHandler(this.btn_LampSet_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(107, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "example:";
            // 
            // txt_Lamp
            // 
            this.txt_Lamp.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txt_Lamp.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_Lamp.Location = new System.Drawing.Point(8, 16);
            this.txt_Lamp.Multiline = true;
            this.txt_Lamp.Name = "txt_Lamp";
            this.txt_Lamp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Lamp.Size = new System.Drawing.Size(96, 56);
            this.txt_Lamp.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.label11.Location = new System.Drawing.Point(144, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(34, 15);
            this.label11.TabIndex = 3;
            this.label11.Text = "Mute";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.label10.Location = new System.Drawing.Point(144, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 15);
            this.label10.TabIndex = 1;
            this.label10.Text = "Power control";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // gpbClass2
            // 
            this.gpbClass2.Controls.Add(this.cmbInputResolution);
            this.gpbClass2.Controls.Add(this.cmbFreeze);
            this.gpbClass2.Controls.Add(this.label28);
			this.gpbClass2.Controls.Add(this.label31);
            this.gpbClass2.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.gpbClass2.Location = new System.Drawing.Point(686, 0);
            this.gpbClass2.Name = "gpbClass2";
            this.gpbClass2.Size = new System.Drawing.Size(183, 168);
            this.gpbClass2.TabIndex = 13;
            this.gpbClass2.TabStop = false;
            this.gpbClass2.Text = "Set(Class2)";
            // 
            // cmbInputResolution
            // 
            this.cmbInputResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputResolution.FormattingEnabled = true;
            this.cmbInputResolution.ItemHeight = 15;
            this.cmbInputResolution.Location = new System.Drawing.Point(6, 49);
            this.cmbInputResolution.Name = "cmbInputResolution";
            this.cmbInputResolution.Size = new System.Drawing.Size(171, 23);
            this.cmbInputResolution.TabIndex = 1;
            this.cmbInputResolution.SelectedIndexChanged += new System.EventHandler(this.cmbInputResolution_SelectedIndexChanged);
            // 
            // cmbFreeze
            // 
            this.cmbFreeze.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreeze.FormattingEnabled = true;
            this.cmbFreeze.ItemHeight = 15;
            this.cmbFreeze.Location = new System.Drawing.Point(6, 91);
            this.cmbFreeze.Name = "cmbFreeze";
            this.cmbFreeze.Size = new System.Drawing.Size(86, 23);
            this.cmbFreeze.TabIndex = 3;
            this.cmbFreeze.SelectedIndexChanged += new System.EventHandler(this.cmbFreeze_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 31);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(85, 15);
            this.label28.TabIndex = 0;
            this.label28.Text = "Input resolution";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 75);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(39, 15);
            this.label31.TabIndex = 2;
            this.label31.Text = "Freeze";
            // 
            // grbNotification
            // 
            this.grbNotification.Controls.Add(this.btnNotiInputEnd);
            this.grbNotification.Controls.Add(this.btnNotiLinkUp);
            this.grbNotification.Controls.Add(this.btnNotiError);
            this.grbNotification.Controls.Add(this.btnNotiPower);
            this.grbNotification.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.grbNotification.Location = new System.Drawing.Point(686, 363);
            this.grbNotification.Name = "grbNotification";
            this.grbNotification.Size = new System.Drawing.Size(183, 90);
            this.grbNotification.TabIndex = 15;
            this.grbNotification.TabStop = false;
            this.grbNotification.Text = "Notification(Class2)";
            // 
            // btnNotiInputEnd
            // 
            this.btnNotiInputEnd.Location = new System.Drawing.Point(102, 57);
            this.btnNotiInputEnd.Name = "btnNotiInputEnd";
            this.btnNotiInputEnd.Size = new System.Drawing.Size(75, 23);
            this.btnNotiInputEnd.TabIndex = 3;
            this.btnNotiInputEnd.Text = "Input end";
            this.btnNotiInputEnd.UseVisualStyleBackColor = true;
            this.btnNotiInputEnd.Click += new System.EventHandler(this.btnNotiInputEnd_Click);
            // 
            // btnNotiLinkUp
            // 
            this.btnNotiLinkUp.Location = new System.Drawing.Point(6, 26);
            this.btnNotiLinkUp.Name = "btnNotiLinkUp";
            this.btnNotiLinkUp.Size = new System.Drawing.Size(75, 23);
            this.btnNotiLinkUp.TabIndex = 0;
            this.btnNotiLinkUp.Text = "Link up";
            this.btnNotiLinkUp.UseVisualStyleBackColor = true;
            this.btnNotiLinkUp.Click += new System.EventHandler(this.btnNotiLinkUp_Click);
            // 
            // btnNotiError
            // 
            this.btnNotiError.Location = new System.Drawing.Point(6, 57);
            this.btnNotiError.Name = "btnNotiError";
            this.btnNotiError.Size = new System.Drawing.Size(75, 23);
            this.btnNotiError.TabIndex = 2;
            this.btnNotiError.Text = "Error";
            this.btnNotiError.UseVisualStyleBackColor = true;
            this.btnNotiError.Click += new System.EventHandler(this.btnNotiError_Click);
            // 
            // btnNotiPower
            // 
            this.btnNotiPower.Location = new System.Drawing.Point(102, 26);
            this.btnNotiPower.Name = "btnNotiPower";
            this.btnNotiPower.Size = new System.Drawing.Size(75, 23);
            this.btnNotiPower.TabIndex = 1;
            this.btnNotiPower.Text = "Power";
            this.btnNotiPower.UseVisualStyleBackColor = true;
            this.btnNotiPower.Click += new System.EventHandler(this.btnNotiPower_Click);
            // 
            // btnRandomTest
            // 
            this.btnRandomTest.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.btnRandomTest.Location = new System.Drawing.Point(181, 342);
            this.btnRandomTest.Name = "btnRandomTest";
            this.btnRandomTest.Size = new System.Drawing.Size(110, 23);
            this.btnRandomTest.TabIndex = 10;
            this.btnRandomTest.Text = "Start random test";
            this.btnRandomTest.Click += new System.EventHandler(this.btnRandomTest_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtInputTerminalName);
            this.groupBox5.Controls.Add(this.txtMicVol);
            this.groupBox5.Controls.Add(this.txtFreeze);
            this.groupBox5.Controls.Add(this.txtSpVol);
            this.groupBox5.Controls.Add(this.txtFilterUsageTime);
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Location = new System.Drawing.Point(686, 168);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(183, 194);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Status(Class2)";
            // 
            // txtInputTerminalName
            // 
            this.txtInputTerminalName.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtInputTerminalName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInputTerminalName.Location = new System.Drawing.Point(7, 39);
            this.txtInputTerminalName.Name = "txtInputTerminalName";
            this.txtInputTerminalName.ReadOnly = true;
            this.txtInputTerminalName.Size = new System.Drawing.Size(170, 21);
            this.txtInputTerminalName.TabIndex = 1;
            this.txtInputTerminalName.TabStop = false;
            this.txtInputTerminalName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMicVol
            // 
            this.txtMicVol.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtMicVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMicVol.Location = new System.Drawing.Point(92, 158);
            this.txtMicVol.Name = "txtMicVol";
            this.txtMicVol.ReadOnly = true;
            this.txtMicVol.Size = new System.Drawing.Size(85, 21);
            this.txtMicVol.TabIndex = 9;
            this.txtMicVol.TabStop = false;
            this.txtMicVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFreeze
            // 
            this.txtFreeze.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtFreeze.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFreeze.Location = new System.Drawing.Point(7, 119);
            this.txtFreeze.Name = "txtFreeze";
            this.txtFreeze.ReadOnly = true;
            this.txtFreeze.Size = new System.Drawing.Size(170, 21);
            this.txtFreeze.TabIndex = 5;
            this.txtFreeze.TabStop = false;
            this.txtFreeze.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSpVol
            // 
            this.txtSpVol.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtSpVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSpVol.Location = new System.Drawing.Point(7, 158);
            this.txtSpVol.Name = "txtSpVol";
            this.txtSpVol.ReadOnly = true;
            this.txtSpVol.Size = new System.Drawing.Size(85, 21);
            this.txtSpVol.TabIndex = 7;
            this.txtSpVol.TabStop = false;
            this.txtSpVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFilterUsageTime
            // 
            this.txtFilterUsageTime.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtFilterUsageTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilterUsageTime.Location = new System.Drawing.Point(7, 79);
            this.txtFilterUsageTime.Name = "txtFilterUsageTime";
            this.txtFilterUsageTime.ReadOnly = true;
            this.txtFilterUsageTime.Size = new System.Drawing.Size(170, 21);
            this.txtFilterUsageTime.TabIndex = 3;
            this.txtFilterUsageTime.TabStop = false;
            this.txtFilterUsageTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label35
            // 
            this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label35.Location = new System.Drawing.Point(92, 139);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(85, 21);
            this.label35.TabIndex = 8;
            this.label35.Text = "Mic volume";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label33.Location = new System.Drawing.Point(7, 99);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(170, 21);
            this.label33.TabIndex = 4;
            this.label33.Text = "Freeze";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label34.Location = new System.Drawing.Point(7, 138);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(85, 21);
            this.label34.TabIndex = 6;
            this.label34.Text = "Speaker volume";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Location = new System.Drawing.Point(7, 59);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(170, 21);
            this.label32.TabIndex = 2;
            this.label32.Text = "Filter usage time";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label30.Location = new System.Drawing.Point(7, 19);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(170, 21);
            this.label30.TabIndex = 0;
            this.label30.Text = "Input terminal name";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.btnClearLog.Location = new System.Drawing.Point(521, 342);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(90, 23);
            this.btnClearLog.TabIndex = 11;
            this.btnClearLog.Text = "Clear log";
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // Frm_Main
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(881, 499);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.grbNotification);
            this.Controls.Add(this.gpbClass2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.btnRandomTest);
            this.Controls.Add(this.btnStatistics);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmb_Powr);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txt_cmdlog);
            this.Controls.Add(this.cmb_Avmt);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.label11);
            this.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.Name = "Frm_Main";
            this.Text = C_AppName;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Frm_Main_Closing);
            this.Load += new System.EventHandler(this.Frm_Main_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gpbClass2.ResumeLayout(false);
            this.gpbClass2.PerformLayout();
            this.grbNotification.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
    }
}
