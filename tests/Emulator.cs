/*
 * Test support that drives the real main window end to end. Prepare builds a throwaway folder from
 * the shipped settings files with a free port and a local address patched in; the Emulator
 * constructor makes that folder the current directory, creates Frm_Main on one shared UI thread
 * and waits until both listener flags are set. Private fields and controls are reached by
 * reflection, and anything touching the UI is marshalled through Invoke. Client plays the
 * controller over TCP, while TunAdapter and UdpCapture need root to add an adapter without a
 * hardware address and to watch UDP traffic.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using PJLinkTEST4CNT;
using PJLinkTEST4common;
using Xunit;

// 各試験は作業フォルダ（カレントディレクトリ）を切り替えるため並列実行しない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PJLinkTEST4.Tests
{
	/// <summary>
	/// 出荷データの写しを置いた専用の作業フォルダで Frm_Main を起動し、画面とスレッドを操作する
	/// </summary>
	public sealed class Emulator : IDisposable
	{
		/// <summary>
		/// Folder the test binaries run from; Prepare reads the shipped XML and pjf files here and
		/// never writes to it.
		/// </summary>
		public static readonly string Shipped = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// Per-instance temporary folder, removed at the end of Dispose.
		/// </summary>
		public readonly string Dir;
		public readonly int Port;
		public Frm_Main Form;

		public static int FreePort()
		{
			// Binding port 0 lets the OS choose an unused port; the listener is stopped at once so
			// Frm_Main can bind the same number.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int p = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return p;
		}

		/// <summary>
		/// この機械の（ループバック以外の）アドレス: Local IP address の警告を出さないため
		/// </summary>
		public static string LocalAddress()
		{
			List<string> addrs = new List<string>();
			int index = -1;
			Cls_LocalIPAddress.selectIPAddress("", ref addrs, ref index);
			// Entries containing ':' are skipped, leaving the first IPv4-style address; First
			// throws InvalidOperationException when none is listed.
			return addrs.First(a => !a.Contains(":"));
		}

		/// <summary>
		/// 出荷データを写し、ポート・ローカルアドレス・時刻非保障時間(0)と edit の変更を加えて保存する
		/// </summary>
		public static string Prepare(Func<Struct_Setup, Struct_Setup> edit, int port, int tcpTimeout)
		{
			string dir = Path.Combine(Path.GetTempPath(), "pjlinktest_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string xml = File.ReadAllText(Path.Combine(Shipped, "PJLinkTEST4CNT.xml"));
			// Plain text replacement: only the exact text "<TcpTimeout>30000<" is changed, so
			// tcpTimeout 2000 gives "<TcpTimeout>2000<"; any other shipped value is left alone.
			File.WriteAllText(Path.Combine(dir, "PJLinkTEST4CNT.xml"), xml.Replace("<TcpTimeout>30000<", "<TcpTimeout>" + tcpTimeout + "<"));
			XmlSerializer ser = new XmlSerializer(typeof(Cls_status));
			Cls_status st;
			using (FileStream fs = File.OpenRead(Path.Combine(Shipped, "PJLinkTEST4CNT.pjf")))
			{
				st = (Cls_status)ser.Deserialize(fs);
			}
			Struct_Setup s = st.Setup;
			s.PortNo = port;
			s.LocalIPAddress = LocalAddress();
			s.Nonguaranteed = 0;
			// edit receives the already patched setup, so it can still override port, address or
			// Nonguaranteed; whatever it returns is what gets serialized.
			st.Setup = edit == null ? s : edit(s);
			using (FileStream fs = File.Create(Path.Combine(dir, "PJLinkTEST4CNT.pjf")))
			{
				ser.Serialize(fs, st);
			}
			return dir;
		}

		/// <summary>
		/// 全試験で一つの UI スレッド（Mono の X11 では UI スレッドが複数あると互いのイベントを取り合う）
		/// </summary>
		private static Control marshal;

		/// <summary>
		/// Created lazily without a lock, which relies on tests running one at a time.
		/// </summary>
		private static Control UiThread()
		{
			if (marshal == null)
			{
				ManualResetEvent ready = new ManualResetEvent(false);
				Thread t = new Thread(() =>
				{
					// The control gets its handle on the new thread, so later Invoke calls through
					// it run there; ready is set only after that.
					marshal = new Control();
					marshal.CreateControl();
					ready.Set();
					// Runs a message loop with no form until Application.ExitThread is called on
					// this thread.
					Application.Run();
				});
				t.SetApartmentState(ApartmentState.STA);
				// A background thread cannot keep the test process alive.
				t.IsBackground = true;
				t.Start();
				ready.WaitOne();
				// 終了時に UI スレッドを止めてから終わる
				AppDomain.CurrentDomain.ProcessExit += (o, a) =>
				{
					// Disposal and ExitThread must run on the UI thread itself, so they go through
					// Invoke; Join then waits at most five seconds.
					marshal.Invoke((Action)(() => { marshal.Dispose(); Application.ExitThread(); }));
					t.Join(5000);
				};
			}
			return marshal;
		}

		public Emulator(Func<Struct_Setup, Struct_Setup> edit = null, int tcpTimeout = 30000)
		{
			Port = FreePort();
			Dir = Prepare(edit, Port, tcpTimeout);
			UiThread().Invoke((Action)(() =>
			{
				// CurrentDirectory is process-wide, so relative paths opened while Frm_Main is
				// constructed resolve inside Dir.
				Environment.CurrentDirectory = Dir;
				Form = new Frm_Main();
				Form.Show();
			}));
			// Reads the two flags from this thread by reflection, without Invoke, polling until
			// both are true.
			Until(() => Get<bool>("bRunningTcp") && Get<bool>("bRunningUdpMC"));
		}

		public static void Until(Func<bool> cond, int ms = 10000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			// The condition is tested before any sleep, so an already true condition returns at
			// once; otherwise it polls every 50 ms and fails after ms (default 10 seconds).
			while (!cond())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Thread.Sleep(50);
			}
		}

		public T Get<T>(string name)
		{
			// An unknown field name makes GetField return null, which surfaces as
			// NullReferenceException.
			return (T)typeof(Frm_Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		/// <summary>
		/// 画面の svSetup を書き換える（試験の前提を作るため）
		/// </summary>
		public void SetSetup(Func<Struct_Setup, Struct_Setup> edit)
		{
			FieldInfo f = typeof(Frm_Main).GetField("svSetup", BindingFlags.NonPublic | BindingFlags.Instance);
			// Both the read and the write of svSetup happen in one call on the UI thread.
			Ui(() => f.SetValue(Form, edit((Struct_Setup)f.GetValue(Form))));
		}

		public static T Ctl<T>(Form f, string name)
		{
			return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
		}

		public T Ui<T>(Func<T> f)
		{
			return (T)Form.Invoke(f);
		}

		public void Ui(Action a)
		{
			Form.Invoke(a);
		}

		/// <summary>
		/// ボタン・メニューを押す（モーダル画面を開くものは戻りを待たない）
		/// </summary>
		public IAsyncResult Click(string name, bool wait = true)
		{
			object c = typeof(Frm_Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
			// Anything that is not a Button is cast to MenuItem, so another control type throws on
			// the UI thread.
			Action a = () => { if (c is Button) ((Button)c).PerformClick(); else ((MenuItem)c).PerformClick(); };
			IAsyncResult r = Form.BeginInvoke(a);
			// With wait false the click is only queued, so a handler that opens a modal dialog
			// does not block the test; the returned IAsyncResult shows when the handler finished.
			if (wait) Form.EndInvoke(r);
			return r;
		}

		/// <summary>
		/// 開いている画面（型名で探す。MessageBox は "MessageBoxForm"）
		/// </summary>
		public Form Open(string typeName)
		{
			Form found = null;
			// Matches the runtime type's simple name of visible forms only, retried until Until's
			// deadline.
			Until(() => (found = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible))) != null);
			return found;
		}

		/// <summary>
		/// メニューから設定画面を開き、fill で入力して OK を押し、画面が閉じて呼び出し元の処理が終わるまで待つ
		/// </summary>
		public void OkDialog(string menu, string typeName, Action<Form> fill)
		{
			IAsyncResult menuDone = Click(menu, false);
			Form f = Open(typeName);
			Ui(() =>
			{
				// fill and the OK click run in one UI call, so nothing else on the UI thread runs
				// in between.
				fill(f);
				Ctl<Button>(f, "btn_ok").PerformClick();
			});
			// Completes only after the modal dialog has closed and the menu handler has returned;
			// if the dialog stays open, for example Frm_Test with a non-numeric entry, Until fails
			// with "timed out".
			Until(() => menuDone.IsCompleted);
		}

		public bool IsOpen(string typeName)
		{
			return Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == typeName && f.Visible));
		}

		/// <summary>
		/// 表示中の MessageBox を閉じ、その見出しを返す
		/// </summary>
		public string CloseMessageBox()
		{
			Form mb = Open("MessageBoxForm");
			string caption = Ui(() => mb.Text);
			Ui(() => mb.Close());
			return caption;
		}

		/// <summary>
		/// ファイル選択画面（Mono の DialogForm）にファイル名を入れてボタンを押す
		/// </summary>
		public void FileDialog(string button, string path)
		{
			Form d = Open("DialogForm");
			// Takes the first ComboBox of exactly that type whose text has no '*', which skips the
			// filter box in Mono's dialog layout.
			Ui(() => d.Controls.OfType<ComboBox>().First(cb => cb.GetType() == typeof(ComboBox) && !cb.Text.Contains("*")).Text = path);
			// Queued rather than invoked, because the click may open a modal message box that
			// would keep Invoke from returning.
			Form.BeginInvoke((Action)(() => d.Controls.OfType<Button>().First(b => b.Text == button).PerformClick()));
			Until(() => !IsOpen("DialogForm") || IsOpen("MessageBoxForm"));
			// Either outcome ends the wait, and a message box left showing fails the test.
			Assert.False(IsOpen("MessageBoxForm"));
		}

		public string Log()
		{
			return Ui(() => Get<TextBox>("txt_cmdlog").Text);
		}

		public void Dispose()
		{
			// Any exception stops cleanup at that step without reporting it, so later steps such
			// as deleting Dir are then skipped.
			try
			{
				// TCP スレッドは窓を閉じる前に終える（Mono では窓のスレッドが Join で待つ間に TCP スレッドがログを書くと、まれに互いに待ったまま止まる）
				typeof(Frm_Main).GetField("bRunningTcp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, false);
				// The throwaway connection goes to the port held in svSetup, which can differ from
				// Port if a test changed it.
				new TcpClient("127.0.0.1", Get<Struct_Setup>("svSetup").PortNo).Close();
				Until(() => !Get<Thread>("ThreadTCP").IsAlive);
				Ui(() =>
				{
					// ToList copies the list first, because closing forms changes
					// Application.OpenForms while it is enumerated.
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList()) f.Close();
				});
				Ui(() => Form.Close());
				Directory.Delete(Dir, true);
			}
			catch (Exception) { }
		}
	}

	/// <summary>
	/// PJLink コントローラの代わりの TCP クライアント
	/// </summary>
	public sealed class Client : IDisposable
	{
		private TcpClient c = new TcpClient();
		private NetworkStream s;
		public string Greeting;

		public Client(int port, string host = "127.0.0.1")
		{
			c.Connect(host, port);
			s = c.GetStream();
			// A read that gets no data for 15 seconds throws IOException rather than hanging the
			// test.
			s.ReadTimeout = 15000;
			// One line is read straight after connecting and kept as the greeting, before any
			// command is sent.
			Greeting = Read();
		}

		public string Read()
		{
			StringBuilder sb = new StringBuilder();
			int b;
			while ((b = s.ReadByte()) >= 0 && b != '\r') sb.Append((char)b);
			// null means the stream ended before any byte arrived; a partial line followed by the
			// end is still returned.
			return b < 0 && sb.Length == 0 ? null : sb.ToString();
		}

		public string Ask(string cmd)
		{
			// Ask("X") sends "X" followed by CR and returns the next line, reading exactly one
			// reply line per command.
			byte[] d = Encoding.ASCII.GetBytes(cmd + "\r");
			s.Write(d, 0, d.Length);
			return Read();
		}

		public void Dispose()
		{
			c.Close();
		}
	}

	/// <summary>
	/// ハードウェアアドレスのない動作中のアダプタ（VPN などの tun。root で動かし、閉じると消える）
	/// </summary>
	public sealed class TunAdapter : IDisposable
	{
		[DllImport("libc")]
		private static extern int open(string path, int flags);
		[DllImport("libc")]
		private static extern int ioctl(int fd, uint request, byte[] ifreq);
		[DllImport("libc")]
		private static extern int close(int fd);

		private int fd;

		public TunAdapter(string name)
		{
			fd = open("/dev/net/tun", 2);	// O_RDWR
			byte[] ifreq = new byte[40];
			// The name fills the start of the buffer; a name longer than 40 bytes makes CopyTo
			// throw ArgumentException.
			Encoding.ASCII.GetBytes(name).CopyTo(ifreq, 0);
			ifreq[16] = 0x01;	// IFF_TUN
			ifreq[17] = 0x10;	// IFF_NO_PI
			// If open failed, fd is -1, this ioctl fails too and the assertion stops the test.
			Assert.Equal(0, ioctl(fd, 0x400454ca, ifreq));	// TUNSETIFF
			using (Process p = Process.Start(new ProcessStartInfo("ip", "link set " + name + " up") { UseShellExecute = false }))
			{
				p.WaitForExit();
				// A nonzero exit from the ip command fails the test before the carrier is toggled.
				Assert.Equal(0, p.ExitCode);
			}
			// キャリアを一度切って戻すと動作中（operstate up）になる
			Assert.Equal(0, ioctl(fd, 0x400454e2, new byte[4]));	// TUNSETCARRIER 0
			Assert.Equal(0, ioctl(fd, 0x400454e2, new byte[] { 1, 0, 0, 0 }));	// TUNSETCARRIER 1
		}

		public void Dispose()
		{
			close(fd);
		}
	}

	/// <summary>
	/// この機械の UDP データグラムを見る raw ソケット（root で動かす）
	/// </summary>
	public sealed class UdpCapture : IDisposable
	{
		private Socket raw = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Udp);

		public UdpCapture()
		{
			// Bound to the loopback address, so only traffic seen on that address is captured.
			raw.Bind(new IPEndPoint(IPAddress.Loopback, 0));
			// The short timeout makes Receive return regularly, so the deadline loop can end even
			// when nothing arrives.
			raw.ReceiveTimeout = 500;
		}

		/// <summary>
		/// 宛先ポートが port で prefix から始まる次のデータグラムの中身
		/// </summary>
		public string Next(int port, string prefix, int ms = 5000)
		{
			byte[] b = new byte[2048];
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < end)
			{
				int n;
				try { n = raw.Receive(b); } catch (SocketException) { continue; }
				// A raw IPv4 receive includes the IP header; its length is the low nibble of byte
				// 0 times four, so 0x45 gives 20 and the UDP payload starts at 20 + 8 = 28.
				int ihl = (b[0] & 0x0f) * 4;
				string data = Encoding.ASCII.GetString(b, ihl + 8, n - ihl - 8);
				// The destination port is the big-endian pair at UDP header offsets 2 and 3: bytes
				// 0x11 and 0x5C give 4444.
				if ((b[ihl + 2] << 8 | b[ihl + 3]) == port && data.StartsWith(prefix)) return data;
			}
			// null means no matching datagram arrived before the deadline.
			return null;
		}

		public void Dispose()
		{
			raw.Close();
		}
	}
}
