/*
 * Modal picker over past search conditions. Each time it becomes visible it refills its
 * owner-drawn list from the CSearchHistory given to the constructor, and the caller reads the
 * chosen CSearchSet from SelectedItem. OK and a double-click share one handler, which closes the
 * dialog with OK only if a row is selected; Cancel and Escape close it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RakuBura
{
	/// <summary>
	/// 検索条件ギャラリー（検索履歴から条件を選ぶフォーム）
	/// </summary>
	public class frmSearchHis : System.Windows.Forms.Form
	{
		#region コントロール類
		private System.Windows.Forms.ListBox lstHistory;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		#endregion

		#region クラスメンバ変数
		//検索履歴
		private CSearchHistory m_objSearchHistory = null;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="objSearchHistory">検索履歴</param>
		public frmSearchHis(CSearchHistory objSearchHistory)
		{
			InitializeComponent();

			this.m_objSearchHistory = objSearchHistory;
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
			this.lstHistory = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstHistory
			// 
			this.lstHistory.BackColor = System.Drawing.Color.Lavender;
			this.lstHistory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstHistory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstHistory.IntegralHeight = false;
			this.lstHistory.ItemHeight = 80;
			this.lstHistory.Location = new System.Drawing.Point(0, 0);
			this.lstHistory.Name = "lstHistory";
			this.lstHistory.Size = new System.Drawing.Size(296, 360);
			this.lstHistory.TabIndex = 0;
			this.lstHistory.DoubleClick += new System.EventHandler(this.btnOK_Click);
			this.lstHistory.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstHistory_DrawItem);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 360);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(296, 40);
			this.panel1.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(104, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(200, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "キャンセル";
			// 
			// frmSearchHis
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(296, 400);
			this.Controls.Add(this.lstHistory);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSearchHis";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "検索条件ギャラリー";
			this.VisibleChanged += new System.EventHandler(this.frmSearchHis_VisibleChanged);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region イベント処理メソッド
		/// <summary>
		/// 表示されるたびに検索履歴を読み直す（新しい順）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmSearchHis_VisibleChanged(object sender, System.EventArgs e)
		{
			// VisibleChanged also fires on hiding, and that case is skipped. Reloading on every
			// show lets a reused instance list conditions added since it was last shown.
			if(!this.Visible) return;

			this.lstHistory.BeginUpdate();
			this.lstHistory.Items.Clear();
			this.lstHistory.Items.AddRange(this.m_objSearchHistory.getAllHistory().ToArray());
			this.lstHistory.EndUpdate();
		}

		/// <summary>
		/// OK・ダブルクリックで選択中の条件を返す
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			//選択されていない場合は何もしない
			if(this.lstHistory.SelectedIndex == -1) return;

			// btnOK has no DialogResult of its own, so setting it here is what ends the modal
			// loop.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 検索履歴一覧のDrawItem
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstHistory_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if(e.Index == -1 || this.lstHistory.Items.Count == 0) return;

			if((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				e.Graphics.FillRectangle(new SolidBrush(Color.Yellow), e.Bounds);
			else
				e.DrawBackground();

			// Text is inset 2 pixels on each side, so an 80-pixel row leaves a 76-pixel-high area,
			// and the text wraps inside it.
			RectangleF re = new RectangleF(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
			// Every item is cast to CSearchSet, which holds as long as the list is filled only
			// from getAllHistory.
			e.Graphics.DrawString(CCommonFuncs.SearchSetText((CSearchSet)this.lstHistory.Items[e.Index]), e.Font,
				new SolidBrush(Color.Black), re);
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 選択された検索条件
		/// </summary>
		public CSearchSet SelectedItem
		{
			get { return (CSearchSet)this.lstHistory.SelectedItem; }
		}
		#endregion
	}
}
