/*
 * First-run dialog asking for a developer ID. Two buttons end it with DialogResult.OK: btnSetID,
 * which is also the Enter key's button, and the no-ID button, whose Click handler first sets
 * m_blToriaezu. Exit and Escape end it with Cancel. After OK, the caller tells the two choices
 * apart by TORIAEZU and reads the ID from DEVELOPER_ID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RakuBura
{
	/// <summary>
	/// 初回起動時の初期設定フォーム
	/// </summary>
	public class frmSetup : System.Windows.Forms.Form
	{
		#region コントロール類
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtDevID;
		private System.Windows.Forms.Button btnSetID;
		private System.Windows.Forms.Button btnToriaezu;
		private System.Windows.Forms.Button btnExit;
		private System.ComponentModel.Container components = null;
		#endregion

		#region クラスメンバ変数
		//とりあえずIDなしで使う場合は真
		private bool m_blToriaezu = false;
		#endregion

		public frmSetup()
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
			this.label2 = new System.Windows.Forms.Label();
			this.txtDevID = new System.Windows.Forms.TextBox();
			this.btnSetID = new System.Windows.Forms.Button();
			this.btnToriaezu = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(384, 40);
			this.label1.TabIndex = 0;
			this.label1.Text = "楽天ウェブサービスで商品を検索するには、デベロッパーＩＤが必要です。\nデベロッパーＩＤを入力してください。";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "デベロッパーＩＤ";
			// 
			// txtDevID
			// 
			this.txtDevID.Location = new System.Drawing.Point(128, 62);
			this.txtDevID.MaxLength = 100;
			this.txtDevID.Name = "txtDevID";
			this.txtDevID.Size = new System.Drawing.Size(272, 19);
			this.txtDevID.TabIndex = 2;
			this.txtDevID.Text = "";
			// 
			// btnSetID
			// 
			this.btnSetID.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSetID.Location = new System.Drawing.Point(16, 96);
			this.btnSetID.Name = "btnSetID";
			this.btnSetID.Size = new System.Drawing.Size(120, 24);
			this.btnSetID.TabIndex = 3;
			this.btnSetID.Text = "ＩＤを設定";
			// 
			// btnToriaezu
			// 
			this.btnToriaezu.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnToriaezu.Location = new System.Drawing.Point(144, 96);
			this.btnToriaezu.Name = "btnToriaezu";
			this.btnToriaezu.Size = new System.Drawing.Size(136, 24);
			this.btnToriaezu.TabIndex = 4;
			this.btnToriaezu.Text = "とりあえずＩＤなしで使う";
			this.btnToriaezu.Click += new System.EventHandler(this.btnToriaezu_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(288, 96);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(112, 24);
			this.btnExit.TabIndex = 5;
			this.btnExit.Text = "終了";
			// 
			// frmSetup
			// 
			this.AcceptButton = this.btnSetID;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(416, 136);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnToriaezu);
			this.Controls.Add(this.btnSetID);
			this.Controls.Add(this.txtDevID);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "初期設定";
			this.ResumeLayout(false);

		}
		#endregion

		#region イベント処理メソッド
		/// <summary>
		/// 「とりあえずＩＤなしで使う」クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnToriaezu_Click(object sender, System.EventArgs e)
		{
			// Runs before the button's DialogResult closes the form, so TORIAEZU is already true
			// when ShowDialog returns.
			this.m_blToriaezu = true;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// とりあえずＩＤなしで使うが選ばれたか
		/// </summary>
		public bool TORIAEZU
		{
			get { return this.m_blToriaezu; }
		}

		/// <summary>
		/// 入力されたデベロッパーＩＤ
		/// </summary>
		public string DEVELOPER_ID
		{
			get { return this.txtDevID.Text; }
		}
		#endregion
	}
}
