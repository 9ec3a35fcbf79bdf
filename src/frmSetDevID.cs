/*
 * Modal dialog that takes a developer ID of up to 100 characters and hands it back through
 * DEVELOPER_ID. OK and Cancel close it through their DialogResult values, also from Enter and
 * Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RakuBura
{
	/// <summary>
	/// デベロッパーＩＤ設定フォーム
	/// </summary>
	public class frmSetDevID : System.Windows.Forms.Form
	{
		#region コントロール類
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtDevID;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		#endregion

		public frmSetDevID()
		{
			InitializeComponent();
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
			this.txtDevID = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "デベロッパーＩＤ";
			// 
			// txtDevID
			// 
			this.txtDevID.Location = new System.Drawing.Point(128, 16);
			this.txtDevID.MaxLength = 100;
			this.txtDevID.Name = "txtDevID";
			this.txtDevID.Size = new System.Drawing.Size(272, 19);
			this.txtDevID.TabIndex = 1;
			this.txtDevID.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(216, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(312, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "キャンセル";
			// 
			// frmSetDevID
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(416, 88);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtDevID);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetDevID";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "デベロッパーＩＤを設定";
			this.ResumeLayout(false);

		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 入力されたデベロッパーＩＤ
		/// </summary>
		public string DEVELOPER_ID
		{
			// Holds whatever was typed even after Cancel, so callers check the DialogResult.
			get { return this.txtDevID.Text; }
		}
		#endregion
	}
}
