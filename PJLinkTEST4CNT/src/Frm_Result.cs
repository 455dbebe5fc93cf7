using System;
using System.Windows.Forms;

namespace PJLinkTEST4CNT
{
	/// <summary>
	/// PJLink TEST4CNT 統計結果表示フォームクラス
	/// </summary>
	public class Frm_Result : System.Windows.Forms.Form
	{
		/// <summary>
		/// ERR1・ERR2・ERR3・ERR4・ERRA 送信回数
		/// </summary>
		public int Err1cnt { get; set; }
		public int Err2cnt { get; set; }
		public int Err3cnt { get; set; }
		public int Err4cnt { get; set; }
		public int ErrAcnt { get; set; }

		/// <summary>
		/// ソケット異常回数
		/// </summary>
		public int Sockfailcnt { get; set; }

		/// <summary>
		/// 応答時間が2秒を超えた回数
		/// </summary>
		public int Response2cnt { get; set; }

		/// <summary>
		/// 応答時間[秒] 最小・平均・最大
		/// </summary>
		public double ResponseMin { get; set; }
		public double ResponseAve { get; set; }
		public double ResponseMax { get; set; }

		/// <summary>
		/// コンポーネントのコンテナ
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label lbl_result;
		private System.Windows.Forms.Button btn_ok;

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public Frm_Result()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// キー操作時の処理
		/// </summary>
		private void Frm_Result_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();	// 終了
			}
		}

		/// <summary>
		/// ロード時の処理
		/// </summary>
		private void Frm_Result_Load(object sender, System.EventArgs e)
		{
			lbl_result.Text = "ERR1 : " + Err1cnt + "\r\n"
				+ "ERR2 : " + Err2cnt + "\r\n"
				+ "ERR3 : " + Err3cnt + "\r\n"
				+ "ERR4 : " + Err4cnt + "\r\n"
				+ "ERRA : " + ErrAcnt + "\r\n"
				+ "Socket failure : " + Sockfailcnt + "\r\n"
				+ "Response over 2 sec : " + Response2cnt + "\r\n"
				+ "Response time min [sec] : " + ResponseMin + "\r\n"
				+ "Response time ave [sec] : " + ResponseAve + "\r\n"
				+ "Response time max [sec] : " + ResponseMax;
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
			this.lbl_result = new System.Windows.Forms.Label();
			this.btn_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbl_result
			// 
			this.lbl_result.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.lbl_result.Location = new System.Drawing.Point(16, 8);
			this.lbl_result.Name = "lbl_result";
			this.lbl_result.Size = new System.Drawing.Size(240, 160);
			this.lbl_result.TabIndex = 0;
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(84, 176);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(104, 24);
			this.btn_ok.TabIndex = 1;
			this.btn_ok.Text = "OK";
			// 
			// Frm_Result
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(272, 210);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.lbl_result);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "Frm_Result";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Statistics result";	// 統計結果
			this.Load += new System.EventHandler(this.Frm_Result_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_Result_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
