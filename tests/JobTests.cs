/*
 * Drives the emulator end to end. Each test builds an Emulator and talks to it over TCP through
 * Client, or listens for UDP traffic through UdpCapture, then checks both the protocol replies and
 * the form's controls. Control reads and writes go through e.Ui, menus and buttons through
 * e.Click, and modal dialogs through OkDialog, Open or FileDialog. Tests that change settings wait
 * for a log line, a flag or a file before they reconnect, because those changes stop and restart
 * the TCP server. Hex builds the digest text that authenticated commands put in front of the
 * command.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using PJLinkTEST4CNT;
using Xunit;

namespace PJLinkTEST4.Tests
{
	/// <summary>
	/// shared/PROJECT.md の仕事ごとに一つ
	/// </summary>
	public class JobTests
	{
		public static string Hex(HashAlgorithm h, string s)
		{
			// Hashes the ASCII bytes of s and writes each byte as two lowercase hex digits.
			// SHA-256 therefore gives 64 characters and MD5 gives 32.
			return string.Concat(h.ComputeHash(Encoding.ASCII.GetBytes(s)).Select(b => b.ToString("x2")));
		}

		[Fact]
		public void Start_ShippedDataAnswersController()
		{
			// The free port goes both into the prepared working directory and into the Client
			// below, so the launched program and the test meet on the same port.
			int port = Emulator.FreePort();
			string dir = Emulator.Prepare(null, port, 30000);
			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Emulator.Shipped, "PJLinkTEST4CNT.exe") + "\"");
			psi.WorkingDirectory = dir;
			psi.UseShellExecute = false;
			using (Process p = Process.Start(psi))
			{
				try
				{
					// Mono はフォームの Load 中、他スレッドのログ書き込みを UI スレッドへ回さないので、窓が出てから接続する
					using (Process x = Process.Start(new ProcessStartInfo("xdotool", "search --sync --onlyvisible --name \"^PJLinkTEST4CNT \\(\"") { UseShellExecute = false, RedirectStandardOutput = true }))
					{
						// With --sync, xdotool only exits once a visible window whose title starts
						// with "PJLinkTEST4CNT (" exists. WaitForExit caps that wait.
						Assert.True(x.WaitForExit(30000), "no window");
					}
					Client c = null;
					// Connecting may still be refused just after the window appears, so the
					// connect is retried until it stops throwing SocketException. Until stops the
					// retries after 30000.
					Emulator.Until(() => { try { c = new Client(port); return true; } catch (SocketException) { return false; } }, 30000);
					using (c)
					{
						// With the shipped settings the greeting has no random, so the query needs
						// no hash prefix.
						Assert.Equal("PJLINK 0", c.Greeting);
						Assert.Equal("%1POWR=0", c.Ask("%1POWR ?"));
					}
				}
				finally
				{
					// Runs even when an assertion fails, so the mono process never outlives the
					// test and keeps the port.
					p.Kill();
				}
			}
		}

		[Fact]
		public void Class1_QueriesAndSetChangesWindow()
		{
			using (Emulator e = new Emulator())
			using (Client c = new Client(e.Port))
			{
				// These are the answers the default setup gives. The INST reply lists the input
				// numbers separated by spaces.
				Assert.Equal("%1NAME=Projector 1", c.Ask("%1NAME ?"));
				Assert.Equal("%1INF1=Emulator", c.Ask("%1INF1 ?"));
				Assert.Equal("%1INF2=PJ-100", c.Ask("%1INF2 ?"));
				Assert.Equal("%1INFO=Test unit", c.Ask("%1INFO ?"));
				Assert.Equal("%1CLSS=2", c.Ask("%1CLSS ?"));
				Assert.Equal("%1ERST=000000", c.Ask("%1ERST ?"));
				Assert.Equal("%1LAMP=1200 1", c.Ask("%1LAMP ?"));
				Assert.Equal("%1INST=11 21 31 32 51", c.Ask("%1INST ?"));
				// A set command changes the reply to the next query and also the txt_Powr box. The
				// box is read on the UI thread through e.Ui.
				Assert.Equal("%1POWR=OK", c.Ask("%1POWR 1"));
				Assert.Equal("%1POWR=1", c.Ask("%1POWR ?"));
				Assert.Equal("Power ON", e.Ui(() => e.Get<TextBox>("txt_Powr").Text));
				Assert.Equal("%1INPT=OK", c.Ask("%1INPT 21"));
				Assert.Equal("%1INPT=21", c.Ask("%1INPT ?"));
			}
		}

		[Fact]
		public void Class2_QueriesAndSets()
		{
			using (Emulator e = new Emulator())
			using (Client c = new Client(e.Port))
			{
				Assert.Equal("%2SNUM=SN0001", c.Ask("%2SNUM ?"));
				Assert.Equal("%2SVER=1.00", c.Ask("%2SVER ?"));
				// INNM takes the input number after the '?', here 31.
				Assert.Equal("%2INNM=HDMI 1", c.Ask("%2INNM ?31"));
				Assert.Equal("%2IRES=1920x1080", c.Ask("%2IRES ?"));
				Assert.Equal("%2RRES=1920x1080", c.Ask("%2RRES ?"));
				Assert.Equal("%2FILT=120", c.Ask("%2FILT ?"));
				Assert.Equal("%2RLMP=LMP-01", c.Ask("%2RLMP ?"));
				Assert.Equal("%2RFIL=FLT-01", c.Ask("%2RFIL ?"));
				Assert.Equal("%2INST=11 21 31 32 51", c.Ask("%2INST ?"));
				// A class 2 input number may end in a letter, as 3A does.
				Assert.Equal("%2INPT=OK", c.Ask("%2INPT 3A"));
				Assert.Equal("%2INPT=3A", c.Ask("%2INPT ?"));
				Assert.Equal("%2FREZ=OK", c.Ask("%2FREZ 1"));
				Assert.Equal("%2FREZ=1", c.Ask("%2FREZ ?"));
				Assert.Equal("Freeze ON", e.Ui(() => e.Get<TextBox>("txtFreeze").Text));
				Assert.Equal("%2SVOL=OK", c.Ask("%2SVOL 1"));
				// SVOL 1 raises the speaker volume by one step, so the box shows one more than its
				// starting value.
				Assert.Equal("11", e.Ui(() => e.Get<TextBox>("txtSpVol").Text));
			}
		}

		[Fact]
		public void Authentication_Sha256HashAccepted()
		{
			// With these two setup values the greeting carries an 8-digit hex random, which means
			// authentication is on.
			using (Emulator e = new Emulator(s => { s.Authentication = 0; s.HashAlgorithm = 0; return s; }))
			using (Client c = new Client(e.Port))
			{
				Assert.Matches("^PJLINK 1 [0-9a-f]{8}$", c.Greeting);
				// Substring(9) skips "PJLINK 1 " and keeps the random. Its digest together with
				// the password prefixes only the first command.
				string hash = Hex(SHA256.Create(), c.Greeting.Substring(9) + "JBMIAProjectorLink");
				Assert.Equal("%1POWR=0", c.Ask(hash + "%1POWR ?"));
				// The second command has no hash and is still answered, so one correct hash is
				// enough for the rest of the connection.
				Assert.Equal("%1NAME=Projector 1", c.Ask("%1NAME ?"));
			}
		}

		[Fact]
		public void TestSetup_DialogTurnsOnAuthenticationAndForcedErrors()
		{
			using (Emulator e = new Emulator())
			{
				e.OkDialog("menu_S_Test", "Frm_Test", f =>
				{
					Emulator.Ctl<RadioButton>(f, "radio_Auth_on").Checked = true;
					Emulator.Ctl<RadioButton>(f, "radio_Hash_md5").Checked = true;
					Emulator.Ctl<RadioButton>(f, "radio_Errtrans_on").Checked = true;
				});
				using (Client c = new Client(e.Port))
				{
					Assert.StartsWith("PJLINK 1 ", c.Greeting);
					// No hash is sent and errors are forced, so either the failed authentication
					// (ERRA) or a forced error code is an acceptable reply.
					Assert.Matches("^(%1POWR=ERR[1-4]|PJLINK ERRA)$", c.Ask("%1POWR ?"));
				}
			}
		}

		[Fact]
		public void Search_AnsweredWithAckn()
		{
			using (Emulator e = new Emulator())
			using (UdpCapture cap = new UdpCapture())
			using (UdpClient u = new UdpClient())
			using (TunAdapter tun = new TunAdapter("pjltun0"))	// MAC アドレスのないアダプタは除いて答える
			{
				byte[] srch = Encoding.ASCII.GetBytes("%2SRCH\r");
				// The search is sent to the loopback address on the emulator's own port.
				u.Send(srch, srch.Length, "127.0.0.1", e.Port);
				// The reply is a MAC address as six upper-case hex pairs joined by colons,
				// followed by CR.
				Assert.Matches("^%2ACKN=([0-9A-F]{2}:){5}[0-9A-F]{2}\r$", cap.Next(e.Port, "%2ACKN=", 12000));
			}
		}

		[Fact]
		public void Notifications_SentToNotificationAddress()
		{
			using (Emulator e = new Emulator())
			using (UdpCapture cap = new UdpCapture())
			{
				// Each button sends one notification. cap.Next picks the next datagram from the
				// emulator port that starts with the given prefix.
				e.Click("btnNotiLinkUp");
				Assert.Matches("^%2LKUP=([0-9A-F]{2}:){5}[0-9A-F]{2}\r$", cap.Next(e.Port, "%2LKUP="));
				e.Click("btnNotiPower");
				// The payloads show the default state: power off, no errors, input 11.
				Assert.Equal("%2POWR=0\r", cap.Next(e.Port, "%2POWR="));
				e.Click("btnNotiError");
				Assert.Equal("%2ERST=000000\r", cap.Next(e.Port, "%2ERST="));
				e.Click("btnNotiInputEnd");
				Assert.Equal("%2INPT=11\r", cap.Next(e.Port, "%2INPT="));
			}
		}

		[Fact]
		public void File_SaveAsThenLoadRoundTrips()
		{
			using (Emulator e = new Emulator())
			{
				using (Client c = new Client(e.Port))
				{
					// The state is set to power on plus an extra input 3A, then saved. Afterwards
					// both are undone in memory, so only a working load can bring them back.
					Assert.Equal("%1POWR=OK", c.Ask("%1POWR 1"));
				}
				e.SetSetup(s => { s.INSTINNM.Add("3A", "HDMI 3"); return s; });
				// Both dialogs start in the test directory, so the names typed into them resolve
				// there.
				e.Get<SaveFileDialog>("saveFileDialog1").InitialDirectory = e.Dir;
				e.Get<OpenFileDialog>("openFileDialog1").InitialDirectory = e.Dir;
				// Wherever a click opens a modal dialog that the next line must handle, the false
				// form of Click is used.
				e.Click("menu_F_SaveAs", false);
				e.FileDialog("Save", Path.Combine(e.Dir, "other.pjf"));
				// Saving is done when the file exists and the window title has taken on the new
				// file name.
				Emulator.Until(() => File.Exists(Path.Combine(e.Dir, "other.pjf")) && e.Ui(() => e.Form.Text).Contains("other.pjf"));
				using (Client c = new Client(e.Port))
				{
					Assert.Equal("%1POWR=OK", c.Ask("%1POWR 0"));
				}
				e.SetSetup(s => { s.INSTINNM.Remove("3A"); return s; });
				e.Click("menu_F_Load", false);
				e.FileDialog("Open", Path.Combine(e.Dir, "other.pjf"));
				// Loading stops and restarts the TCP server. Reconnecting before the log shows the
				// stop could reach the old server.
				Emulator.Until(() => e.Log().Contains("Stop TCP server."));
				using (Client c = new Client(e.Port))
				{
					Assert.Equal("%1POWR=1", c.Ask("%1POWR ?"));
					// Power 1 and input 3A come back from the file, even though both were changed
					// after the save.
					Assert.Equal("%2INNM=HDMI 3", c.Ask("%2INNM ?3A"));
				}
			}
		}

		[Fact]
		public void Network_DialogMovesServerToNewPort()
		{
			using (Emulator e = new Emulator())
			{
				int port = Emulator.FreePort();
				e.OkDialog("menu_S_Network", "Frm_Network", f =>
				{
					// The dialog opens showing the port currently in use.
					Assert.Equal(e.Port.ToString(), Emulator.Ctl<TextBox>(f, "txt_port").Text);
					Emulator.Ctl<TextBox>(f, "txt_port").Text = port.ToString();
				});
				// Waits until the server runs again and the log shows the old one stopped. Only
				// then does the new port answer.
				Emulator.Until(() => e.Get<bool>("bRunningTcp") && e.Log().Contains("Stop TCP server."));
				using (Client c = new Client(port))
				{
					Assert.Equal("%1POWR=0", c.Ask("%1POWR ?"));
				}
				// Nothing listens on the old port any more.
				Assert.Throws<SocketException>(() => new Client(e.Port));
				e.Click("menu_F_Save");
				// Save writes the new port into the default settings file in the working
				// directory.
				Assert.Contains("<PortNo>" + port + "</PortNo>", File.ReadAllText(Path.Combine(e.Dir, "PJLinkTEST4CNT.pjf")));
			}
		}

		[Fact]
		public void Projector_DialogChangesAnswers()
		{
			using (Emulator e = new Emulator())
			{
				e.OkDialog("menu_S_Projector", "Frm_Projector", f =>
				{
					Assert.Equal("Projector 1", Emulator.Ctl<TextBox>(f, "txt_name").Text);
					Emulator.Ctl<TextBox>(f, "txt_name").Text = "Hall A";
					Emulator.Ctl<RadioButton>(f, "radio_class1").Checked = true;
					Emulator.Ctl<TextBox>(f, "txt_serial").Text = "SN9";
					// Each txt_innm line is an input number, a space and a name, so this adds
					// input 3A. Each txt_ires line is one resolution.
					Emulator.Ctl<TextBox>(f, "txt_innm").AppendText("\r\n3A HDMI 3");
					Emulator.Ctl<TextBox>(f, "txt_ires").Text = "800x600\r\n640x480";
				});
				Assert.Equal("Class 1", e.Ui(() => e.Get<TextBox>("txt_Clss").Text));
				using (Client c = new Client(e.Port))
				{
					Assert.Equal("%1NAME=Hall A", c.Ask("%1NAME ?"));
					Assert.Equal("%1CLSS=1", c.Ask("%1CLSS ?"));
					// In class 1 the added input appears at the end of INST, and the class 2
					// command SNUM is rejected with ERR1.
					Assert.Equal("%1INST=11 21 31 32 51 3A", c.Ask("%1INST ?"));
					Assert.Equal("%2SNUM=ERR1", c.Ask("%2SNUM ?"));
				}
				// Switching back to class 2 keeps the serial, name and resolutions entered while
				// in class 1.
				e.OkDialog("menu_S_Projector", "Frm_Projector", f => Emulator.Ctl<RadioButton>(f, "radio_class2").Checked = true);
				// The combo gets one entry per resolution line, and IRES answers with the first
				// one.
				Assert.Equal(2, e.Ui(() => e.Get<ComboBox>("cmbInputResolution").Items.Count));
				using (Client c = new Client(e.Port))
				{
					Assert.Equal("%2SNUM=SN9", c.Ask("%2SNUM ?"));
					Assert.Equal("%2INNM=HDMI 3", c.Ask("%2INNM ?3A"));
					Assert.Equal("%2IRES=800x600", c.Ask("%2IRES ?"));
				}
			}
		}

		[Fact]
		public void StatusPanel_CombosAndLampLines()
		{
			using (Emulator e = new Emulator())
			{
				e.Ui(() =>
				{
					// A lamp error value of 2 shows in the second digit of ERST (020000) and turns
					// txt_Erst_lamp red.
					e.Get<ComboBox>("cmb_Erst_lamp").SelectedValue = 2;
					e.Get<ComboBox>("cmb_Avmt").SelectedValue = 11;
					// Each lamp line becomes one number pair, and LAMP joins the pairs with
					// spaces: "100 1 200 0".
					e.Get<TextBox>("txt_Lamp").Text = "100 1\r\n200 0";
				});
				e.Click("btn_LampSet");
				Assert.Equal(Color.Red, e.Ui(() => e.Get<TextBox>("txt_Erst_lamp").ForeColor));
				using (Client c = new Client(e.Port))
				{
					Assert.Equal("%1ERST=020000", c.Ask("%1ERST ?"));
					Assert.Equal("%1AVMT=11", c.Ask("%1AVMT ?"));
					Assert.Equal("%1LAMP=100 1 200 0", c.Ask("%1LAMP ?"));
				}
			}
		}

		[Fact]
		public void Statistics_ResultShowsCounts()
		{
			using (Emulator e = new Emulator(s => { s.Authentication = 0; return s; }))
			{
				// The first click starts counting, and the second click (false form, because it
				// opens Frm_Result) ends it.
				e.Click("btnStatistics");
				using (Client c = new Client(e.Port))
				{
					// A bad hash counts one ERRA. The next three replies add one ERR1, one ERR2
					// and one ERR3. ERR4 and socket failures stay at zero, giving {1,1,1,0,1,0}.
					Assert.Equal("PJLINK ERRA", c.Ask("0123%1POWR ?"));
					Assert.Equal("%1POWR=0", c.Ask(Hex(SHA256.Create(), c.Greeting.Substring(9) + "JBMIAProjectorLink") + "%1POWR ?"));
					Assert.Equal("%1ABCD=ERR1", c.Ask("%1ABCD ?"));
					Assert.Equal("%1POWR=ERR2", c.Ask("%1POWR 2"));
					e.Ui(() => e.Get<RadioButton>("radio_pjunavailable").Checked = true);
					Assert.Equal("%1POWR=ERR3", c.Ask("%1POWR ?"));
				}
				e.Click("btnStatistics", false);
				Frm_Result r = (Frm_Result)e.Open("Frm_Result");
				Assert.Equal(new[] { 1, 1, 1, 0, 1, 0 }, new[] { r.Err1cnt, r.Err2cnt, r.Err3cnt, r.Err4cnt, r.ErrAcnt, r.Sockfailcnt });
				// The response times must be ordered min ≤ average ≤ max, with the max under 2.
				// The message shows all three when the check fails.
				Assert.True(r.ResponseMin <= r.ResponseAve && r.ResponseAve <= r.ResponseMax && r.ResponseMax < 2, r.ResponseMin + " " + r.ResponseAve + " " + r.ResponseMax);
				Assert.Contains("ERRA : 1", e.Ui(() => Emulator.Ctl<Label>(r, "lbl_result").Text));
				e.Ui(() => r.Close());
			}
		}

		/// <summary>
		/// 状態を一つの文字列にまとめる（ランダム試験の変化を見るため）
		/// </summary>
		private static string Snapshot(Emulator e)
		{
			// The parts are joined without separators because the test only compares whole
			// snapshots for change.
			return e.Ui(() => e.Get<TextBox>("txt_ProCon").Text + e.Get<TextBox>("txt_Powr").Text + e.Get<TextBox>("txt_Avmt").Text
				+ e.Get<TextBox>("txt_Inpt").Text + e.Get<TextBox>("txt_Inptnum").Text + e.Get<TextBox>("txt_Erst_fan").Text
				+ e.Get<TextBox>("txt_Lamp").Text + e.Get<ListBox>("list_Inst").Items.Count);
		}

		[Fact]
		public void RandomTest_ChangesStateAndStopReloads()
		{
			using (Emulator e = new Emulator())
			{
				string before = Snapshot(e);
				// The first click starts random changes, and the wait lasts until any monitored
				// value differs. The second click stops them and reloads the settings, so the
				// snapshot returns to the starting one.
				e.Click("btnRandomTest");
				Emulator.Until(() => Snapshot(e) != before, 30000);
				e.Click("btnRandomTest");
				Assert.Equal(before, Snapshot(e));
			}
		}

		[Fact]
		public void Version_ClearLog_LogFile()
		{
			using (Emulator e = new Emulator())
			{
				e.Click("menu_H_Version", false);
				Form v = e.Open("Frm_Ver");
				Assert.StartsWith("Version ", e.Ui(() => Emulator.Ctl<Label>(v, "lbl_version").Text));
				e.Ui(() => v.Close());
				// The log file in the working directory records the server start, while
				// btnClearLog empties only the on-screen log.
				Assert.Contains("Start TCP server thread.", File.ReadAllText(Path.Combine(e.Dir, "PJLinkTEST4CNT.log")));
				Assert.NotEqual("", e.Log());
				e.Click("btnClearLog");
				Assert.Equal("", e.Log());
			}
		}
	}
}
