// 代役（スタブ）：Webブラウザー ActiveX コントロール（AxSHDocVw.AxWebBrowser）と
// SHDocVw の列挙型の代わりです。ページの描画は行いません。
// 移動履歴（戻る・進む）を持ち、表示中のアドレスを文字で示し、
// StatusTextChange / DocumentComplete の各イベントを発生させます。
// 文字のサイズ（OLECMDID_ZOOM）は表示中の文字の大きさを変えます。
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SHDocVw
{
	/// <summary>
	/// ExecWB のコマンドID（使用するもののみ）
	/// </summary>
	public enum OLECMDID
	{
		OLECMDID_ZOOM = 19
	}

	/// <summary>
	/// ExecWB の実行オプション（使用するもののみ）
	/// </summary>
	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_DODEFAULT = 0
	}
}

namespace AxSHDocVw
{
	public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);
	public delegate void DWebBrowserEvents2_NavigateErrorEventHandler(object sender, DWebBrowserEvents2_NavigateErrorEvent e);
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

	/// <summary>
	/// ステータス文字列変更イベント
	/// </summary>
	public class DWebBrowserEvents2_StatusTextChangeEvent
	{
		public string text;

		public DWebBrowserEvents2_StatusTextChangeEvent(string text)
		{
			this.text = text;
		}
	}

	/// <summary>
	/// ナビゲーションエラーイベント（ページを読み込まないため発生しません）
	/// </summary>
	public class DWebBrowserEvents2_NavigateErrorEvent
	{
	}

	/// <summary>
	/// ページ読み込み完了イベント
	/// </summary>
	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public object uRL;

		public DWebBrowserEvents2_DocumentCompleteEvent(object uRL)
		{
			this.uRL = uRL;
		}
	}

	/// <summary>
	/// Webブラウザーコントロールの代役
	/// </summary>
	public class AxWebBrowser : System.Windows.Forms.Control, ISupportInitialize
	{
		#region クラス変数
		// 文字のサイズ（最小・小・中・大・最大）[pt]
		private static readonly float[] m_fltTextSize = {7F, 9F, 12F, 16F, 20F};

		// 移動履歴
		private ArrayList m_aryHistory = new ArrayList();
		// 移動履歴中の現在位置
		private int m_intCurrent = -1;
		// アドレス表示
		private Label m_lblAddress;
		private ContainerControl m_ContainingControl = null;
		private AxHost.State m_OcxState = null;
		#endregion

		#region イベント
		public event DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
		public event DWebBrowserEvents2_NavigateErrorEventHandler NavigateError;
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
		#endregion

		#region コンストラクタ
		public AxWebBrowser()
		{
			this.m_lblAddress = new Label();
			this.m_lblAddress.Dock = DockStyle.Fill;
			this.m_lblAddress.BackColor = Color.White;
			this.m_lblAddress.Font = new Font(FontFamily.GenericSansSerif, m_fltTextSize[2]);
			this.Controls.Add(this.m_lblAddress);
		}
		#endregion

		#region プロパティ
		public ContainerControl ContainingControl
		{
			get { return this.m_ContainingControl; }
			set { this.m_ContainingControl = value; }
		}

		/// <summary>
		/// Only stored here, unlike AxHost, where setting OcxState applies saved state to the
		/// ActiveX control.
		/// </summary>
		public AxHost.State OcxState
		{
			get { return this.m_OcxState; }
			set { this.m_OcxState = value; }
		}

		/// <summary>
		/// 表示中のアドレス
		/// </summary>
		public string LocationURL
		{
			get { return this.m_intCurrent == -1 ? "" : (string)this.m_aryHistory[this.m_intCurrent]; }
		}

		/// <summary>
		/// 表示中のページ名（ページを読み込まないためアドレスと同じ）
		/// </summary>
		public string LocationName
		{
			get { return this.LocationURL; }
		}
		#endregion

		#region ISupportInitialize
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
		#endregion

		#region マネージドメソッド
		/// <summary>
		/// 指定のアドレスへ移動する（進む履歴は破棄する）
		/// </summary>
		public void Navigate(string strURL)
		{
			// Navigation here is synchronous: StatusTextChange and DocumentComplete fire before
			// Navigate returns, whereas the ActiveX browser loads the page and raises them later.
			if (this.m_intCurrent + 1 < this.m_aryHistory.Count)
			{
				this.m_aryHistory.RemoveRange(this.m_intCurrent + 1, this.m_aryHistory.Count - this.m_intCurrent - 1);
			}
			this.m_aryHistory.Add(strURL);
			this.m_intCurrent = this.m_aryHistory.Count - 1;
			this.showCurrent();
		}

		public void GoBack()
		{
			if (this.m_intCurrent <= 0)
			{
				throw new InvalidOperationException("戻る履歴がありません。");
			}
			this.m_intCurrent--;
			this.showCurrent();
		}

		public void GoForward()
		{
			if (this.m_intCurrent + 1 >= this.m_aryHistory.Count)
			{
				throw new InvalidOperationException("進む履歴がありません。");
			}
			this.m_intCurrent++;
			this.showCurrent();
		}

		public void Refresh2()
		{
			this.showCurrent();
		}

		/// <summary>
		/// コマンド実行（OLECMDID_ZOOM：pvaIn に文字のサイズ 0～4）
		/// </summary>
		public void ExecWB(SHDocVw.OLECMDID cmdID, SHDocVw.OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
			if (cmdID == SHDocVw.OLECMDID.OLECMDID_ZOOM)
			{
				this.m_lblAddress.Font = new Font(this.m_lblAddress.Font.FontFamily, m_fltTextSize[(int)pvaIn]);
			}
		}

		/// <summary>
		/// 現在位置のアドレスを表示して、イベントを発生させる
		/// </summary>
		private void showCurrent()
		{
			this.m_lblAddress.Text = this.LocationURL;
			if (this.StatusTextChange != null)
			{
				this.StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent(this.LocationURL));
			}
			if (this.DocumentComplete != null)
			{
				this.DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this.LocationURL));
			}
		}
		#endregion
	}
}
