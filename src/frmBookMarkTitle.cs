/*
 * Modal dialog for a bookmark title: the constructor fills txtTitle and shows or hides Cancel, and
 * the caller reads TITLE after ShowDialog returns. OK is also the Enter key's button and closes
 * the dialog with DialogResult.OK. No CancelButton is set, so Escape does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RakuBura
{
	/// <summary>
	/// ブックマークのタイトル入力フォーム
	/// </summary>
	public class frmBookMarkTitle : System.Windows.Forms.Form
	{
		#region コントロール類
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strTitle">タイトルの初期値</param>
		/// <param name="blCancel">キャンセルを可能にする場合は真</param>
		public frmBookMarkTitle(string strTitle, bool blCancel)
		{
			InitializeComponent();

			this.txtTitle.Text = strTitle;
			//キャンセルは変更時のみ
			this.btnCancel.Visible = blCancel;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "タイトル";
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(80, 16);
			this.txtTitle.MaxLength = 500;
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(400, 19);
			this.txtTitle.TabIndex = 1;
			this.txtTitle.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(296, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(392, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "キャンセル";
			// 
			// frmBookMarkTitle
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(496, 88);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtTitle);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBookMarkTitle";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ブックマークのタイトル";
			this.ResumeLayout(false);

		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 入力されたタイトル
		/// </summary>
		public string TITLE
		{
			// Returns the box's text however the dialog closed, so callers check DialogResult
			// first.
			get { return this.txtTitle.Text; }
		}
		#endregion
	}
}
