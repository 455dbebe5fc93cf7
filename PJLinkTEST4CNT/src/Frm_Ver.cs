/*
 * Shows a small version box. The designer lays out a fixed name and a placeholder version, and the
 * Load handler replaces the placeholder with the executing assembly's version plus a fixed suffix.
 * The form closes through its OK button, whose DialogResult ends a modal show, or through Escape,
 * handled in KeyDown.
 */
using System;
using System.Windows.Forms;

namespace PJLinkTEST4CNT
{
	/// <summary>
	/// PJLink TEST4CNT Version情報表示フォームクラス
	/// </summary>
	public class Frm_Ver : System.Windows.Forms.Form
	{
		/// <summary>
		/// コンポーネントのコンテナ
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btn_ok;
		/// <summary>
		/// Its designer text is only a placeholder; Frm_Ver_Load overwrites it.
		/// </summary>
		private System.Windows.Forms.Label lbl_version;

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public Frm_Ver()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// キー操作時の処理
		/// </summary>
		private void Frm_Ver_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is true, so the form receives Escape even while the OK button has focus.
			if (e.KeyCode == Keys.Escape)
			{
				// Handled here because the designer sets AcceptButton but no CancelButton.
				this.Close();	// 終了
			}
		}

		/// <summary>
		/// ロード時の処理
		/// </summary>
		private void Frm_Ver_Load(object sender, System.EventArgs e)
		{
			// If Version is null, this reads "Version .231206". The fixed suffix is always
			// appended after the assembly version.
			lbl_version.Text = "Version "+System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString()+".231206";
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
			this.lbl_version = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btn_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "PJLinkTEST4CNT";
			// 
			// lbl_version
			// 
			this.lbl_version.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.lbl_version.Location = new System.Drawing.Point(11, 40);
			this.lbl_version.Name = "lbl_version";
			this.lbl_version.Size = new System.Drawing.Size(179, 15);
			this.lbl_version.TabIndex = 1;
			this.lbl_version.Text = "Version 2.xx";
			this.lbl_version.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.label3.Location = new System.Drawing.Point(16, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(169, 30);
			this.label3.TabIndex = 2;
			this.label3.Text = "Copyright(C) 2004-2023 LORVATO\r\nAll rights reserved";
			// 
			// btn_ok
			// 
			this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_ok.Location = new System.Drawing.Point(48, 120);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(104, 24);
			this.btn_ok.TabIndex = 3;
			this.btn_ok.Text = "OK";
			// 
			// Frm_Ver
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(202, 154);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbl_version);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "Frm_Ver";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Version";	// バージョン情報
			this.Load += new System.EventHandler(this.Frm_Ver_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frm_Ver_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
