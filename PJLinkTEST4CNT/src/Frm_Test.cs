/*
 * Lets the user edit five test settings held in public properties. The constructor stores the
 * caller's values, the Load handler turns each code into a checked radio button and the number
 * into text, and the OK handler writes the checked radios and the parsed number back. Callers
 * construct the form, show it, and read the properties afterwards; Cancel leaves them exactly as
 * passed in. The form never interprets the codes itself: the Cls_Constant values are the only link
 * between properties and radios, so both handlers must test the same constants.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PJLinkTEST4common;

namespace PJLinkTEST4CNT
{
	/// <summary>
	/// PJLink TEST4CNT テスト設定フォームクラス
	/// </summary>
	public class Frm_Test : System.Windows.Forms.Form
	{
		/// <summary>
		/// 認証
		/// </summary>
		public byte Authentication { get; set; }

		/// <summary>
		/// ハッシュアルゴリズム
		/// </summary>
		public byte HashAlgorithm { get; set; }

		/// <summary>
		/// エラー処理
		/// </summary>
		public byte ErrorHandling { get; set; }

		/// <summary>
		/// エラー形態変更
		/// </summary>
		public byte ChangeReplayError { get; set; }

		/// <summary>
		/// 時刻非保障時間
		/// </summary>
		public int Nonguaranteed { get; set; }

		/// <summary>
		/// コンポーネントのコンテナ
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each GroupBox holds one radio set, and automatic radio checking works per container, so
		/// the four groups are independent choices.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.RadioButton radio_Auth_on;
		private System.Windows.Forms.RadioButton radio_Errtrans_random;
		private System.Windows.Forms.RadioButton radio_Errtrans_off;
		private System.Windows.Forms.RadioButton radio_Errtrans_on;
		private System.Windows.Forms.RadioButton radio_Auth_random;
		private System.Windows.Forms.RadioButton radio_Auth_off;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Free text; only btn_ok_Click converts it, so any string can sit here until OK is
		/// pressed.
		/// </summary>
		private System.Windows.Forms.TextBox txt_nonguaranteed;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radio_Hash_sha256;
		private System.Windows.Forms.RadioButton radio_Hash_md5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton radio_Err_Ope2;
		private System.Windows.Forms.RadioButton radio_Err_Ope1;
		private System.Windows.Forms.RadioButton radio_Err_Ope4;
		private System.Windows.Forms.RadioButton radio_Err_Ope3;
		private System.Windows.Forms.RadioButton radio_Err_Ope7;
		private System.Windows.Forms.RadioButton radio_Err_Ope6;
		private System.Windows.Forms.RadioButton radio_Err_Ope5;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Frm_Test(byte Authentication, byte HashAlgorithm, byte ErrorHandling, byte ChangeReplayError, int Nonguaranteed)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// The Load handler runs only when the form is shown, so these values, not the designer
			// defaults, decide what is checked and typed at first display.
			this.Authentication = Authentication;	// 認証
			this.HashAlgorithm = HashAlgorithm;		// ハッシュアルゴリズム
			this.ErrorHandling = ErrorHandling;		// エラー処理
			this.ChangeReplayError = ChangeReplayError;	// エラー形態変更
			this.Nonguaranteed = Nonguaranteed;		// 時刻非保障時間
		}

		/// <summary>
		/// OKボタンのクリック処理
		/// </summary>
		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			// int.Parse runs before any property is set, so a non-numeric or out-of-range entry
			// leaves all five properties as they were.
			try
			{
				// int.Parse accepts surrounding whitespace and a leading sign, so " -5 " becomes
				// -5; an empty box raises FormatException and reaches the first catch.
				int work = int.Parse(txt_nonguaranteed.Text);

				// Codes must match the switch in Frm_Test_Load: 0 = ON, 1 = OFF, 2 = Random.
				if (radio_Auth_on.Checked) {
					this.Authentication = Cls_Constant.C_On;
				} else if (radio_Auth_off.Checked) {
					this.Authentication = Cls_Constant.C_Off;
				} else if (radio_Auth_random.Checked) {
					this.Authentication = Cls_Constant.C_Random;
				}
				
				// MD5 maps to 1 and SHA256 to 0, the reverse of their on-screen order. Keep this
				// in step with the load switch.
				if (radio_Hash_md5.Checked) {
					this.HashAlgorithm = Cls_Constant.C_Md5;
				} else if (radio_Hash_sha256.Checked) {
					this.HashAlgorithm = Cls_Constant.C_Sha256;
				}
				
				// Operation n is stored as n - 1, giving a range of 0 to 6.
				if (radio_Err_Ope1.Checked) {
					this.ErrorHandling = Cls_Constant.C_Err_Ope1;
					
				} else if (radio_Err_Ope2.Checked) {
					this.ErrorHandling = Cls_Constant.C_Err_Ope2;
				} else if (radio_Err_Ope3.Checked) {
					this.ErrorHandling = Cls_Constant.C_Err_Ope3;
				} else if (radio_Err_Ope4.Checked) {
					this.ErrorHandling = Cls_Constant.C_Err_Ope4;
				} else if (radio_Err_Ope5.Checked) {
					this.ErrorHandling = Cls_Constant.C_Err_Ope5;
				} else if (radio_Err_Ope6.Checked) {
					this.ErrorHandling = Cls_Constant.C_Err_Ope6;
				} else if (radio_Err_Ope7.Checked) {
					this.ErrorHandling = Cls_Constant.C_Err_Ope7;
				}
				
				// 0 = ON, 1 = OFF, 2 = Random, the same scheme as Authentication.
				if (radio_Errtrans_on.Checked) {
					this.ChangeReplayError = Cls_Constant.C_On;
				} else if (radio_Errtrans_off.Checked) {
					this.ChangeReplayError = Cls_Constant.C_Off;
				} else if (radio_Errtrans_random.Checked) {
					this.ChangeReplayError = Cls_Constant.C_Random;
				}
				
				// Assigned last, after every group has been read. Nothing between Parse and here
				// can throw, so the five properties change together or not at all.
				this.Nonguaranteed = work;
			}
			catch (FormatException)
			{
				// btn_ok carries DialogResult.OK. Resetting it to None keeps the dialog open so
				// the user can correct the entry.
				this.DialogResult = DialogResult.None;
				MessageBox.Show("Please input a numerical value.", "Input check", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (OverflowException)
			{
				// Raised for values outside the int range, for example "3000000000".
				this.DialogResult = DialogResult.None;
				MessageBox.Show("Input value is too big or too small.\nPlease input a proper value.", "Input check", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// ロード時の処理
		/// </summary>
		private void Frm_Test_Load(object sender, System.EventArgs e)
		{
			// 認証
			switch (this.Authentication)
			{
				// If a code has no case here, no radio in the group is checked. OK then matches no
				// branch and keeps the incoming value.
				case Cls_Constant.C_On:
					radio_Auth_on.Checked = true;
					break;
				case Cls_Constant.C_Off:
					radio_Auth_off.Checked = true;
					break;
				case Cls_Constant.C_Random:
					radio_Auth_random.Checked = true;
					break;
			}

			// ハッシュアルゴリズム
			switch (this.HashAlgorithm)
			{
				// This switch lists SHA256 first; case order has no effect, only the constant
				// values decide which radio is checked.
				case Cls_Constant.C_Sha256:
					radio_Hash_sha256.Checked = true;
					break;
				case Cls_Constant.C_Md5:
					radio_Hash_md5.Checked = true;
					break;
			}

			// エラー処理
			switch (this.ErrorHandling)
			{
				// Seven cases for seven radios. Adding an operation needs a new radio in
				// groupBox4, a case here and a branch in btn_ok_Click.
				case Cls_Constant.C_Err_Ope1:
					radio_Err_Ope1.Checked = true;
					break;
				case Cls_Constant.C_Err_Ope2:
					radio_Err_Ope2.Checked = true;
					break;
				case Cls_Constant.C_Err_Ope3:
					radio_Err_Ope3.Checked = true;
					break;
				case Cls_Constant.C_Err_Ope4:
					radio_Err_Ope4.Checked = true;
					break;
				case Cls_Constant.C_Err_Ope5:
					radio_Err_Ope5.Checked = true;
					break;
				case Cls_Constant.C_Err_Ope6:
					radio_Err_Ope6.Checked = true;
					break;
				case Cls_Constant.C_Err_Ope7:
					radio_Err_Ope7.Checked = true;
					break;
			}

			// エラー形態変更
			switch (this.ChangeReplayError)
			{
				case Cls_Constant.C_On:
					radio_Errtrans_on.Checked = true;
					break;
				case Cls_Constant.C_Off:
					radio_Errtrans_off.Checked = true;
					break;
				case Cls_Constant.C_Random:
					radio_Errtrans_random.Checked = true;
					break;
			}

			// This overwrites the designer default of "10" with the value passed to the
			// constructor.
			txt_nonguaranteed.Text = this.Nonguaranteed.ToString();	// 時刻非保障時間
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned in InitializeComponent, so it normally stays null and
			// only the base call releases the form's controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.btn_cancel = new System.Windows.Forms.Button();
			this.btn_ok = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radio_Errtrans_random = new System.Windows.Forms.RadioButton();
			this.radio_Errtrans_off = new System.Windows.Forms.RadioButton();
			this.radio_Errtrans_on = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radio_Auth_random = new System.Windows.Forms.RadioButton();
			this.radio_Auth_off = new System.Windows.Forms.RadioButton();
			this.radio_Auth_on = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.txt_nonguaranteed = new System.Windows.Forms.TextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radio_Hash_sha256 = new System.Windows.Forms.RadioButton();
			this.radio_Hash_md5 = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radio_Err_Ope4 = new System.Windows.Forms.RadioButton();
			this.radio_Err_Ope3 = new System.Windows.Forms.RadioButton();
			this.radio_Err_Ope7 = new System.Windows.Forms.RadioButton();
			this.radio_Err_Ope6 = new System.Windows.Forms.RadioButton();
			this.radio_Err_Ope5 = new System.Windows.Forms.RadioButton();
			this.radio_Err_Ope2 = new System.Windows.Forms.RadioButton();
			this.radio_Err_Ope1 = new System.Windows.Forms.RadioButton();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(205, 414);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(96, 24);
			this.btn_cancel.TabIndex = 7;
			this.btn_cancel.Text = "Cancel";
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(69, 414);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(96, 24);
			this.btn_ok.TabIndex = 6;
			this.btn_ok.Text = "OK";
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radio_Errtrans_random);
			this.groupBox2.Controls.Add(this.radio_Errtrans_off);
			this.groupBox2.Controls.Add(this.radio_Errtrans_on);
			this.groupBox2.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.groupBox2.Location = new System.Drawing.Point(8, 296);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 56);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Forced to send an error";
			// 
			// radio_Errtrans_random
			// 
			this.radio_Errtrans_random.Location = new System.Drawing.Point(144, 24);
			this.radio_Errtrans_random.Name = "radio_Errtrans_random";
			this.radio_Errtrans_random.Size = new System.Drawing.Size(65, 24);
			this.radio_Errtrans_random.TabIndex = 2;
			this.radio_Errtrans_random.Text = "Random";
			// 
			// radio_Errtrans_off
			// 
			this.radio_Errtrans_off.Location = new System.Drawing.Point(80, 24);
			this.radio_Errtrans_off.Name = "radio_Errtrans_off";
			this.radio_Errtrans_off.Size = new System.Drawing.Size(48, 24);
			this.radio_Errtrans_off.TabIndex = 1;
			this.radio_Errtrans_off.Text = "OFF";
			// 
			// radio_Errtrans_on
			// 
			this.radio_Errtrans_on.Location = new System.Drawing.Point(16, 24);
			this.radio_Errtrans_on.Name = "radio_Errtrans_on";
			this.radio_Errtrans_on.Size = new System.Drawing.Size(48, 24);
			this.radio_Errtrans_on.TabIndex = 0;
			this.radio_Errtrans_on.Text = "ON";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radio_Auth_random);
			this.groupBox1.Controls.Add(this.radio_Auth_off);
			this.groupBox1.Controls.Add(this.radio_Auth_on);
			this.groupBox1.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Authentication";
			// 
			// radio_Auth_random
			// 
			this.radio_Auth_random.Location = new System.Drawing.Point(144, 24);
			this.radio_Auth_random.Name = "radio_Auth_random";
			this.radio_Auth_random.Size = new System.Drawing.Size(65, 24);
			this.radio_Auth_random.TabIndex = 2;
			this.radio_Auth_random.Text = "Random";
			// 
			// radio_Auth_off
			// 
			this.radio_Auth_off.Location = new System.Drawing.Point(80, 24);
			this.radio_Auth_off.Name = "radio_Auth_off";
			this.radio_Auth_off.Size = new System.Drawing.Size(48, 24);
			this.radio_Auth_off.TabIndex = 1;
			this.radio_Auth_off.Text = "OFF";
			// 
			// radio_Auth_on
			// 
			this.radio_Auth_on.Location = new System.Drawing.Point(16, 24);
			this.radio_Auth_on.Name = "radio_Auth_on";
			this.radio_Auth_on.Size = new System.Drawing.Size(48, 24);
			this.radio_Auth_on.TabIndex = 0;
			this.radio_Auth_on.Text = "ON";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.label1.Location = new System.Drawing.Point(21, 374);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(196, 15);
			this.label1.TabIndex = 4;
			this.label1.Text = "Time non-guaranteed [after power ON]";
			// 
			// txt_nonguaranteed
			// 
			this.txt_nonguaranteed.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txt_nonguaranteed.Location = new System.Drawing.Point(245, 373);
			this.txt_nonguaranteed.Name = "txt_nonguaranteed";
			this.txt_nonguaranteed.Size = new System.Drawing.Size(80, 19);
			this.txt_nonguaranteed.TabIndex = 5;
			this.txt_nonguaranteed.Text = "10";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radio_Hash_sha256);
			this.groupBox3.Controls.Add(this.radio_Hash_md5);
			this.groupBox3.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.groupBox3.Location = new System.Drawing.Point(8, 72);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(360, 56);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Hash Algorithm";
			// 
			// radio_Hash_sha256
			// 
			this.radio_Hash_sha256.Location = new System.Drawing.Point(95, 24);
			this.radio_Hash_sha256.Name = "radio_Hash_sha256";
			this.radio_Hash_sha256.Size = new System.Drawing.Size(84, 24);
			this.radio_Hash_sha256.TabIndex = 1;
			this.radio_Hash_sha256.Text = "SHA256";
			// 
			// radio_Hash_md5
			// 
			this.radio_Hash_md5.Location = new System.Drawing.Point(16, 24);
			this.radio_Hash_md5.Name = "radio_Hash_md5";
			this.radio_Hash_md5.Size = new System.Drawing.Size(66, 24);
			this.radio_Hash_md5.TabIndex = 0;
			this.radio_Hash_md5.Text = "MD5";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.radio_Err_Ope4);
			this.groupBox4.Controls.Add(this.radio_Err_Ope3);
			this.groupBox4.Controls.Add(this.radio_Err_Ope7);
			this.groupBox4.Controls.Add(this.radio_Err_Ope6);
			this.groupBox4.Controls.Add(this.radio_Err_Ope5);
			this.groupBox4.Controls.Add(this.radio_Err_Ope2);
			this.groupBox4.Controls.Add(this.radio_Err_Ope1);
			this.groupBox4.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.groupBox4.Location = new System.Drawing.Point(8, 136);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(360, 152);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Error Handling";
			// 
			// radio_Err_Ope4
			// 
			this.radio_Err_Ope4.Location = new System.Drawing.Point(144, 54);
			this.radio_Err_Ope4.Name = "radio_Err_Ope4";
			this.radio_Err_Ope4.Size = new System.Drawing.Size(84, 24);
			this.radio_Err_Ope4.TabIndex = 3;
			this.radio_Err_Ope4.Text = "Operation 4";
			// 
			// radio_Err_Ope3
			// 
			this.radio_Err_Ope3.Location = new System.Drawing.Point(16, 54);
			this.radio_Err_Ope3.Name = "radio_Err_Ope3";
			this.radio_Err_Ope3.Size = new System.Drawing.Size(84, 24);
			this.radio_Err_Ope3.TabIndex = 2;
			this.radio_Err_Ope3.Text = "Operation 3";
			// 
			// radio_Err_Ope7
			// 
			this.radio_Err_Ope7.Location = new System.Drawing.Point(16, 114);
			this.radio_Err_Ope7.Name = "radio_Err_Ope7";
			this.radio_Err_Ope7.Size = new System.Drawing.Size(84, 24);
			this.radio_Err_Ope7.TabIndex = 6;
			this.radio_Err_Ope7.Text = "Operation 7";
			// 
			// radio_Err_Ope6
			// 
			this.radio_Err_Ope6.Location = new System.Drawing.Point(144, 84);
			this.radio_Err_Ope6.Name = "radio_Err_Ope6";
			this.radio_Err_Ope6.Size = new System.Drawing.Size(84, 24);
			this.radio_Err_Ope6.TabIndex = 5;
			this.radio_Err_Ope6.Text = "Operation 6";
			// 
			// radio_Err_Ope5
			// 
			this.radio_Err_Ope5.Location = new System.Drawing.Point(16, 84);
			this.radio_Err_Ope5.Name = "radio_Err_Ope5";
			this.radio_Err_Ope5.Size = new System.Drawing.Size(84, 24);
			this.radio_Err_Ope5.TabIndex = 4;
			this.radio_Err_Ope5.Text = "Operation 5";
			// 
			// radio_Err_Ope2
			// 
			this.radio_Err_Ope2.Location = new System.Drawing.Point(144, 24);
			this.radio_Err_Ope2.Name = "radio_Err_Ope2";
			this.radio_Err_Ope2.Size = new System.Drawing.Size(84, 24);
			this.radio_Err_Ope2.TabIndex = 1;
			this.radio_Err_Ope2.Text = "Operation 2";
			// 
			// radio_Err_Ope1
			// 
			this.radio_Err_Ope1.Location = new System.Drawing.Point(16, 24);
			this.radio_Err_Ope1.Name = "radio_Err_Ope1";
			this.radio_Err_Ope1.Size = new System.Drawing.Size(84, 24);
			this.radio_Err_Ope1.TabIndex = 0;
			this.radio_Err_Ope1.Text = "Operation 1";
			// 
			// Frm_Test
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(378, 451);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.txt_nonguaranteed);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Frm_Test";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Test set up";
			this.Load += new System.EventHandler(this.Frm_Test_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
