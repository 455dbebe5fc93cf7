using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using PJLinkTEST4common;

namespace PJLinkTEST4CNT
{
	/// <summary>
	/// PJLink TEST4CNT ネットワーク設定フォームクラス
	/// </summary>
	public class Frm_Network : System.Windows.Forms.Form
	{
		/// <summary>
		/// ポート番号
		/// </summary>
		public int PortNo { get; set; }

		/// <summary>
		/// 暗証番号
		/// </summary>
		public string Password { get; set; }

		/// <summary>
		/// 認証（表示のみ）
		/// </summary>
		private byte Authentication;

		/// <summary>
		/// ローカルIPアドレス
		/// </summary>
		public string LocalIPAddress { get; set; }

		/// <summary>
		/// 通知先IPアドレス
		/// </summary>
		public string NotificationIPAddress { get; set; }

		/// <summary>
		/// コンポーネントのコンテナ
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lbl_auth;
		private System.Windows.Forms.TextBox txt_port;
		private System.Windows.Forms.TextBox txt_password;
		private System.Windows.Forms.ComboBox cmb_localip;
		private System.Windows.Forms.TextBox txt_notification;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Frm_Network(int PortNo, string Password, byte Authentication, string LocalIPAddress, string NotificationIPAddress)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.PortNo = PortNo;					// ポート番号
			this.Password = Password;				// 暗証番号
			this.Authentication = Authentication;	// 認証
			this.LocalIPAddress = LocalIPAddress;	// ローカルIPアドレス
			this.NotificationIPAddress = NotificationIPAddress;	// 通知先IPアドレス
		}

		/// <summary>
		/// OKボタンのクリック処理
		/// </summary>
		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			string msg = null;
			int work = 0;
			try
			{
				work = int.Parse(txt_port.Text);
				if (work < 1 || work > 65535) {
					msg = Cls_Constant.C_msg_NgPortNo;
				}
			}
			catch (FormatException)
			{
				msg = Cls_Constant.C_msg_NotNum;
			}
			catch (OverflowException)
			{
				msg = Cls_Constant.C_msg_NgPortNo;
			}
			if (msg == null) {
				if (txt_password.Text == "" || !IPAddress.TryParse(txt_notification.Text, out IPAddress ipa)) {
					msg = Cls_Constant.C_msg_NgValue;
				} else if (cmb_localip.SelectedIndex < 0) {
					msg = Cls_Constant.C_msg_LocalIpNon;
				}
			}
			if (msg != null) {
				// 入力値異常の場合はダイアログを閉じない（Mono では DialogResult.OK のボタンが警告後に閉じるため、OK は入力確認後に設定する）
				this.DialogResult = DialogResult.None;
				MessageBox.Show(msg, "Input check", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			this.PortNo = work;
			this.Password = txt_password.Text;
			this.LocalIPAddress = cmb_localip.Text;
			this.NotificationIPAddress = txt_notification.Text;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// ロード時の処理
		/// </summary>
		private void Frm_Network_Load(object sender, System.EventArgs e)
		{
			List<string> addrs = new List<string>();
			int index = -1;

			txt_port.Text = this.PortNo.ToString();
			txt_password.Text = this.Password;
			txt_notification.Text = this.NotificationIPAddress;
			// 有効なローカルアドレス一覧から現在値を選択
			Cls_LocalIPAddress.selectIPAddress(this.LocalIPAddress, ref addrs, ref index);
			cmb_localip.Items.AddRange(addrs.ToArray());
			cmb_localip.SelectedIndex = index;
			// 認証 0:ON 1:OFF 2:Random（パスワード使用有無の表示）
			lbl_auth.Text = "Authentication " + new string[] { "ON", "OFF", "Random" }[this.Authentication];
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lbl_auth = new System.Windows.Forms.Label();
			this.txt_port = new System.Windows.Forms.TextBox();
			this.txt_password = new System.Windows.Forms.TextBox();
			this.cmb_localip = new System.Windows.Forms.ComboBox();
			this.txt_notification = new System.Windows.Forms.TextBox();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			this.label1.Text = "Port number";
			// 
			// txt_port
			// 
			this.txt_port.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txt_port.Location = new System.Drawing.Point(152, 13);
			this.txt_port.Name = "txt_port";
			this.txt_port.Size = new System.Drawing.Size(80, 19);
			this.txt_port.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 46);
			this.label2.Name = "label2";
			this.label2.TabIndex = 2;
			this.label2.Text = "Password";
			// 
			// txt_password
			// 
			this.txt_password.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txt_password.Location = new System.Drawing.Point(152, 43);
			this.txt_password.Name = "txt_password";
			this.txt_password.Size = new System.Drawing.Size(200, 19);
			this.txt_password.TabIndex = 3;
			// 
			// lbl_auth
			// 
			this.lbl_auth.AutoSize = true;
			this.lbl_auth.Location = new System.Drawing.Point(152, 66);
			this.lbl_auth.Name = "lbl_auth";
			this.lbl_auth.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 94);
			this.label3.Name = "label3";
			this.label3.TabIndex = 5;
			this.label3.Text = "Local IP address";
			// 
			// cmb_localip
			// 
			this.cmb_localip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_localip.Location = new System.Drawing.Point(152, 91);
			this.cmb_localip.Name = "cmb_localip";
			this.cmb_localip.Size = new System.Drawing.Size(200, 20);
			this.cmb_localip.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 124);
			this.label4.Name = "label4";
			this.label4.TabIndex = 7;
			this.label4.Text = "Notification IP address";
			// 
			// txt_notification
			// 
			this.txt_notification.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txt_notification.Location = new System.Drawing.Point(152, 121);
			this.txt_notification.Name = "txt_notification";
			this.txt_notification.Size = new System.Drawing.Size(200, 19);
			this.txt_notification.TabIndex = 8;
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new System.Drawing.Point(64, 160);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(96, 24);
			this.btn_ok.TabIndex = 9;
			this.btn_ok.Text = "OK";
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(208, 160);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(96, 24);
			this.btn_cancel.TabIndex = 10;
			this.btn_cancel.Text = "Cancel";
			// 
			// Frm_Network
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btn_cancel;
			this.ClientSize = new System.Drawing.Size(368, 198);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.txt_notification);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cmb_localip);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbl_auth);
			this.Controls.Add(this.txt_password);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txt_port);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Frm_Network";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Network set up";
			this.Load += new System.EventHandler(this.Frm_Network_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
