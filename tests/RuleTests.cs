/*
 * Covers the rules that the emulator's replies and dialogs depend on. These include hash choice
 * and random authentication, the scheme 2 challenge and ErrorHandling, class 1 and 2 error codes,
 * AVMT merging, volume limits and timeouts. They also include input checks in dialogs, lamp-line
 * parsing, and the static helpers in Cls_Constant, Cls_InputNumber and Cls_Authority. Many tests
 * change settings through SetSetup while one connection stays open, so each reply reflects the
 * setting in force at that moment. Private form methods are reached by reflection where no control
 * drives them directly.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using PJLinkTEST4CNT;
using PJLinkTEST4common;
using Xunit;

namespace PJLinkTEST4.Tests
{
	/// <summary>
	/// 仕事が拠って立つ規則・分岐・異常系
	/// </summary>
	public class RuleTests
	{
		/// <summary>
		/// Appended after the random text before hashing. The wrong-password case swaps it for
		/// another string.
		/// </summary>
		private const string Pw = "JBMIAProjectorLink";

		[Fact]
		public void Authentication_Md5WrongHashAndRandom()
		{
			// Here HashAlgorithm 1 selects MD5, unlike the SHA-256 digest that HashAlgorithm 0
			// accepts.
			using (Emulator e = new Emulator(s => { s.Authentication = 0; s.HashAlgorithm = 1; return s; }))
			{
				using (Client c = new Client(e.Port))
				{
					Assert.Equal("%1POWR=0", c.Ask(JobTests.Hex(MD5.Create(), c.Greeting.Substring(9) + Pw) + "%1POWR ?"));
				}
				using (Client c = new Client(e.Port))
				{
					Assert.Equal("PJLINK ERRA", c.Ask(JobTests.Hex(MD5.Create(), c.Greeting.Substring(9) + "wrong") + "%1POWR ?"));
					// After a failed hash, the same connection keeps answering ERRA even without a
					// hash.
					Assert.Equal("PJLINK ERRA", c.Ask("%1POWR ?"));
				}
				// With Authentication 2 each connection independently gets either an open greeting
				// or one with a random. The first 8 characters of 16 greetings are gathered, and
				// both kinds must occur.
				e.SetSetup(s => { s.Authentication = 2; return s; });
				string greetings = "";
				for (int i = 0; i < 16; i++)
				{
					using (Client c = new Client(e.Port))
					{
						greetings += c.Greeting.Substring(0, 8);
					}
				}
				Assert.Contains("PJLINK 0", greetings);
				Assert.Contains("PJLINK 1", greetings);
			}
		}

		[Fact]
		public void Authentication_Scheme2()
		{
			using (Emulator e = new Emulator(s => { s.Authentication = 0; s.HashAlgorithm = 0; return s; }))
			using (Client c = new Client(e.Port))
			{
				// Sending "PJLINK 2" asks for scheme 2. The reply carries a 32-hex-digit random,
				// that is 16 bytes.
				string reply = c.Ask("PJLINK 2");
				Assert.Matches("^PJLINK 2 [0-9a-f]{32}$", reply);
				string rndPJ = reply.Substring(9);
				string rndCNT = "00112233445566778899aabbccddeeff";
				// XORs the two randoms byte by byte and writes the result as hex. Because the
				// first byte of rndCNT is 00, the first output pair equals the first pair of
				// rndPJ.
				string xor = string.Concat(Enumerable.Range(0, 16).Select(i => (Convert.ToByte(rndPJ.Substring(i * 2, 2), 16) ^ Convert.ToByte(rndCNT.Substring(i * 2, 2), 16)).ToString("x2")));
				// The command is prefixed with the controller's random and then the SHA-256 of the
				// XOR text plus the password.
				Assert.Equal("%1POWR=0", c.Ask(rndCNT + JobTests.Hex(SHA256.Create(), xor + Pw) + "%1POWR ?"));
			}
		}

		[Fact]
		public void Scheme2_ErrorHandlingOperations()
		{
			using (Emulator e = new Emulator(s => { s.HashAlgorithm = 1; return s; }))
			using (Client c = new Client(e.Port))
			{
				// ErrorHandling values 0 to 3 map to ERR1, ERR2, ERRA and an echo of the request.
				// Value 4 closes the connection, so Ask returns null.
				string[] expected = { "PJLINK ERR1", "PJLINK ERR2", "PJLINK ERRA", "PJLINK 2" };
				for (byte op = 0; op < expected.Length; op++)
				{
					e.SetSetup(s => { s.ErrorHandling = op; return s; });
					Assert.Equal(expected[op], c.Ask("PJLINK 2"));
				}
				Assert.Equal("", c.Read());	// データ返送: 受信データ(CR 付き)をそのまま返す
				e.SetSetup(s => { s.ErrorHandling = 4; return s; });
				Assert.Null(c.Ask("PJLINK 2"));	// 通信切断
			}
		}

		[Fact]
		public void Class1_ErrorsAndMuteBits()
		{
			using (Emulator e = new Emulator())
			{
				using (Client c = new Client(e.Port))
				{
					// ERR1 covers an unknown command, a missing space, a class 2 command sent as
					// class 1, and a parameter that NAME cannot take.
					Assert.Equal("%1ABCD=ERR1", c.Ask("%1ABCD ?"));
					Assert.Equal("%1POWR=ERR1", c.Ask("%1POWR?"));
					Assert.Equal("%1SNUM=ERR1", c.Ask("%1SNUM ?"));
					Assert.Equal("%1NAME=ERR1", c.Ask("%1NAME x"));
					// ERR2 covers values outside the allowed set, including AVMT 12.
					Assert.Equal("%1POWR=ERR2", c.Ask("%1POWR 2"));
					Assert.Equal("%1INPT=ERR2", c.Ask("%1INPT 71"));
					Assert.Equal("%1AVMT=ERR2", c.Ask("%1AVMT 41"));
					Assert.Equal("%1AVMT=ERR2", c.Ask("%1AVMT 12"));
					// AVMT merges into the current state. 31 mutes both; 20 clears the second
					// part, leaving 11; 10 clears that too, which reads back as 30; 21 then sets
					// the second part alone.
					Assert.Equal("%1AVMT=OK", c.Ask("%1AVMT 31"));
					Assert.Equal("%1AVMT=31", c.Ask("%1AVMT ?"));
					Assert.Equal("%1AVMT=OK", c.Ask("%1AVMT 20"));
					Assert.Equal("%1AVMT=11", c.Ask("%1AVMT ?"));
					Assert.Equal("%1AVMT=OK", c.Ask("%1AVMT 10"));
					Assert.Equal("%1AVMT=30", c.Ask("%1AVMT ?"));
					Assert.Equal("%1AVMT=OK", c.Ask("%1AVMT 21"));
					Assert.Equal("%1AVMT=21", c.Ask("%1AVMT ?"));
					// A bare "PJLINK" or "%1" gets a reply of just ERR1, without a command name.
					Assert.Equal("ERR1", c.Ask("PJLINK"));
					Assert.Equal("ERR1", c.Ask("%1"));
					Assert.Null(c.Ask("%1POWR x"));	// 解析できないパラメタは接続を閉じる
				}
				using (Client c = new Client(e.Port))	// そのあとの接続も受け付ける
				{
					// The status radios override every class: unavailable gives ERR3 and failure
					// gives ERR4.
					e.Ui(() => e.Get<RadioButton>("radio_pjunavailable").Checked = true);
					Assert.Equal("%1POWR=ERR3", c.Ask("%1POWR ?"));
					Assert.Equal("%2SNUM=ERR3", c.Ask("%2SNUM ?"));
					e.Ui(() => e.Get<RadioButton>("radio_pjfailure").Checked = true);
					Assert.Equal("%1POWR=ERR4", c.Ask("%1POWR ?"));
					Assert.Equal("%2SNUM=ERR4", c.Ask("%2SNUM ?"));
				}
			}
		}

		[Fact]
		public void Class2_LimitsAndErrors()
		{
			// Speaker volume starts at 19 and microphone at 1. Two steps in each direction still
			// reply OK but stop at 20 and 0.
			using (Emulator e = new Emulator(s => { s.SpVol = 19; s.MicVol = 1; return s; }))
			using (Client c = new Client(e.Port))
			{
				for (int i = 0; i < 2; i++)
				{
					Assert.Equal("%2SVOL=OK", c.Ask("%2SVOL 1"));
					Assert.Equal("%2MVOL=OK", c.Ask("%2MVOL 0"));
				}
				Assert.Equal("20", e.Ui(() => e.Get<TextBox>("txtSpVol").Text));
				Assert.Equal("0", e.Ui(() => e.Get<TextBox>("txtMicVol").Text));
				Assert.Equal("%2SVOL=ERR2", c.Ask("%2SVOL 2"));
				Assert.Equal("%2FREZ=ERR2", c.Ask("%2FREZ 2"));
				// 7A is outside the range and gives ERR2. 39 is a valid number with no name set,
				// so the reply is empty after '='.
				Assert.Equal("%2INNM=ERR2", c.Ask("%2INNM ?7A"));
				Assert.Equal("%2INNM=", c.Ask("%2INNM ?39"));
				Assert.Equal("%2INPT=ERR2", c.Ask("%2INPT 71"));
				// Once class 2 has selected input 5Z, the class 1 query of INPT answers ERR2.
				Assert.Equal("%2INPT=OK", c.Ask("%2INPT 5Z"));
				Assert.Equal("%1INPT=ERR2", c.Ask("%1INPT ?"));
				Assert.Equal("%2ABCD=ERR1", c.Ask("%2ABCD ?"));
				// Clearing the Valid flags or the class 2 setting turns those commands into ERR1
				// on the still-open connection.
				e.SetSetup(s => { s.FilterUsageTimeValid = false; s.SpVolValid = false; return s; });
				Assert.Equal("%2FILT=ERR1", c.Ask("%2FILT ?"));
				Assert.Equal("%2SVOL=ERR1", c.Ask("%2SVOL 1"));
				e.SetSetup(s => { s.pjClass2 = false; return s; });
				Assert.Equal("%2INPT=ERR1", c.Ask("%2INPT ?"));
				Assert.Equal("%1CLSS=1", c.Ask("%1CLSS ?"));
			}
		}

		[Fact]
		public void Timeouts_NonguaranteedPauseIdleCloseAndReconnect()
		{
			// Nonguaranteed 1 makes the query after a set reply slowly, and the test requires more
			// than 800 ms.
			using (Emulator e = new Emulator(s => { s.Nonguaranteed = 1; return s; }, 2000))
			{
				using (Client c = new Client(e.Port))
				{
					Assert.Equal("%1POWR=OK", c.Ask("%1POWR 1"));
					Stopwatch sw = Stopwatch.StartNew();
					Assert.Equal("%1POWR=1", c.Ask("%1POWR ?"));
					Assert.True(sw.ElapsedMilliseconds > 800);
				}
				// The sleep is longer than the 2000 passed to the constructor.
				Thread.Sleep(2500);	// 前の接続のタイムアウトが切れたあとの接続
				using (Client c = new Client(e.Port))
				{
					Assert.Equal("%1POWR=1", c.Ask("%1POWR ?"));
					// After answering, the idle connection is closed by the emulator, so Read gets
					// null and the log records the timeout.
					Assert.Null(c.Read());
				}
				Assert.Contains("TCP connection timeout", e.Log());
			}
		}

		[Fact]
		public void Network_WrongEntryKeepsDialogOpen()
		{
			using (Emulator e = new Emulator())
			{
				e.Click("menu_S_Network", false);
				Form f = e.Open("Frm_Network");
				// "abc" is not a number, and 70000 is above the largest TCP port.
				foreach (string port in new[] { "abc", "70000" })
				{
					e.Ui(() => Emulator.Ctl<TextBox>(f, "txt_port").Text = port);
					// The click is posted with BeginInvoke because the message box it raises is
					// modal. CloseMessageBox dismisses it and returns its title.
					e.Form.BeginInvoke((Action)(() => Emulator.Ctl<Button>(f, "btn_ok").PerformClick()));
					Assert.Equal("Input check", e.CloseMessageBox());
					Assert.True(e.IsOpen("Frm_Network"));
				}
				e.Ui(() => f.Close());
				// Cancelling after wrong entries leaves the saved port unchanged.
				Assert.Equal(e.Port, e.Get<Struct_Setup>("svSetup").PortNo);
			}
		}

		[Fact]
		public void Projector_WrongEntryKeepsDialogOpen()
		{
			using (Emulator e = new Emulator())
			{
				e.Click("menu_S_Projector", false);
				Form f = e.Open("Frm_Projector");
				foreach (Action wrong in new Action[] {
					() => Emulator.Ctl<TextBox>(f, "txt_innm").Text = "11RGB",
					() => Emulator.Ctl<TextBox>(f, "txt_filt").Text = "12a",
					() => Emulator.Ctl<TextBox>(f, "txt_ires").Text = "" })
				{
					e.Ui(() =>
					{
						// Every field is reset to a valid value first, so each pass has exactly
						// one wrong field: a name line without a space, a non-numeric filter time,
						// or no resolution.
						Emulator.Ctl<TextBox>(f, "txt_innm").Text = "11 RGB";
						Emulator.Ctl<TextBox>(f, "txt_filt").Text = "1";
						Emulator.Ctl<TextBox>(f, "txt_ires").Text = "800x600";
						wrong();
					});
					e.Form.BeginInvoke((Action)(() => Emulator.Ctl<Button>(f, "btn_ok").PerformClick()));
					Assert.Equal("Input check", e.CloseMessageBox());
					Assert.True(e.IsOpen("Frm_Projector"));
				}
				e.Ui(() => f.Close());
				// The default five inputs remain because no wrong entry was accepted.
				Assert.Equal(5, e.Get<Struct_Setup>("svSetup").INSTINNM.Count);
			}
		}

		[Fact]
		public void LampLines_InvalidLineWarnsAndKeepsPosition()
		{
			using (Emulator e = new Emulator())
			{
				// The first line's value is rejected with a warning. Both lines stay in the list,
				// but the rejected one adds only an empty part before the space in the LAMP reply.
				e.Ui(() => e.Get<TextBox>("txt_Lamp").Text = "123456 1\r\n200 0");
				e.Click("btn_LampSet", false);
				Assert.Equal("PJLinkTEST4CNT (LAMP)", e.CloseMessageBox());
				Emulator.Until(() => e.Ui(() => e.Get<ListBox>("list_Lamp").Items.Count) == 2);
				using (Client c = new Client(e.Port))
				{
					Assert.Equal("%1LAMP= 200 0", c.Ask("%1LAMP ?"));
				}
				// 1 時間ごとの加算: 数値でない行はそのまま残し、ほかの行を加算する
				e.Ui(() => e.Get<TextBox>("txt_Lamp").Text = "x 1\r\n200 0");
				MethodInfo tick = typeof(Frm_Main).GetMethod("timer_lamptime_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
				// The tick runs on a worker task because its warning box blocks until the test
				// closes it.
				Task hour = Task.Run(() => tick.Invoke(e.Form, new object[] { null }));
				Assert.Equal("PJLinkTEST4CNT (LAMP)", e.CloseMessageBox());
				hour.Wait();
				// Only the numeric line gains one: 200 becomes 201.
				Assert.Equal("x 1\r\n201 0", e.Ui(() => e.Get<TextBox>("txt_Lamp").Text));
			}
		}

		[Fact]
		public void RandomTest_KeepsInputNumbersInRange()
		{
			using (Emulator e = new Emulator())
			{
				MethodInfo run = typeof(Frm_Main).GetMethod("runTest", BindingFlags.NonPublic | BindingFlags.Instance);
				e.Ui(() =>
				{
					// Runs the random step 1500 times on the UI thread. Every list_Inst entry must
					// keep a first digit of 1 to 6 and a second of 1 to 9 or A to Z.
					for (int i = 0; i < 1500; i++)
					{
						run.Invoke(e.Form, null);
						foreach (object item in e.Get<ListBox>("list_Inst").Items)
						{
							Assert.Matches("^No\\.[0-9]+\t[1-6][1-9A-Z]$", item.ToString());
						}
					}
				});
			}
		}

		[Fact]
		public void CommandCheck_ClassTable()
		{
			// Whether a command is allowed depends on the class it is sent with. Class 0 allows
			// nothing, and an unknown name is never allowed.
			Assert.True(Cls_Constant.CommandCheck("POWR", 1));
			Assert.False(Cls_Constant.CommandCheck("POWR", 2));
			Assert.False(Cls_Constant.CommandCheck("SNUM", 1));
			Assert.True(Cls_Constant.CommandCheck("SNUM", 2));
			Assert.True(Cls_Constant.CommandCheck("INPT", 2));
			Assert.False(Cls_Constant.CommandCheck("ABCD", 1));
			Assert.False(Cls_Constant.CommandCheck("POWR", 0));
		}

		[Fact]
		public void InputNumber_Conversions()
		{
			// The second part becomes a single digit or letter: 9 stays 9, and 12 becomes C.
			Assert.Equal("19", Cls_InputNumber.convGuiNum2InputNum(1, 9));
			Assert.Equal("3C", Cls_InputNumber.convGuiNum2InputNum(3, 12));
			// Parsing accepts lowercase letters (a gives 10), Z gives 35, and an unreadable number
			// gives 0 and 0.
			Cls_InputNumber.convInputNum2GuiNum("3a", out int p1, out int p2);
			Assert.Equal(new[] { 3, 10 }, new[] { p1, p2 });
			Cls_InputNumber.convInputNum2GuiNum("5Z", out p1, out p2);
			Assert.Equal(new[] { 5, 35 }, new[] { p1, p2 });
			Cls_InputNumber.convInputNum2GuiNum("?#", out p1, out p2);
			Assert.Equal(new[] { 0, 0 }, new[] { p1, p2 });
		}

		[Fact]
		public void XORByteArrays_UsesShorterLength()
		{
			Cls_Authority a = new Cls_Authority();
			// XORs the bytes of two hex strings. When one is shorter, only that many bytes are
			// used: ff^0f gives f0.
			Assert.Equal("f00f", a.XORByteArrays("ff00", "0f0f"));
			Assert.Equal("f0", a.XORByteArrays("ff00", "0f"));
		}
	}
}
