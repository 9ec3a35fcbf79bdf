/*
 * Main window of a desktop shopping browser that searches a Rakuten product web service, shows the
 * hits as owner-drawn tiles, and hosts an embedded web browser for shop pages. A search runs from
 * the keyword panel through doSearch, which pages through the XML replies into a CItemList, fills
 * the tile list, and records the query in the search history and the recent-results memory. The
 * same tile list also shows the saved favourites, so m_dispMode decides whether filtering, sorting
 * and deletion act on search results or on favourites. Left-hand tab pages are swapped in and out
 * to match the main tab, and one shared context menu is rebuilt for whichever list was
 * right-clicked.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using System.Text;

namespace RakuBura
{
	/// <summary>
	/// Form state lives in fields; the favourites, bookmarks, search history, image buffer and
	/// recent-results stores come from getInstance factories in Initialize, and those fields stay
	/// null until it runs.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		#region コントロール類
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem miFile;
		private System.Windows.Forms.MenuItem miOpen;
		private System.Windows.Forms.MenuItem miSave;
		private System.Windows.Forms.MenuItem miClose;
		private System.Windows.Forms.Panel pnlController;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.TabControl tabCtrlMain;
		private System.Windows.Forms.TabPage tpBura;
		private System.Windows.Forms.TabPage tpRakuten;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtSiteURL;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Embedded ActiveX browser used for product, shop, shortcut and bookmark pages; its
		/// DocumentComplete handler copies the address and title into txtSiteURL and txtSiteTitle,
		/// which bookmarking reads.
		/// </summary>
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Button btnGoBack;
		private System.Windows.Forms.TextBox txtSiteTitle;
		private System.Windows.Forms.Button btnGoForward;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Button btnExternal;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ImageList imlstButton;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.TabControl tabCtrlLeft;
		private System.Windows.Forms.TabPage tpSearch;
		private System.Windows.Forms.TabPage tpFavorite;
		private System.Windows.Forms.TabPage tpSideRaku;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Button btnGoRakuten;
		private System.Windows.Forms.Button btnGoAuction;
		private System.Windows.Forms.Button btnGoGroupBuy;
		private System.Windows.Forms.Button btnGoPresent;
		private System.Windows.Forms.Button btnGoMarket;
		private System.Windows.Forms.Button btnGoRanking;
		private System.Windows.Forms.Button btnGoNewItem;
		private System.Windows.Forms.Button btnGoBookMark;
		private System.Windows.Forms.Button btnGoKakaku;
		private System.Windows.Forms.Button btnGoTopics;
		private System.Windows.Forms.Button btnGoBooks;
		private System.Windows.Forms.Button btnGoTravel;
		private System.Windows.Forms.Panel pnlBase;
		/// <summary>
		/// Multi-column owner-drawn list whose items are CItemInfo objects from a search or
		/// favourite entries, depending on m_dispMode; rows are painted by lstSyoHin_DrawItem.
		/// </summary>
		private System.Windows.Forms.ListBox lstSyoHin;
		private System.Windows.Forms.Panel pnlSyoSai;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox txtItemDesc;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblPrice;
		private System.Windows.Forms.Label lblSouRyo;
		private System.Windows.Forms.Label lblCard;
		private System.Windows.Forms.Label lblShopName;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label lblItemName;
		private System.Windows.Forms.Button btnGoItem;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox picImage;
		private System.Windows.Forms.Panel pnlFavorites;
		private System.Windows.Forms.ImageList imlstTab;
		private System.Windows.Forms.Button btnGoShop;
		private System.Windows.Forms.TextBox txtKeyword;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbSort;
		private System.Windows.Forms.TextBox txtJyoGaiWord;
		private System.Windows.Forms.TextBox txtMax;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtMin;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbAndOr;
		private System.Windows.Forms.CheckBox chkBound;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// A Button despite its prefix: it starts the web-service search and is enabled only while
		/// the developer ID is longer than ten characters.
		/// </summary>
		private System.Windows.Forms.Button cmbSearch;
		private System.Windows.Forms.Panel pnlBuraCon;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cmbGetItemNum;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnSaveResult;
		private System.Windows.Forms.Button btnLoadResult;
		private System.Windows.Forms.Button btnAddFavorite;
		/// <summary>
		/// Rows hold item names only; drawing and selection read the entry of m_Favorite at the
		/// same row index, so the two must keep the same length and order.
		/// </summary>
		private System.Windows.Forms.ListBox lstFavorite;
		private System.Windows.Forms.Button btnResSearch;
		private System.Windows.Forms.TextBox txtResKeyWord;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.RadioButton rdDefault;
		private System.Windows.Forms.RadioButton rdHigh;
		private System.Windows.Forms.RadioButton rdLow;
		private System.Windows.Forms.CheckBox chkKomi;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Button btnTextSize0;
		private System.Windows.Forms.Button btnTextSize1;
		private System.Windows.Forms.Button btnTextSize2;
		private System.Windows.Forms.Button btnTextSize3;
		private System.Windows.Forms.Button btnTextSize4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnFavoriteSpread;
		private System.Windows.Forms.RadioButton rdOld;
		private System.Windows.Forms.RadioButton rdNew;
		/// <summary>
		/// One context menu shared by four lists; ctxMenu_Popup clears and refills its entries for
		/// whichever list was clicked.
		/// </summary>
		private System.Windows.Forms.ContextMenu ctxMenu;
		private System.Windows.Forms.Button btnDelFavorite;
		private System.Windows.Forms.TabPage tpBookMark;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Button btnShowBookMark;
		private System.Windows.Forms.Button btnAddBookMark;
		private System.Windows.Forms.Button btnDelBookMark;
		/// <summary>
		/// Rows are CBookMarkItem objects, so SelectedItem is cast back for navigation, renaming
		/// and deletion.
		/// </summary>
		private System.Windows.Forms.ListBox lstBookMark;
		private System.Windows.Forms.Button btnDispHistory;
		private System.Windows.Forms.Button btnSetDevelopID;
		private System.Windows.Forms.Panel pnlSearchCtrl;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TabPage tpToday;
		/// <summary>
		/// Rows are key strings from the recent-results memory; m_ItemKeys and m_TodayFileDates
		/// hold the same keys and their dates at the same indexes.
		/// </summary>
		private System.Windows.Forms.ListBox lstToday;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Button btnDispToday;
		private System.Windows.Forms.Button btnModifyBookMark;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button btnSearchRaku;
		private Button btnGoOfficial;
		private Panel pnlShortCuts;
		private System.ComponentModel.IContainer components;

		#endregion

		#region マクロ定義
		/// <summary>
		/// Column width and row height of the result tiles, applied to lstSyoHin in Initialize.
		/// </summary>
		private const int m_cell_Width = 200;
		private const int m_cell_Height = 120;
		/// <summary>
		/// Also used by panel1_Resize as the width at or below which the address boxes are not
		/// resized.
		/// </summary>
		private const int m_FavPnl_Height = 100;
		/// <summary>
		/// Stored as int in m_dispMode: SEARCH_RESULT is 0 and FAVORITE is 1.
		/// </summary>
		private enum DispModeValues :int
		{
			SEARCH_RESULT,
			FAVORITE
		}
		#endregion

		#region クラスメンバ変数
		
		//２重起動禁止用Mutex
		private System.Threading.Mutex m_mutex;

		//フォームタイトルバーのベースとなる文字列
		private string m_strFormTitle;
		//商品リスト（検索結果）
		private CItemList m_objItemList = null;
		//商品画像URLバッファ
		private string[] m_strImages;
		//商品画像が無い商品用のダミービットマップ
		private System.Drawing.Bitmap m_BmpNoimg;
		//検索結果保存先（初期値）
		public string m_RESULT_FLD;
		//詳細表示中の商品情報
		private CItemInfo m_objItemInfo = null;
		//送料有り・無しの文字列配列
		private string[] m_strSouRyoText;
		// カード可・カード不可・カード判別不能の文字列配列
		private string[] m_strCardText;
		//移動中フラグ
		private bool m_blMove = false;
		//マウスクリックポイント
		private Point m_ptMove;
		//パラメーターカスタムクラス
		private CParams m_objParam;
		//Favoriteカスタムクラス
		private CFavorite m_objFavorite = null;
		//Favoriteデータ
		private System.Collections.ArrayList m_Favorite = null;
		//Favorite商品一覧で選択されているIndex
		private int m_intSelFavorite = -1;
		//ブックマーク
		private CBookMarks m_objBookMarks = null;
		//検索履歴
		private CSearchHistory m_objSearchHistory = null;
		//検索履歴入力フォーム
		private frmSearchHis m_SearchHisForm = null;
		//ImageBuffer
		private CImageBuffer m_ImageBuffer;
		//商品リスト表示モード
		private int m_dispMode = -1;
		//Today
		private CTodaySearch m_today;
		//キーのリスト
		private string[] m_ItemKeys;
		//ファイル更新日
		private System.DateTime[] m_TodayFileDates;
		#endregion

		#region メソッド

		/// <summary>
		/// The mutex is named after the form caption, which InitializeComponent sets, so it must be
		/// created after that call; with initialOwner false, ownership is only taken later by
		/// WaitOne in Form1_Load.
		/// </summary>
		public Form1()
		{
			InitializeComponent();

			//２重起動禁止用Mutexを生成
			this.m_mutex = new System.Threading.Mutex(false, this.Text);
		}

		/// <summary>
		/// The single-threaded apartment is required by the WinForms message loop and the hosted
		/// ActiveX browser.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		/// <summary>
		/// Disposing the designer container also disposes the two image lists that were created
		/// with it.
		/// </summary>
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
		/// <summary>
		/// Designer layout and event wiring. All shortcut, navigation, text-size and
		/// external-browser buttons share btnGoRakuten_Click, which tells them apart by sender, and
		/// both price boxes share txtMin_KeyPress. Shortcut button Tags start as lookup keys and
		/// are later overwritten with links by SetRakutenSideButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.miFile = new System.Windows.Forms.MenuItem();
			this.miOpen = new System.Windows.Forms.MenuItem();
			this.miSave = new System.Windows.Forms.MenuItem();
			this.miClose = new System.Windows.Forms.MenuItem();
			this.pnlController = new System.Windows.Forms.Panel();
			this.tabCtrlLeft = new System.Windows.Forms.TabControl();
			this.tpSearch = new System.Windows.Forms.TabPage();
			this.pnlSearchCtrl = new System.Windows.Forms.Panel();
			this.btnSearchRaku = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtMax = new System.Windows.Forms.TextBox();
			this.btnStop = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.txtMin = new System.Windows.Forms.TextBox();
			this.btnSetDevelopID = new System.Windows.Forms.Button();
			this.txtJyoGaiWord = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.cmbSearch = new System.Windows.Forms.Button();
			this.cmbSort = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.chkBound = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnDispHistory = new System.Windows.Forms.Button();
			this.txtKeyword = new System.Windows.Forms.TextBox();
			this.btnLoadResult = new System.Windows.Forms.Button();
			this.btnSaveResult = new System.Windows.Forms.Button();
			this.cmbAndOr = new System.Windows.Forms.ComboBox();
			this.cmbGetItemNum = new System.Windows.Forms.ComboBox();
			this.tpFavorite = new System.Windows.Forms.TabPage();
			this.pnlFavorites = new System.Windows.Forms.Panel();
			this.lstFavorite = new System.Windows.Forms.ListBox();
			this.ctxMenu = new System.Windows.Forms.ContextMenu();
			this.panel12 = new System.Windows.Forms.Panel();
			this.btnFavoriteSpread = new System.Windows.Forms.Button();
			this.tpSideRaku = new System.Windows.Forms.TabPage();
			this.pnlShortCuts = new System.Windows.Forms.Panel();
			this.btnGoOfficial = new System.Windows.Forms.Button();
			this.btnGoMarket = new System.Windows.Forms.Button();
			this.btnGoPresent = new System.Windows.Forms.Button();
			this.btnGoGroupBuy = new System.Windows.Forms.Button();
			this.btnGoAuction = new System.Windows.Forms.Button();
			this.btnGoRakuten = new System.Windows.Forms.Button();
			this.btnGoTravel = new System.Windows.Forms.Button();
			this.btnGoTopics = new System.Windows.Forms.Button();
			this.btnGoKakaku = new System.Windows.Forms.Button();
			this.btnGoBookMark = new System.Windows.Forms.Button();
			this.btnGoBooks = new System.Windows.Forms.Button();
			this.btnGoNewItem = new System.Windows.Forms.Button();
			this.btnGoRanking = new System.Windows.Forms.Button();
			this.tpToday = new System.Windows.Forms.TabPage();
			this.panel9 = new System.Windows.Forms.Panel();
			this.lstToday = new System.Windows.Forms.ListBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.btnDispToday = new System.Windows.Forms.Button();
			this.tpBookMark = new System.Windows.Forms.TabPage();
			this.lstBookMark = new System.Windows.Forms.ListBox();
			this.panel13 = new System.Windows.Forms.Panel();
			this.btnModifyBookMark = new System.Windows.Forms.Button();
			this.btnDelBookMark = new System.Windows.Forms.Button();
			this.btnShowBookMark = new System.Windows.Forms.Button();
			this.imlstTab = new System.Windows.Forms.ImageList(this.components);
			this.btnAddBookMark = new System.Windows.Forms.Button();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.tabCtrlMain = new System.Windows.Forms.TabControl();
			this.tpBura = new System.Windows.Forms.TabPage();
			this.pnlBase = new System.Windows.Forms.Panel();
			this.lstSyoHin = new System.Windows.Forms.ListBox();
			this.pnlSyoSai = new System.Windows.Forms.Panel();
			this.btnAddFavorite = new System.Windows.Forms.Button();
			this.txtItemDesc = new System.Windows.Forms.TextBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnGoShop = new System.Windows.Forms.Button();
			this.lblShopName = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.lblCard = new System.Windows.Forms.Label();
			this.lblSouRyo = new System.Windows.Forms.Label();
			this.lblPrice = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblItemName = new System.Windows.Forms.Label();
			this.btnGoItem = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.picImage = new System.Windows.Forms.PictureBox();
			this.pnlBuraCon = new System.Windows.Forms.Panel();
			this.btnDelFavorite = new System.Windows.Forms.Button();
			this.chkKomi = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdNew = new System.Windows.Forms.RadioButton();
			this.rdOld = new System.Windows.Forms.RadioButton();
			this.rdHigh = new System.Windows.Forms.RadioButton();
			this.rdLow = new System.Windows.Forms.RadioButton();
			this.rdDefault = new System.Windows.Forms.RadioButton();
			this.txtResKeyWord = new System.Windows.Forms.TextBox();
			this.btnResSearch = new System.Windows.Forms.Button();
			this.tpRakuten = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
			this.panel6 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnTextSize2 = new System.Windows.Forms.Button();
			this.btnTextSize0 = new System.Windows.Forms.Button();
			this.btnTextSize1 = new System.Windows.Forms.Button();
			this.btnTextSize4 = new System.Windows.Forms.Button();
			this.btnTextSize3 = new System.Windows.Forms.Button();
			this.btnExternal = new System.Windows.Forms.Button();
			this.btnGoBack = new System.Windows.Forms.Button();
			this.imlstButton = new System.Windows.Forms.ImageList(this.components);
			this.btnGoForward = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtSiteURL = new System.Windows.Forms.TextBox();
			this.txtSiteTitle = new System.Windows.Forms.TextBox();
			this.pnlController.SuspendLayout();
			this.tabCtrlLeft.SuspendLayout();
			this.tpSearch.SuspendLayout();
			this.pnlSearchCtrl.SuspendLayout();
			this.tpFavorite.SuspendLayout();
			this.pnlFavorites.SuspendLayout();
			this.panel12.SuspendLayout();
			this.tpSideRaku.SuspendLayout();
			this.pnlShortCuts.SuspendLayout();
			this.tpToday.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel8.SuspendLayout();
			this.tpBookMark.SuspendLayout();
			this.panel13.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.tabCtrlMain.SuspendLayout();
			this.tpBura.SuspendLayout();
			this.pnlBase.SuspendLayout();
			this.pnlSyoSai.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.pnlBuraCon.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tpRakuten.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
			this.panel6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 619);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(904, 22);
			this.statusBar1.TabIndex = 0;
			this.statusBar1.Text = "statusBar1";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.miFile});
			// 
			// miFile
			// 
			this.miFile.Index = 0;
			this.miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miOpen,
																				   this.miSave,
																				   this.miClose});
			this.miFile.Text = "ファイル(&F)";
			// 
			// miOpen
			// 
			this.miOpen.Index = 0;
			this.miOpen.Text = "検索結果を開く(&O)...";
			this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
			// 
			// miSave
			// 
			this.miSave.Index = 1;
			this.miSave.Text = "検索結果を保存(&S)...";
			this.miSave.Click += new System.EventHandler(this.miSave_Click);
			// 
			// miClose
			// 
			this.miClose.Index = 2;
			this.miClose.Text = "終了(&X)";
			this.miClose.Click += new System.EventHandler(this.miClose_Click);
			// 
			// pnlController
			// 
			this.pnlController.BackColor = System.Drawing.Color.Linen;
			this.pnlController.Controls.Add(this.tabCtrlLeft);
			this.pnlController.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlController.Location = new System.Drawing.Point(0, 0);
			this.pnlController.Name = "pnlController";
			this.pnlController.Size = new System.Drawing.Size(224, 619);
			this.pnlController.TabIndex = 2;
			// 
			// tabCtrlLeft
			// 
			this.tabCtrlLeft.Controls.Add(this.tpSearch);
			this.tabCtrlLeft.Controls.Add(this.tpFavorite);
			this.tabCtrlLeft.Controls.Add(this.tpSideRaku);
			this.tabCtrlLeft.Controls.Add(this.tpToday);
			this.tabCtrlLeft.Controls.Add(this.tpBookMark);
			this.tabCtrlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabCtrlLeft.ImageList = this.imlstTab;
			this.tabCtrlLeft.Location = new System.Drawing.Point(0, 0);
			this.tabCtrlLeft.Multiline = true;
			this.tabCtrlLeft.Name = "tabCtrlLeft";
			this.tabCtrlLeft.SelectedIndex = 0;
			this.tabCtrlLeft.Size = new System.Drawing.Size(224, 619);
			this.tabCtrlLeft.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabCtrlLeft.TabIndex = 0;
			// 
			// tpSearch
			// 
			this.tpSearch.BackColor = System.Drawing.Color.Honeydew;
			this.tpSearch.Controls.Add(this.pnlSearchCtrl);
			this.tpSearch.ImageIndex = 0;
			this.tpSearch.Location = new System.Drawing.Point(4, 61);
			this.tpSearch.Name = "tpSearch";
			this.tpSearch.Size = new System.Drawing.Size(216, 554);
			this.tpSearch.TabIndex = 0;
			this.tpSearch.Text = "検索";
			// 
			// pnlSearchCtrl
			// 
			this.pnlSearchCtrl.AutoScroll = true;
			this.pnlSearchCtrl.Controls.Add(this.btnSearchRaku);
			this.pnlSearchCtrl.Controls.Add(this.label10);
			this.pnlSearchCtrl.Controls.Add(this.label8);
			this.pnlSearchCtrl.Controls.Add(this.label2);
			this.pnlSearchCtrl.Controls.Add(this.label4);
			this.pnlSearchCtrl.Controls.Add(this.txtMax);
			this.pnlSearchCtrl.Controls.Add(this.btnStop);
			this.pnlSearchCtrl.Controls.Add(this.label3);
			this.pnlSearchCtrl.Controls.Add(this.txtMin);
			this.pnlSearchCtrl.Controls.Add(this.btnSetDevelopID);
			this.pnlSearchCtrl.Controls.Add(this.txtJyoGaiWord);
			this.pnlSearchCtrl.Controls.Add(this.button1);
			this.pnlSearchCtrl.Controls.Add(this.cmbSearch);
			this.pnlSearchCtrl.Controls.Add(this.cmbSort);
			this.pnlSearchCtrl.Controls.Add(this.label5);
			this.pnlSearchCtrl.Controls.Add(this.chkBound);
			this.pnlSearchCtrl.Controls.Add(this.label1);
			this.pnlSearchCtrl.Controls.Add(this.btnDispHistory);
			this.pnlSearchCtrl.Controls.Add(this.txtKeyword);
			this.pnlSearchCtrl.Controls.Add(this.btnLoadResult);
			this.pnlSearchCtrl.Controls.Add(this.btnSaveResult);
			this.pnlSearchCtrl.Controls.Add(this.cmbAndOr);
			this.pnlSearchCtrl.Controls.Add(this.cmbGetItemNum);
			this.pnlSearchCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSearchCtrl.Location = new System.Drawing.Point(0, 0);
			this.pnlSearchCtrl.Name = "pnlSearchCtrl";
			this.pnlSearchCtrl.Size = new System.Drawing.Size(216, 554);
			this.pnlSearchCtrl.TabIndex = 35;
			// 
			// btnSearchRaku
			// 
			this.btnSearchRaku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnSearchRaku.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSearchRaku.Location = new System.Drawing.Point(8, 376);
			this.btnSearchRaku.Name = "btnSearchRaku";
			this.btnSearchRaku.Size = new System.Drawing.Size(184, 24);
			this.btnSearchRaku.TabIndex = 36;
			this.btnSearchRaku.Text = "■ 楽天市場で検索！";
			this.btnSearchRaku.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSearchRaku.Click += new System.EventHandler(this.btnSearchRaku_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.Color.Brown;
			this.label10.Location = new System.Drawing.Point(8, 296);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(196, 15);
			this.label10.TabIndex = 35;
			this.label10.Text = "※↓［検索］ボタンを押すと検索開始！";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 267);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 15);
			this.label8.TabIndex = 27;
			this.label8.Text = "商品数：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 15);
			this.label2.TabIndex = 3;
			this.label2.Text = "除外ワード：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 168);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 15);
			this.label4.TabIndex = 22;
			this.label4.Text = "価格帯：";
			// 
			// txtMax
			// 
			this.txtMax.Location = new System.Drawing.Point(120, 184);
			this.txtMax.MaxLength = 20;
			this.txtMax.Name = "txtMax";
			this.txtMax.Size = new System.Drawing.Size(72, 19);
			this.txtMax.TabIndex = 21;
			this.txtMax.Text = "";
			this.txtMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMin_KeyPress);
			// 
			// btnStop
			// 
			this.btnStop.BackColor = System.Drawing.Color.HotPink;
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(8, 528);
			this.btnStop.Name = "btnStop";
			this.btnStop.TabIndex = 29;
			this.btnStop.Text = "中止！";
			this.btnStop.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(88, 186);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(17, 15);
			this.label3.TabIndex = 20;
			this.label3.Text = "～";
			// 
			// txtMin
			// 
			this.txtMin.Location = new System.Drawing.Point(8, 184);
			this.txtMin.MaxLength = 20;
			this.txtMin.Name = "txtMin";
			this.txtMin.Size = new System.Drawing.Size(72, 19);
			this.txtMin.TabIndex = 19;
			this.txtMin.Text = "";
			this.txtMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMin_KeyPress);
			// 
			// btnSetDevelopID
			// 
			this.btnSetDevelopID.BackColor = System.Drawing.SystemColors.Control;
			this.btnSetDevelopID.Location = new System.Drawing.Point(8, 480);
			this.btnSetDevelopID.Name = "btnSetDevelopID";
			this.btnSetDevelopID.Size = new System.Drawing.Size(184, 32);
			this.btnSetDevelopID.TabIndex = 34;
			this.btnSetDevelopID.Text = "■ 楽天ウェブサービスのデベロッパーＩＤを設定";
			this.btnSetDevelopID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSetDevelopID.Click += new System.EventHandler(this.btnSetDevelopID_Click);
			// 
			// txtJyoGaiWord
			// 
			this.txtJyoGaiWord.Location = new System.Drawing.Point(8, 136);
			this.txtJyoGaiWord.MaxLength = 100;
			this.txtJyoGaiWord.Name = "txtJyoGaiWord";
			this.txtJyoGaiWord.Size = new System.Drawing.Size(184, 19);
			this.txtJyoGaiWord.TabIndex = 5;
			this.txtJyoGaiWord.Text = "";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(112, 528);
			this.button1.Name = "button1";
			this.button1.TabIndex = 32;
			this.button1.Text = "button1";
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// cmbSearch
			// 
			this.cmbSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.cmbSearch.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmbSearch.Location = new System.Drawing.Point(8, 312);
			this.cmbSearch.Name = "cmbSearch";
			this.cmbSearch.Size = new System.Drawing.Size(184, 24);
			this.cmbSearch.TabIndex = 26;
			this.cmbSearch.Text = "■ 検索！";
			this.cmbSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmbSearch.Click += new System.EventHandler(this.cmbSearch_Click);
			// 
			// cmbSort
			// 
			this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSort.Location = new System.Drawing.Point(8, 232);
			this.cmbSort.Name = "cmbSort";
			this.cmbSort.Size = new System.Drawing.Size(184, 20);
			this.cmbSort.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 216);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(46, 15);
			this.label5.TabIndex = 25;
			this.label5.Text = "並び順：";
			// 
			// chkBound
			// 
			this.chkBound.Checked = true;
			this.chkBound.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBound.Location = new System.Drawing.Point(8, 88);
			this.chkBound.Name = "chkBound";
			this.chkBound.Size = new System.Drawing.Size(152, 24);
			this.chkBound.TabIndex = 24;
			this.chkBound.Text = "対象を狭くする";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "キーワード：";
			// 
			// btnDispHistory
			// 
			this.btnDispHistory.BackColor = System.Drawing.SystemColors.Control;
			this.btnDispHistory.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnDispHistory.Location = new System.Drawing.Point(8, 344);
			this.btnDispHistory.Name = "btnDispHistory";
			this.btnDispHistory.Size = new System.Drawing.Size(184, 24);
			this.btnDispHistory.TabIndex = 33;
			this.btnDispHistory.Text = "■ 検索条件ギャラリー...";
			this.btnDispHistory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDispHistory.Click += new System.EventHandler(this.btnDispHistory_Click);
			// 
			// txtKeyword
			// 
			this.txtKeyword.Location = new System.Drawing.Point(8, 32);
			this.txtKeyword.MaxLength = 100;
			this.txtKeyword.Name = "txtKeyword";
			this.txtKeyword.Size = new System.Drawing.Size(184, 19);
			this.txtKeyword.TabIndex = 1;
			this.txtKeyword.Text = "";
			this.txtKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
			// 
			// btnLoadResult
			// 
			this.btnLoadResult.BackColor = System.Drawing.SystemColors.Control;
			this.btnLoadResult.Location = new System.Drawing.Point(8, 448);
			this.btnLoadResult.Name = "btnLoadResult";
			this.btnLoadResult.Size = new System.Drawing.Size(184, 23);
			this.btnLoadResult.TabIndex = 31;
			this.btnLoadResult.Text = "■ 保存した検索結果の読み込み";
			this.btnLoadResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnLoadResult.Click += new System.EventHandler(this.btnLoadResult_Click);
			// 
			// btnSaveResult
			// 
			this.btnSaveResult.BackColor = System.Drawing.SystemColors.Control;
			this.btnSaveResult.Location = new System.Drawing.Point(8, 416);
			this.btnSaveResult.Name = "btnSaveResult";
			this.btnSaveResult.Size = new System.Drawing.Size(184, 23);
			this.btnSaveResult.TabIndex = 30;
			this.btnSaveResult.Text = "■ 検索結果の保存";
			this.btnSaveResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSaveResult.Click += new System.EventHandler(this.btnSaveResult_Click);
			// 
			// cmbAndOr
			// 
			this.cmbAndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAndOr.Location = new System.Drawing.Point(8, 64);
			this.cmbAndOr.Name = "cmbAndOr";
			this.cmbAndOr.Size = new System.Drawing.Size(136, 20);
			this.cmbAndOr.TabIndex = 23;
			// 
			// cmbGetItemNum
			// 
			this.cmbGetItemNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGetItemNum.Items.AddRange(new object[] {
															   "10",
															   "30",
															   "50",
															   "100",
															   "300"});
			this.cmbGetItemNum.Location = new System.Drawing.Point(56, 264);
			this.cmbGetItemNum.Name = "cmbGetItemNum";
			this.cmbGetItemNum.Size = new System.Drawing.Size(136, 20);
			this.cmbGetItemNum.TabIndex = 28;
			// 
			// tpFavorite
			// 
			this.tpFavorite.BackColor = System.Drawing.Color.MintCream;
			this.tpFavorite.Controls.Add(this.pnlFavorites);
			this.tpFavorite.Controls.Add(this.panel12);
			this.tpFavorite.ImageIndex = 1;
			this.tpFavorite.Location = new System.Drawing.Point(4, 61);
			this.tpFavorite.Name = "tpFavorite";
			this.tpFavorite.Size = new System.Drawing.Size(216, 554);
			this.tpFavorite.TabIndex = 1;
			this.tpFavorite.Text = "気になる商品";
			// 
			// pnlFavorites
			// 
			this.pnlFavorites.AutoScroll = true;
			this.pnlFavorites.Controls.Add(this.lstFavorite);
			this.pnlFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFavorites.Location = new System.Drawing.Point(0, 32);
			this.pnlFavorites.Name = "pnlFavorites";
			this.pnlFavorites.Size = new System.Drawing.Size(216, 522);
			this.pnlFavorites.TabIndex = 1;
			// 
			// lstFavorite
			// 
			this.lstFavorite.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstFavorite.ContextMenu = this.ctxMenu;
			this.lstFavorite.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstFavorite.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstFavorite.ItemHeight = 56;
			this.lstFavorite.Location = new System.Drawing.Point(0, 0);
			this.lstFavorite.Name = "lstFavorite";
			this.lstFavorite.Size = new System.Drawing.Size(216, 522);
			this.lstFavorite.TabIndex = 0;
			this.lstFavorite.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstFavorite_MouseDown);
			this.lstFavorite.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstFavorite_DrawItem);
			this.lstFavorite.SelectedIndexChanged += new System.EventHandler(this.lstFavorite_SelectedIndexChanged);
			// 
			// ctxMenu
			// 
			this.ctxMenu.Popup += new System.EventHandler(this.ctxMenu_Popup);
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.SystemColors.Control;
			this.panel12.Controls.Add(this.btnFavoriteSpread);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel12.Location = new System.Drawing.Point(0, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(216, 32);
			this.panel12.TabIndex = 0;
			// 
			// btnFavoriteSpread
			// 
			this.btnFavoriteSpread.BackColor = System.Drawing.Color.SeaShell;
			this.btnFavoriteSpread.Location = new System.Drawing.Point(16, 5);
			this.btnFavoriteSpread.Name = "btnFavoriteSpread";
			this.btnFavoriteSpread.Size = new System.Drawing.Size(184, 23);
			this.btnFavoriteSpread.TabIndex = 0;
			this.btnFavoriteSpread.Text = "気になる商品の展開 →";
			this.btnFavoriteSpread.Click += new System.EventHandler(this.btnFavoriteSpread_Click);
			// 
			// tpSideRaku
			// 
			this.tpSideRaku.AutoScroll = true;
			this.tpSideRaku.BackColor = System.Drawing.Color.AliceBlue;
			this.tpSideRaku.Controls.Add(this.pnlShortCuts);
			this.tpSideRaku.ImageIndex = 2;
			this.tpSideRaku.Location = new System.Drawing.Point(4, 61);
			this.tpSideRaku.Name = "tpSideRaku";
			this.tpSideRaku.Size = new System.Drawing.Size(216, 554);
			this.tpSideRaku.TabIndex = 2;
			this.tpSideRaku.Text = "ショートカット";
			// 
			// pnlShortCuts
			// 
			this.pnlShortCuts.AutoScroll = true;
			this.pnlShortCuts.Controls.Add(this.btnGoOfficial);
			this.pnlShortCuts.Controls.Add(this.btnGoMarket);
			this.pnlShortCuts.Controls.Add(this.btnGoPresent);
			this.pnlShortCuts.Controls.Add(this.btnGoGroupBuy);
			this.pnlShortCuts.Controls.Add(this.btnGoAuction);
			this.pnlShortCuts.Controls.Add(this.btnGoRakuten);
			this.pnlShortCuts.Controls.Add(this.btnGoTravel);
			this.pnlShortCuts.Controls.Add(this.btnGoTopics);
			this.pnlShortCuts.Controls.Add(this.btnGoKakaku);
			this.pnlShortCuts.Controls.Add(this.btnGoBookMark);
			this.pnlShortCuts.Controls.Add(this.btnGoBooks);
			this.pnlShortCuts.Controls.Add(this.btnGoNewItem);
			this.pnlShortCuts.Controls.Add(this.btnGoRanking);
			this.pnlShortCuts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlShortCuts.Location = new System.Drawing.Point(0, 0);
			this.pnlShortCuts.Name = "pnlShortCuts";
			this.pnlShortCuts.Size = new System.Drawing.Size(216, 554);
			this.pnlShortCuts.TabIndex = 12;
			// 
			// btnGoOfficial
			// 
			this.btnGoOfficial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.btnGoOfficial.ForeColor = System.Drawing.Color.Purple;
			this.btnGoOfficial.Location = new System.Drawing.Point(16, 520);
			this.btnGoOfficial.Name = "btnGoOfficial";
			this.btnGoOfficial.Size = new System.Drawing.Size(160, 32);
			this.btnGoOfficial.TabIndex = 12;
			this.btnGoOfficial.Tag = "TOPICS";
			this.btnGoOfficial.Text = "● 本ソフトの公式サイト ●";
			this.btnGoOfficial.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoMarket
			// 
			this.btnGoMarket.BackColor = System.Drawing.Color.Aquamarine;
			this.btnGoMarket.Location = new System.Drawing.Point(16, 168);
			this.btnGoMarket.Name = "btnGoMarket";
			this.btnGoMarket.Size = new System.Drawing.Size(160, 32);
			this.btnGoMarket.TabIndex = 4;
			this.btnGoMarket.Tag = "MARKET";
			this.btnGoMarket.Text = "　　【楽天専門市場】";
			this.btnGoMarket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGoMarket.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoPresent
			// 
			this.btnGoPresent.BackColor = System.Drawing.Color.Aquamarine;
			this.btnGoPresent.Location = new System.Drawing.Point(16, 128);
			this.btnGoPresent.Name = "btnGoPresent";
			this.btnGoPresent.Size = new System.Drawing.Size(160, 32);
			this.btnGoPresent.TabIndex = 3;
			this.btnGoPresent.Tag = "PRESENT";
			this.btnGoPresent.Text = "　　【楽天懸賞市場】";
			this.btnGoPresent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGoPresent.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoGroupBuy
			// 
			this.btnGoGroupBuy.BackColor = System.Drawing.Color.Aquamarine;
			this.btnGoGroupBuy.Location = new System.Drawing.Point(16, 88);
			this.btnGoGroupBuy.Name = "btnGoGroupBuy";
			this.btnGoGroupBuy.Size = new System.Drawing.Size(160, 32);
			this.btnGoGroupBuy.TabIndex = 2;
			this.btnGoGroupBuy.Tag = "GROUPBUY";
			this.btnGoGroupBuy.Text = "　　【楽天共同購入】";
			this.btnGoGroupBuy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGoGroupBuy.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoAuction
			// 
			this.btnGoAuction.BackColor = System.Drawing.Color.Aquamarine;
			this.btnGoAuction.Location = new System.Drawing.Point(16, 48);
			this.btnGoAuction.Name = "btnGoAuction";
			this.btnGoAuction.Size = new System.Drawing.Size(160, 32);
			this.btnGoAuction.TabIndex = 1;
			this.btnGoAuction.Tag = "AUCTION";
			this.btnGoAuction.Text = "　　【楽天オークション】";
			this.btnGoAuction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGoAuction.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoRakuten
			// 
			this.btnGoRakuten.BackColor = System.Drawing.Color.Aquamarine;
			this.btnGoRakuten.Location = new System.Drawing.Point(16, 8);
			this.btnGoRakuten.Name = "btnGoRakuten";
			this.btnGoRakuten.Size = new System.Drawing.Size(160, 32);
			this.btnGoRakuten.TabIndex = 0;
			this.btnGoRakuten.Tag = "RAKUTEN";
			this.btnGoRakuten.Text = "　　【楽天市場トップ】";
			this.btnGoRakuten.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGoRakuten.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoTravel
			// 
			this.btnGoTravel.BackColor = System.Drawing.Color.Green;
			this.btnGoTravel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnGoTravel.ForeColor = System.Drawing.Color.White;
			this.btnGoTravel.Location = new System.Drawing.Point(16, 464);
			this.btnGoTravel.Name = "btnGoTravel";
			this.btnGoTravel.Size = new System.Drawing.Size(160, 40);
			this.btnGoTravel.TabIndex = 11;
			this.btnGoTravel.Tag = "TRAVEL";
			this.btnGoTravel.Text = "【楽天トラベル（航空券、宿泊予約など）】";
			this.btnGoTravel.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoTopics
			// 
			this.btnGoTopics.BackColor = System.Drawing.Color.Aquamarine;
			this.btnGoTopics.Location = new System.Drawing.Point(16, 368);
			this.btnGoTopics.Name = "btnGoTopics";
			this.btnGoTopics.Size = new System.Drawing.Size(160, 32);
			this.btnGoTopics.TabIndex = 10;
			this.btnGoTopics.Tag = "TOPICS";
			this.btnGoTopics.Text = "　　【楽天トピックス】";
			this.btnGoTopics.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGoTopics.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoKakaku
			// 
			this.btnGoKakaku.BackColor = System.Drawing.Color.Aquamarine;
			this.btnGoKakaku.Location = new System.Drawing.Point(16, 328);
			this.btnGoKakaku.Name = "btnGoKakaku";
			this.btnGoKakaku.Size = new System.Drawing.Size(160, 32);
			this.btnGoKakaku.TabIndex = 9;
			this.btnGoKakaku.Tag = "PRICE";
			this.btnGoKakaku.Text = "　　【楽天価格ナビ】";
			this.btnGoKakaku.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGoKakaku.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoBookMark
			// 
			this.btnGoBookMark.BackColor = System.Drawing.Color.Aquamarine;
			this.btnGoBookMark.Location = new System.Drawing.Point(16, 288);
			this.btnGoBookMark.Name = "btnGoBookMark";
			this.btnGoBookMark.Size = new System.Drawing.Size(160, 32);
			this.btnGoBookMark.TabIndex = 8;
			this.btnGoBookMark.Tag = "BOOKMARK";
			this.btnGoBookMark.Text = "　　【楽天お気に入り】";
			this.btnGoBookMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGoBookMark.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoBooks
			// 
			this.btnGoBooks.BackColor = System.Drawing.Color.Green;
			this.btnGoBooks.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnGoBooks.ForeColor = System.Drawing.Color.White;
			this.btnGoBooks.Location = new System.Drawing.Point(16, 416);
			this.btnGoBooks.Name = "btnGoBooks";
			this.btnGoBooks.Size = new System.Drawing.Size(160, 40);
			this.btnGoBooks.TabIndex = 7;
			this.btnGoBooks.Tag = "BOOKS";
			this.btnGoBooks.Text = "【楽天ブックス（ＣＤ、ＤＶＤもあるよ♪）】";
			this.btnGoBooks.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoNewItem
			// 
			this.btnGoNewItem.BackColor = System.Drawing.Color.Aquamarine;
			this.btnGoNewItem.Location = new System.Drawing.Point(16, 248);
			this.btnGoNewItem.Name = "btnGoNewItem";
			this.btnGoNewItem.Size = new System.Drawing.Size(160, 32);
			this.btnGoNewItem.TabIndex = 6;
			this.btnGoNewItem.Tag = "NEWPRODUCT";
			this.btnGoNewItem.Text = "　　【楽天新製品市場】";
			this.btnGoNewItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGoNewItem.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoRanking
			// 
			this.btnGoRanking.BackColor = System.Drawing.Color.Aquamarine;
			this.btnGoRanking.Location = new System.Drawing.Point(16, 208);
			this.btnGoRanking.Name = "btnGoRanking";
			this.btnGoRanking.Size = new System.Drawing.Size(160, 32);
			this.btnGoRanking.TabIndex = 5;
			this.btnGoRanking.Tag = "RANKING";
			this.btnGoRanking.Text = "　　【楽天ランキング】";
			this.btnGoRanking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGoRanking.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// tpToday
			// 
			this.tpToday.Controls.Add(this.panel9);
			this.tpToday.Controls.Add(this.panel8);
			this.tpToday.ImageIndex = 4;
			this.tpToday.Location = new System.Drawing.Point(4, 61);
			this.tpToday.Name = "tpToday";
			this.tpToday.Size = new System.Drawing.Size(216, 554);
			this.tpToday.TabIndex = 4;
			this.tpToday.Text = "検索結果メモリー";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.lstToday);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel9.Location = new System.Drawing.Point(0, 120);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(216, 434);
			this.panel9.TabIndex = 3;
			// 
			// lstToday
			// 
			this.lstToday.BackColor = System.Drawing.Color.Lavender;
			this.lstToday.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstToday.ContextMenu = this.ctxMenu;
			this.lstToday.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstToday.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstToday.IntegralHeight = false;
			this.lstToday.ItemHeight = 65;
			this.lstToday.Location = new System.Drawing.Point(0, 0);
			this.lstToday.Name = "lstToday";
			this.lstToday.Size = new System.Drawing.Size(216, 434);
			this.lstToday.TabIndex = 1;
			this.lstToday.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstToday_MouseDown);
			this.lstToday.DoubleClick += new System.EventHandler(this.lstToday_DoubleClick);
			this.lstToday.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstToday_DrawItem);
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.label13);
			this.panel8.Controls.Add(this.label12);
			this.panel8.Controls.Add(this.btnDispToday);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(216, 120);
			this.panel8.TabIndex = 2;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.AntiqueWhite;
			this.label13.Location = new System.Drawing.Point(8, 48);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(200, 32);
			this.label13.TabIndex = 2;
			this.label13.Text = "※２０件を超えると古いもの（下のもの）から削除されます";
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.AntiqueWhite;
			this.label12.Location = new System.Drawing.Point(8, 8);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(200, 32);
			this.label12.TabIndex = 1;
			this.label12.Text = "過去の検索結果を最大２０件保存しています。";
			// 
			// btnDispToday
			// 
			this.btnDispToday.BackColor = System.Drawing.Color.PeachPuff;
			this.btnDispToday.Location = new System.Drawing.Point(16, 88);
			this.btnDispToday.Name = "btnDispToday";
			this.btnDispToday.Size = new System.Drawing.Size(184, 23);
			this.btnDispToday.TabIndex = 0;
			this.btnDispToday.Text = "選択した検索結果を表示 →";
			this.btnDispToday.Click += new System.EventHandler(this.btnDispToday_Click);
			// 
			// tpBookMark
			// 
			this.tpBookMark.Controls.Add(this.lstBookMark);
			this.tpBookMark.Controls.Add(this.panel13);
			this.tpBookMark.ImageIndex = 3;
			this.tpBookMark.Location = new System.Drawing.Point(4, 61);
			this.tpBookMark.Name = "tpBookMark";
			this.tpBookMark.Size = new System.Drawing.Size(216, 554);
			this.tpBookMark.TabIndex = 3;
			this.tpBookMark.Text = "ブックマーク";
			// 
			// lstBookMark
			// 
			this.lstBookMark.BackColor = System.Drawing.Color.LavenderBlush;
			this.lstBookMark.ContextMenu = this.ctxMenu;
			this.lstBookMark.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstBookMark.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstBookMark.IntegralHeight = false;
			this.lstBookMark.ItemHeight = 50;
			this.lstBookMark.Location = new System.Drawing.Point(0, 104);
			this.lstBookMark.Name = "lstBookMark";
			this.lstBookMark.Size = new System.Drawing.Size(216, 450);
			this.lstBookMark.TabIndex = 1;
			this.lstBookMark.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstBookMark_MouseDown);
			this.lstBookMark.DoubleClick += new System.EventHandler(this.lstBookMark_DoubleClick);
			this.lstBookMark.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstBookMark_DrawItem);
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.btnModifyBookMark);
			this.panel13.Controls.Add(this.btnDelBookMark);
			this.panel13.Controls.Add(this.btnShowBookMark);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel13.Location = new System.Drawing.Point(0, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(216, 104);
			this.panel13.TabIndex = 0;
			// 
			// btnModifyBookMark
			// 
			this.btnModifyBookMark.BackColor = System.Drawing.Color.SeaShell;
			this.btnModifyBookMark.Location = new System.Drawing.Point(16, 9);
			this.btnModifyBookMark.Name = "btnModifyBookMark";
			this.btnModifyBookMark.Size = new System.Drawing.Size(184, 23);
			this.btnModifyBookMark.TabIndex = 3;
			this.btnModifyBookMark.Text = "タイトルの変更";
			this.btnModifyBookMark.Click += new System.EventHandler(this.btnModifyBookMark_Click);
			// 
			// btnDelBookMark
			// 
			this.btnDelBookMark.BackColor = System.Drawing.Color.Chocolate;
			this.btnDelBookMark.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnDelBookMark.ForeColor = System.Drawing.Color.White;
			this.btnDelBookMark.Location = new System.Drawing.Point(16, 73);
			this.btnDelBookMark.Name = "btnDelBookMark";
			this.btnDelBookMark.Size = new System.Drawing.Size(184, 23);
			this.btnDelBookMark.TabIndex = 2;
			this.btnDelBookMark.Text = "ブックマークを削除";
			this.btnDelBookMark.Click += new System.EventHandler(this.btnDelBookMark_Click);
			// 
			// btnShowBookMark
			// 
			this.btnShowBookMark.BackColor = System.Drawing.Color.SeaShell;
			this.btnShowBookMark.Location = new System.Drawing.Point(16, 41);
			this.btnShowBookMark.Name = "btnShowBookMark";
			this.btnShowBookMark.Size = new System.Drawing.Size(184, 23);
			this.btnShowBookMark.TabIndex = 0;
			this.btnShowBookMark.Text = "ブックマークを表示 →";
			this.btnShowBookMark.Click += new System.EventHandler(this.btnShowBookMark_Click);
			// 
			// imlstTab
			// 
			this.imlstTab.ImageSize = new System.Drawing.Size(16, 16);
			this.imlstTab.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlstTab.ImageStream")));
			this.imlstTab.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnAddBookMark
			// 
			this.btnAddBookMark.BackColor = System.Drawing.Color.SeaShell;
			this.btnAddBookMark.Location = new System.Drawing.Point(512, 8);
			this.btnAddBookMark.Name = "btnAddBookMark";
			this.btnAddBookMark.Size = new System.Drawing.Size(72, 40);
			this.btnAddBookMark.TabIndex = 1;
			this.btnAddBookMark.Text = "ブックマークに追加";
			this.btnAddBookMark.Click += new System.EventHandler(this.btnAddBookMark_Click);
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.tabCtrlMain);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(224, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(680, 619);
			this.pnlMain.TabIndex = 3;
			// 
			// tabCtrlMain
			// 
			this.tabCtrlMain.Controls.Add(this.tpBura);
			this.tabCtrlMain.Controls.Add(this.tpRakuten);
			this.tabCtrlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabCtrlMain.Location = new System.Drawing.Point(0, 0);
			this.tabCtrlMain.Name = "tabCtrlMain";
			this.tabCtrlMain.SelectedIndex = 0;
			this.tabCtrlMain.Size = new System.Drawing.Size(680, 619);
			this.tabCtrlMain.TabIndex = 0;
			this.tabCtrlMain.SelectedIndexChanged += new System.EventHandler(this.tabCtrlMain_SelectedIndexChanged);
			// 
			// tpBura
			// 
			this.tpBura.AutoScroll = true;
			this.tpBura.Controls.Add(this.pnlBase);
			this.tpBura.Controls.Add(this.pnlSyoSai);
			this.tpBura.Controls.Add(this.pnlBuraCon);
			this.tpBura.Location = new System.Drawing.Point(4, 21);
			this.tpBura.Name = "tpBura";
			this.tpBura.Size = new System.Drawing.Size(672, 594);
			this.tpBura.TabIndex = 0;
			this.tpBura.Text = "ぶらぶら";
			// 
			// pnlBase
			// 
			this.pnlBase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.pnlBase.Controls.Add(this.lstSyoHin);
			this.pnlBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBase.Location = new System.Drawing.Point(0, 152);
			this.pnlBase.Name = "pnlBase";
			this.pnlBase.Size = new System.Drawing.Size(672, 394);
			this.pnlBase.TabIndex = 9;
			// 
			// lstSyoHin
			// 
			this.lstSyoHin.ColumnWidth = 150;
			this.lstSyoHin.ContextMenu = this.ctxMenu;
			this.lstSyoHin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstSyoHin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstSyoHin.IntegralHeight = false;
			this.lstSyoHin.ItemHeight = 100;
			this.lstSyoHin.Location = new System.Drawing.Point(0, 0);
			this.lstSyoHin.MultiColumn = true;
			this.lstSyoHin.Name = "lstSyoHin";
			this.lstSyoHin.Size = new System.Drawing.Size(672, 394);
			this.lstSyoHin.TabIndex = 1;
			this.lstSyoHin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstSyoHin_MouseDown_1);
			this.lstSyoHin.DoubleClick += new System.EventHandler(this.lstSyoHin_DoubleClick);
			this.lstSyoHin.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstSyoHin_DrawItem);
			this.lstSyoHin.SelectedIndexChanged += new System.EventHandler(this.lstSyoHin_SelectedIndexChanged);
			// 
			// pnlSyoSai
			// 
			this.pnlSyoSai.Controls.Add(this.btnAddFavorite);
			this.pnlSyoSai.Controls.Add(this.txtItemDesc);
			this.pnlSyoSai.Controls.Add(this.panel5);
			this.pnlSyoSai.Controls.Add(this.panel4);
			this.pnlSyoSai.Controls.Add(this.panel3);
			this.pnlSyoSai.Controls.Add(this.picImage);
			this.pnlSyoSai.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSyoSai.Location = new System.Drawing.Point(0, 0);
			this.pnlSyoSai.Name = "pnlSyoSai";
			this.pnlSyoSai.Size = new System.Drawing.Size(672, 152);
			this.pnlSyoSai.TabIndex = 8;
			// 
			// btnAddFavorite
			// 
			this.btnAddFavorite.BackColor = System.Drawing.Color.Violet;
			this.btnAddFavorite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), 0, ((int)(((byte)(64)))));
			this.btnAddFavorite.Location = new System.Drawing.Point(5, 122);
			this.btnAddFavorite.Name = "btnAddFavorite";
			this.btnAddFavorite.Size = new System.Drawing.Size(136, 23);
			this.btnAddFavorite.TabIndex = 5;
			this.btnAddFavorite.Text = "「気になる商品」に追加";
			this.btnAddFavorite.Visible = false;
			this.btnAddFavorite.Click += new System.EventHandler(this.btnAddFavorite_Click);
			// 
			// txtItemDesc
			// 
			this.txtItemDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtItemDesc.Location = new System.Drawing.Point(144, 96);
			this.txtItemDesc.Multiline = true;
			this.txtItemDesc.Name = "txtItemDesc";
			this.txtItemDesc.ReadOnly = true;
			this.txtItemDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtItemDesc.Size = new System.Drawing.Size(528, 56);
			this.txtItemDesc.TabIndex = 4;
			this.txtItemDesc.Text = "";
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.btnGoShop);
			this.panel5.Controls.Add(this.lblShopName);
			this.panel5.Controls.Add(this.label11);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.DockPadding.All = 2;
			this.panel5.Location = new System.Drawing.Point(144, 64);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(528, 32);
			this.panel5.TabIndex = 3;
			// 
			// btnGoShop
			// 
			this.btnGoShop.BackColor = System.Drawing.Color.PaleGreen;
			this.btnGoShop.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnGoShop.Location = new System.Drawing.Point(428, 2);
			this.btnGoShop.Name = "btnGoShop";
			this.btnGoShop.Size = new System.Drawing.Size(96, 26);
			this.btnGoShop.TabIndex = 4;
			this.btnGoShop.Text = "ショップページ";
			this.btnGoShop.Click += new System.EventHandler(this.btnGoShop_Click);
			// 
			// lblShopName
			// 
			this.lblShopName.BackColor = System.Drawing.Color.White;
			this.lblShopName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblShopName.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.lblShopName.Location = new System.Drawing.Point(74, 2);
			this.lblShopName.Name = "lblShopName";
			this.lblShopName.Size = new System.Drawing.Size(450, 26);
			this.lblShopName.TabIndex = 3;
			this.lblShopName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.NavajoWhite;
			this.label11.Dock = System.Windows.Forms.DockStyle.Left;
			this.label11.Location = new System.Drawing.Point(2, 2);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(72, 26);
			this.label11.TabIndex = 1;
			this.label11.Text = "ショップ：";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.label9);
			this.panel4.Controls.Add(this.lblCard);
			this.panel4.Controls.Add(this.lblSouRyo);
			this.panel4.Controls.Add(this.lblPrice);
			this.panel4.Controls.Add(this.label7);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.DockPadding.All = 2;
			this.panel4.Location = new System.Drawing.Point(144, 32);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(528, 32);
			this.panel4.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.White;
			this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label9.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label9.ForeColor = System.Drawing.Color.Brown;
			this.label9.Location = new System.Drawing.Point(368, 2);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(156, 26);
			this.label9.TabIndex = 6;
			this.label9.Text = "販売条件は、現在の楽天市場のページのものが適用されます！";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCard
			// 
			this.lblCard.BackColor = System.Drawing.Color.White;
			this.lblCard.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblCard.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCard.Location = new System.Drawing.Point(296, 2);
			this.lblCard.Name = "lblCard";
			this.lblCard.Size = new System.Drawing.Size(72, 26);
			this.lblCard.TabIndex = 5;
			this.lblCard.Text = "[カード可]";
			this.lblCard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSouRyo
			// 
			this.lblSouRyo.BackColor = System.Drawing.Color.White;
			this.lblSouRyo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblSouRyo.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSouRyo.Location = new System.Drawing.Point(224, 2);
			this.lblSouRyo.Name = "lblSouRyo";
			this.lblSouRyo.Size = new System.Drawing.Size(72, 26);
			this.lblSouRyo.TabIndex = 4;
			this.lblSouRyo.Text = "（送料別）";
			this.lblSouRyo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblPrice
			// 
			this.lblPrice.BackColor = System.Drawing.Color.White;
			this.lblPrice.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblPrice.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), 0);
			this.lblPrice.Location = new System.Drawing.Point(74, 2);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(150, 26);
			this.lblPrice.TabIndex = 3;
			this.lblPrice.Text = "123,456,789円";
			this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.NavajoWhite;
			this.label7.Dock = System.Windows.Forms.DockStyle.Left;
			this.label7.Location = new System.Drawing.Point(2, 2);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 26);
			this.label7.TabIndex = 1;
			this.label7.Text = "価格：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.lblItemName);
			this.panel3.Controls.Add(this.btnGoItem);
			this.panel3.Controls.Add(this.label6);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.DockPadding.All = 3;
			this.panel3.Location = new System.Drawing.Point(144, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(528, 32);
			this.panel3.TabIndex = 1;
			// 
			// lblItemName
			// 
			this.lblItemName.BackColor = System.Drawing.Color.White;
			this.lblItemName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblItemName.Location = new System.Drawing.Point(75, 3);
			this.lblItemName.Name = "lblItemName";
			this.lblItemName.Size = new System.Drawing.Size(352, 24);
			this.lblItemName.TabIndex = 2;
			this.lblItemName.Text = "label7";
			// 
			// btnGoItem
			// 
			this.btnGoItem.BackColor = System.Drawing.Color.PaleGreen;
			this.btnGoItem.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnGoItem.Location = new System.Drawing.Point(427, 3);
			this.btnGoItem.Name = "btnGoItem";
			this.btnGoItem.Size = new System.Drawing.Size(96, 24);
			this.btnGoItem.TabIndex = 1;
			this.btnGoItem.Text = "商品ページ";
			this.btnGoItem.Click += new System.EventHandler(this.btnGoItem_Click);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.NavajoWhite;
			this.label6.Dock = System.Windows.Forms.DockStyle.Left;
			this.label6.Location = new System.Drawing.Point(3, 3);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 24);
			this.label6.TabIndex = 0;
			this.label6.Text = "商品名：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picImage
			// 
			this.picImage.Dock = System.Windows.Forms.DockStyle.Left;
			this.picImage.Location = new System.Drawing.Point(0, 0);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(144, 152);
			this.picImage.TabIndex = 0;
			this.picImage.TabStop = false;
			// 
			// pnlBuraCon
			// 
			this.pnlBuraCon.Controls.Add(this.btnDelFavorite);
			this.pnlBuraCon.Controls.Add(this.chkKomi);
			this.pnlBuraCon.Controls.Add(this.groupBox1);
			this.pnlBuraCon.Controls.Add(this.txtResKeyWord);
			this.pnlBuraCon.Controls.Add(this.btnResSearch);
			this.pnlBuraCon.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBuraCon.Location = new System.Drawing.Point(0, 546);
			this.pnlBuraCon.Name = "pnlBuraCon";
			this.pnlBuraCon.Size = new System.Drawing.Size(672, 48);
			this.pnlBuraCon.TabIndex = 7;
			// 
			// btnDelFavorite
			// 
			this.btnDelFavorite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.btnDelFavorite.Location = new System.Drawing.Point(632, 8);
			this.btnDelFavorite.Name = "btnDelFavorite";
			this.btnDelFavorite.Size = new System.Drawing.Size(48, 23);
			this.btnDelFavorite.TabIndex = 4;
			this.btnDelFavorite.Text = "削除";
			this.btnDelFavorite.Visible = false;
			this.btnDelFavorite.Click += new System.EventHandler(this.btnDelFavorite_Click);
			// 
			// chkKomi
			// 
			this.chkKomi.Location = new System.Drawing.Point(192, 8);
			this.chkKomi.Name = "chkKomi";
			this.chkKomi.Size = new System.Drawing.Size(88, 24);
			this.chkKomi.TabIndex = 3;
			this.chkKomi.Text = "送料込のみ";
			this.chkKomi.CheckedChanged += new System.EventHandler(this.chkKomi_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rdNew);
			this.groupBox1.Controls.Add(this.rdOld);
			this.groupBox1.Controls.Add(this.rdHigh);
			this.groupBox1.Controls.Add(this.rdLow);
			this.groupBox1.Controls.Add(this.rdDefault);
			this.groupBox1.Location = new System.Drawing.Point(280, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 40);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "並び替え：";
			// 
			// rdNew
			// 
			this.rdNew.BackColor = System.Drawing.Color.Transparent;
			this.rdNew.Location = new System.Drawing.Point(272, 16);
			this.rdNew.Name = "rdNew";
			this.rdNew.Size = new System.Drawing.Size(72, 24);
			this.rdNew.TabIndex = 4;
			this.rdNew.Text = "登録（新）";
			this.rdNew.CheckedChanged += new System.EventHandler(this.rdSort_CheckedChanged);
			// 
			// rdOld
			// 
			this.rdOld.BackColor = System.Drawing.Color.Transparent;
			this.rdOld.Location = new System.Drawing.Point(200, 16);
			this.rdOld.Name = "rdOld";
			this.rdOld.Size = new System.Drawing.Size(72, 24);
			this.rdOld.TabIndex = 3;
			this.rdOld.Text = "登録（古）";
			this.rdOld.CheckedChanged += new System.EventHandler(this.rdSort_CheckedChanged);
			// 
			// rdHigh
			// 
			this.rdHigh.BackColor = System.Drawing.Color.Transparent;
			this.rdHigh.Location = new System.Drawing.Point(128, 16);
			this.rdHigh.Name = "rdHigh";
			this.rdHigh.Size = new System.Drawing.Size(72, 24);
			this.rdHigh.TabIndex = 2;
			this.rdHigh.Text = "価格（高）";
			this.rdHigh.CheckedChanged += new System.EventHandler(this.rdSort_CheckedChanged);
			// 
			// rdLow
			// 
			this.rdLow.BackColor = System.Drawing.Color.Transparent;
			this.rdLow.Location = new System.Drawing.Point(56, 16);
			this.rdLow.Name = "rdLow";
			this.rdLow.Size = new System.Drawing.Size(72, 24);
			this.rdLow.TabIndex = 1;
			this.rdLow.Text = "価格（安）";
			this.rdLow.CheckedChanged += new System.EventHandler(this.rdSort_CheckedChanged);
			// 
			// rdDefault
			// 
			this.rdDefault.BackColor = System.Drawing.Color.Transparent;
			this.rdDefault.Checked = true;
			this.rdDefault.Location = new System.Drawing.Point(8, 16);
			this.rdDefault.Name = "rdDefault";
			this.rdDefault.Size = new System.Drawing.Size(56, 24);
			this.rdDefault.TabIndex = 0;
			this.rdDefault.TabStop = true;
			this.rdDefault.Text = "無し";
			this.rdDefault.CheckedChanged += new System.EventHandler(this.rdSort_CheckedChanged);
			// 
			// txtResKeyWord
			// 
			this.txtResKeyWord.Location = new System.Drawing.Point(8, 8);
			this.txtResKeyWord.MaxLength = 20;
			this.txtResKeyWord.Name = "txtResKeyWord";
			this.txtResKeyWord.Size = new System.Drawing.Size(120, 19);
			this.txtResKeyWord.TabIndex = 1;
			this.txtResKeyWord.Text = "";
			// 
			// btnResSearch
			// 
			this.btnResSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnResSearch.Location = new System.Drawing.Point(136, 8);
			this.btnResSearch.Name = "btnResSearch";
			this.btnResSearch.Size = new System.Drawing.Size(48, 23);
			this.btnResSearch.TabIndex = 0;
			this.btnResSearch.Text = "検索";
			this.btnResSearch.Click += new System.EventHandler(this.btnResSearch_Click);
			// 
			// tpRakuten
			// 
			this.tpRakuten.Controls.Add(this.panel2);
			this.tpRakuten.Controls.Add(this.panel1);
			this.tpRakuten.Location = new System.Drawing.Point(4, 21);
			this.tpRakuten.Name = "tpRakuten";
			this.tpRakuten.Size = new System.Drawing.Size(672, 594);
			this.tpRakuten.TabIndex = 1;
			this.tpRakuten.Text = "楽天市場";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel7);
			this.panel2.Controls.Add(this.panel6);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 56);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(672, 538);
			this.panel2.TabIndex = 1;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.axWebBrowser1);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(672, 482);
			this.panel7.TabIndex = 2;
			// 
			// axWebBrowser1
			// 
			this.axWebBrowser1.ContainingControl = this;
			this.axWebBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axWebBrowser1.Enabled = true;
			this.axWebBrowser1.Location = new System.Drawing.Point(0, 0);
			this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
			this.axWebBrowser1.Size = new System.Drawing.Size(672, 482);
			this.axWebBrowser1.TabIndex = 0;
			this.axWebBrowser1.StatusTextChange += new AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEventHandler(this.axWebBrowser1_StatusTextChange);
			this.axWebBrowser1.NavigateError += new AxSHDocVw.DWebBrowserEvents2_NavigateErrorEventHandler(this.axWebBrowser1_NavigateError);
			this.axWebBrowser1.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowser1_DocumentComplete);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.panel6.Controls.Add(this.groupBox2);
			this.panel6.Controls.Add(this.btnExternal);
			this.panel6.Controls.Add(this.btnGoBack);
			this.panel6.Controls.Add(this.btnGoForward);
			this.panel6.Controls.Add(this.btnRefresh);
			this.panel6.Controls.Add(this.btnAddBookMark);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(0, 482);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(672, 56);
			this.panel6.TabIndex = 1;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnTextSize2);
			this.groupBox2.Controls.Add(this.btnTextSize0);
			this.groupBox2.Controls.Add(this.btnTextSize1);
			this.groupBox2.Controls.Add(this.btnTextSize4);
			this.groupBox2.Controls.Add(this.btnTextSize3);
			this.groupBox2.Location = new System.Drawing.Point(184, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(216, 56);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "文字のサイズ";
			// 
			// btnTextSize2
			// 
			this.btnTextSize2.BackColor = System.Drawing.SystemColors.Control;
			this.btnTextSize2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnTextSize2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnTextSize2.ImageIndex = 2;
			this.btnTextSize2.Location = new System.Drawing.Point(88, 16);
			this.btnTextSize2.Name = "btnTextSize2";
			this.btnTextSize2.Size = new System.Drawing.Size(32, 32);
			this.btnTextSize2.TabIndex = 6;
			this.btnTextSize2.Tag = "2";
			this.btnTextSize2.Text = "中";
			this.btnTextSize2.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnTextSize0
			// 
			this.btnTextSize0.BackColor = System.Drawing.SystemColors.Control;
			this.btnTextSize0.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnTextSize0.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnTextSize0.ImageIndex = 2;
			this.btnTextSize0.Location = new System.Drawing.Point(8, 16);
			this.btnTextSize0.Name = "btnTextSize0";
			this.btnTextSize0.Size = new System.Drawing.Size(32, 32);
			this.btnTextSize0.TabIndex = 5;
			this.btnTextSize0.Tag = "0";
			this.btnTextSize0.Text = "最小";
			this.btnTextSize0.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnTextSize1
			// 
			this.btnTextSize1.BackColor = System.Drawing.SystemColors.Control;
			this.btnTextSize1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnTextSize1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnTextSize1.ImageIndex = 2;
			this.btnTextSize1.Location = new System.Drawing.Point(48, 16);
			this.btnTextSize1.Name = "btnTextSize1";
			this.btnTextSize1.Size = new System.Drawing.Size(32, 32);
			this.btnTextSize1.TabIndex = 4;
			this.btnTextSize1.Tag = "1";
			this.btnTextSize1.Text = "小";
			this.btnTextSize1.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnTextSize4
			// 
			this.btnTextSize4.BackColor = System.Drawing.SystemColors.Control;
			this.btnTextSize4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnTextSize4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnTextSize4.ImageIndex = 2;
			this.btnTextSize4.Location = new System.Drawing.Point(168, 16);
			this.btnTextSize4.Name = "btnTextSize4";
			this.btnTextSize4.Size = new System.Drawing.Size(32, 32);
			this.btnTextSize4.TabIndex = 8;
			this.btnTextSize4.Tag = "4";
			this.btnTextSize4.Text = "最大";
			this.btnTextSize4.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnTextSize3
			// 
			this.btnTextSize3.BackColor = System.Drawing.SystemColors.Control;
			this.btnTextSize3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnTextSize3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnTextSize3.ImageIndex = 2;
			this.btnTextSize3.Location = new System.Drawing.Point(128, 16);
			this.btnTextSize3.Name = "btnTextSize3";
			this.btnTextSize3.Size = new System.Drawing.Size(32, 32);
			this.btnTextSize3.TabIndex = 7;
			this.btnTextSize3.Tag = "3";
			this.btnTextSize3.Text = "大";
			this.btnTextSize3.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnExternal
			// 
			this.btnExternal.BackColor = System.Drawing.SystemColors.Control;
			this.btnExternal.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnExternal.ImageIndex = 2;
			this.btnExternal.Location = new System.Drawing.Point(416, 8);
			this.btnExternal.Name = "btnExternal";
			this.btnExternal.Size = new System.Drawing.Size(88, 40);
			this.btnExternal.TabIndex = 3;
			this.btnExternal.Text = "外部ブラウザーで開く";
			this.btnExternal.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnGoBack
			// 
			this.btnGoBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnGoBack.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnGoBack.ImageIndex = 0;
			this.btnGoBack.ImageList = this.imlstButton;
			this.btnGoBack.Location = new System.Drawing.Point(8, 8);
			this.btnGoBack.Name = "btnGoBack";
			this.btnGoBack.Size = new System.Drawing.Size(48, 40);
			this.btnGoBack.TabIndex = 0;
			this.btnGoBack.Text = "戻る";
			this.btnGoBack.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnGoBack.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// imlstButton
			// 
			this.imlstButton.ImageSize = new System.Drawing.Size(16, 16);
			this.imlstButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlstButton.ImageStream")));
			this.imlstButton.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnGoForward
			// 
			this.btnGoForward.BackColor = System.Drawing.SystemColors.Control;
			this.btnGoForward.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnGoForward.ImageIndex = 1;
			this.btnGoForward.ImageList = this.imlstButton;
			this.btnGoForward.Location = new System.Drawing.Point(64, 8);
			this.btnGoForward.Name = "btnGoForward";
			this.btnGoForward.Size = new System.Drawing.Size(48, 40);
			this.btnGoForward.TabIndex = 1;
			this.btnGoForward.Text = "進む";
			this.btnGoForward.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnGoForward.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
			this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnRefresh.ImageIndex = 2;
			this.btnRefresh.ImageList = this.imlstButton;
			this.btnRefresh.Location = new System.Drawing.Point(120, 8);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(48, 40);
			this.btnRefresh.TabIndex = 2;
			this.btnRefresh.Text = "更新";
			this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnRefresh.Click += new System.EventHandler(this.btnGoRakuten_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Cornsilk;
			this.panel1.Controls.Add(this.txtSiteURL);
			this.panel1.Controls.Add(this.txtSiteTitle);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(672, 56);
			this.panel1.TabIndex = 0;
			this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
			// 
			// txtSiteURL
			// 
			this.txtSiteURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSiteURL.Location = new System.Drawing.Point(8, 8);
			this.txtSiteURL.MaxLength = 500;
			this.txtSiteURL.Name = "txtSiteURL";
			this.txtSiteURL.ReadOnly = true;
			this.txtSiteURL.Size = new System.Drawing.Size(672, 19);
			this.txtSiteURL.TabIndex = 0;
			this.txtSiteURL.Text = "";
			// 
			// txtSiteTitle
			// 
			this.txtSiteTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSiteTitle.Location = new System.Drawing.Point(8, 32);
			this.txtSiteTitle.MaxLength = 500;
			this.txtSiteTitle.Name = "txtSiteTitle";
			this.txtSiteTitle.ReadOnly = true;
			this.txtSiteTitle.Size = new System.Drawing.Size(672, 19);
			this.txtSiteTitle.TabIndex = 0;
			this.txtSiteTitle.Text = "";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(904, 641);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlController);
			this.Controls.Add(this.statusBar1);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "楽天ぶらぶら";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.pnlController.ResumeLayout(false);
			this.tabCtrlLeft.ResumeLayout(false);
			this.tpSearch.ResumeLayout(false);
			this.pnlSearchCtrl.ResumeLayout(false);
			this.tpFavorite.ResumeLayout(false);
			this.pnlFavorites.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.tpSideRaku.ResumeLayout(false);
			this.pnlShortCuts.ResumeLayout(false);
			this.tpToday.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.tpBookMark.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.tabCtrlMain.ResumeLayout(false);
			this.tpBura.ResumeLayout(false);
			this.pnlBase.ResumeLayout(false);
			this.pnlSyoSai.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.pnlBuraCon.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tpRakuten.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
			this.panel6.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// フォームのロード
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			//多重起動のチェック
			if(!this.m_mutex.WaitOne(1, false))
			{
				// WaitOne with a 1 ms timeout fails when another process already owns a mutex of
				// the same name, which is how a second running copy is detected.
				MessageBox.Show("申し訳ございません。\n本プログラムは多重起動できません…", "楽天ぶらぶら", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}

			this.Initialize();
		}

		/// <summary>
		/// アプリケーションを終了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void miClose_Click(object sender, System.EventArgs e)
		{
			// Close raises Form1_Closing, so the confirmation dialog still appears when quitting
			// from the menu.
			this.Close();
		}

		/// <summary>
		/// 終了前処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Answering No cancels the close; this covers every close path, including the menu
			// item and the window's close box.
			if(MessageBox.Show("アプリケーションを終了します。\nよろしいですか？", "アプリケーションの終了", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Panel1のリサイズ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void panel1_Resize(object sender, System.EventArgs e)
		{
			// Both address boxes are sized to the panel width minus 16, matching their 8-pixel
			// left offset; a 672-pixel panel gives 656-pixel boxes. Widths of 100 or less are
			// skipped, so the boxes keep their last size on a very narrow panel.
			int iWidth = panel1.Width - 16;

			//最小限サイズ以下のサイズにはリサイズしない
			if (iWidth <= m_FavPnl_Height)
				return;

			this.txtSiteURL.Width = panel1.Width - 16;
			this.txtSiteTitle.Width = panel1.Width - 16;
		}



		/// <summary>
		/// 商品検索ボタンのClickイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbSearch_Click(object sender, System.EventArgs e)
		{
			// getRwsItems calls DoEvents while it fetches, so input keeps flowing; disabling the
			// whole panel keeps its buttons from starting another search mid-fetch.
			this.pnlSearchCtrl.Enabled = false;
			this.doSearch();
			this.pnlSearchCtrl.Enabled = true;
		}

		private void doSearch()
		{
			// The detail pane is cleared before fetching. A null m_objItemList afterwards means an
			// unparseable reply or an error status, and then the tiles, history and memory are
			// left unchanged.
			this.dispItemDescription(null);
			this.getRwsItems();
			if (this.m_objItemList == null) return;
			this.SetUpSyoHinDisplay();
			// History and recent-results memory both read m_objItemList, so they must follow
			// getRwsItems and run only when it produced a list.
			this.addSearchHistory();
			this.addTodaySearch();
		}

		/// <summary>
		/// キーワード検索状態で１ページ目の一覧を表示
		/// </summary>
		/// <returns></returns>
		private string do_KeywordSearch()
		{
			return do_KeywordSearch(1);
		}

		/// <summary>
		/// キーワード検索状態で指定されたページの一覧を表示
		/// </summary>
		/// <returns></returns>
		private string do_KeywordSearch(int page)
		{
			string strResult = null;

			// Each optional condition is set only when its control has a value; a blank keyword,
			// blank excluded words and blank price boxes are not sent.
			CRws_QueryParam rws = CRws_QueryParam.getItemSearchParam();
			if (this.txtKeyword.Text.Trim() != "")
				rws.keyWord = this.txtKeyword.Text;
			if(this.cmbSort.SelectedIndex != -1)
				rws.sort = ((ComboBoxItem)this.cmbSort.SelectedItem).Value;
			if(this.txtJyoGaiWord.Text.Trim().Length > 0)
				rws.NGKeyword = this.txtJyoGaiWord.Text;
			// The AND/OR combo values are the strings 0 and 1 set in Initialize, parsed here into
			// the numeric OR flag.
			if(this.cmbAndOr.SelectedIndex != -1)
				rws.orFlag = Int32.Parse(((ComboBoxItem)this.cmbAndOr.SelectedItem).Value);
			// The narrow-scope check box maps to field 1 and unchecked to 0.
			rws.field = chkBound.Checked ? 1 : 0;
			rws.page = page;
			// The price boxes accept only typed digits and backspace, so Parse normally receives a
			// plain digit string.
			if (this.txtMin.Text != "")
				rws.minPrice = Int32.Parse(this.txtMin.Text);
			if (this.txtMax.Text != "")
				rws.maxPrice = Int32.Parse(this.txtMax.Text);

			string strQuery = CRws.getQueryString(rws);
			// Returns the raw reply text; getRwsItems treats an empty string as the end of
			// results.
			strResult = CRws.doQuery(strQuery, 1000);

			return strResult;
		}

		/// <summary>
		/// 楽天ウェブサービスから現在の検索条件に合致する商品情報を取得し、商品リストを更新する
		/// </summary>
		private void getRwsItems()
		{
			// The target count comes from the combo text, one of 10, 30, 50, 100 or 300.
			int intFoundItems = Int32.Parse(this.cmbGetItemNum.Text);
			int intPageCount = 1;
			// Stays 0 until the first reply supplies pageCount; only the first page's value is
			// read.
			int intTotalPages = 0;
			ArrayList itemList = new ArrayList();
			XmlDocument xmlResult = new XmlDocument();
			XmlElement xmlRoot = null;
			XmlNodeList xmlAllItem = null;
			string strResult = "";
			bool blError = false;
			string strMsg = "";
			// A fresh empty list replaces the previous results before any request, and the error
			// paths set it to null, so old results never survive a new search.
			m_objItemList = new CItemList();
			m_strImages = null;

			// Pages are fetched one at a time until the target is reached or pages run out. With a
			// target of 30 and, say, 25 items per page, page 1 adds 25 and page 2 adds 5 before
			// the inner loop breaks, so the loop ends even if more pages exist.
			do
			{
				this.statusBar1.Text = string.Format("楽天ウェブサービスに商品情報を要求中({0}ページ目)...", intPageCount);
				strResult = do_KeywordSearch(intPageCount);
				// An empty reply ends paging without setting the error flag, so whatever was
				// collected so far is kept.
				if(strResult.Length == 0) break;

				//楽天ウェブサービスからの応答をXMLとして解析し、ItemElementを作成
				try
				{
					xmlResult.LoadXml(strResult);
					xmlRoot = xmlResult.DocumentElement;
				}
				catch(Exception e)
				{
					// A reply that is not XML discards everything, including pages already
					// collected, and leaves null for doSearch to see.
					Console.WriteLine("楽天ウェブサービスからの応答の解析においてエラー発生\n{0}", e.Message);
					this.m_objItemList = null;
					return;
				}

				//楽天ウェブサービスからのエラー応答をチェック
				if(xmlRoot["header:Header"]["Status"].InnerText != "Success")
				{
					// Any status other than Success stops paging and keeps the status text for the
					// message shown after the loop.
					blError = true;
					strMsg = xmlRoot["header:Header"]["Status"].InnerText;
					break;
				}

				//Item要素リストの取得
				xmlAllItem = xmlRoot.GetElementsByTagName("Item");

				//xmlAllItemのCountが０の時は、１件もヒットしなかった場合なので、
				//ここで終了
				if(xmlAllItem.Count == 0)
				{
					// NOTFOUND marks an empty hit list, which later suppresses the warning dialog.
					blError = true;
					strMsg = "NOTFOUND";
					break;
				}

				if(intPageCount == 1)
					//作成したXmlDocumentからページ数を取得
					intTotalPages = Int32.Parse(xmlRoot["Body"]["itemSearch:ItemSearch"]["pageCount"].InnerText);

				//itemListにXmlElementからデータを収めたCItemInfoを追加する
				for(int i = 0 ; i < xmlAllItem.Count; i++)
				{
					// Each XML Item node becomes a CItemInfo; the break stops mid-page once the
					// target is reached, so the result never exceeds it.
					itemList.Add(new CItemInfo(xmlAllItem[i]));

					if(itemList.Count >= intFoundItems) break;
				}

				// DoEvents keeps the window painting between requests, and the 1.5 s pause spaces
				// successive page requests to the service.
				Application.DoEvents();
				Thread.Sleep(1500);

				intPageCount++;

			} while(intPageCount <= intTotalPages && itemList.Count < intFoundItems);

			this.statusBar1.Text = "商品情報の取得完了！";
			//１件もヒットせずエラー応答があった場合はメッセージを表示して終了
			if(itemList.Count == 0 && blError && strMsg.ToUpper() != "NOTFOUND")
			{
				// The warning appears only when nothing was collected and the status was a real
				// error; an error on a later page keeps the earlier items without a message.
				MessageBox.Show(string.Format("楽天ウェブサービスからエラー応答受信！\n{0}", strMsg), "楽天ウェブサービス：商品の検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.m_objItemList = null;
				return;
			}

			CItemInfo[] itemInfo = new CItemInfo[itemList.Count];
			// m_strImages holds the small-image URLs in the same order as the items.
			m_strImages = new string[itemList.Count];

			for(int i = 0; i < itemList.Count; i++)
			{
				itemInfo[i] = (CItemInfo)itemList[i];
				m_strImages[i] = itemInfo[i].smallImageUrl;
			}

			// The current control values are stored with the list, so loading it later can restore
			// the search form.
			this.m_objItemList.setSearchSet(this.getSearchSet());
			this.m_objItemList.setItemList(itemInfo);

			itemInfo = null;
			itemList.Clear();
		}

		/// <summary>
		/// WebBrowserのコントロールにプレビューとして表示するHTML文字列を作成し返す
		/// </summary>
		/// <param name="strContents"></param>
		/// <returns></returns>
		private string getPreviewHTML(string strContents)
		{
			// Builds a fixed UTF-8 HTML page and substitutes the caller's content for the
			// placeholder, inserted as given without escaping.
			string str = "";

			str = "<html>\r\n";
			str += "<head>\r\n";
			str += "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">\r\n";
			str += "<meta http-equiv=\"Content-Language\" content=\"ja\">\r\n";
			str += "</head>\r\n";
			str += "<body>\r\n";
			str += "{REPLACE_HERE}\r\n";
			str += "</body>\r\n";
			str += "</html>";

			return str.Replace("{REPLACE_HERE}", strContents);
		}

		#region イベント処理メソッド
		/// <summary>
		/// 商品検索リストのDrawItemイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstSyoHin_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			float fltB = 0.0f;
			int iIndex = e.Index;

			// Nothing is drawn for a non-item area or while the list is empty.
			if (iIndex == -1 || this.lstSyoHin.Items.Count == 0) return;

			// The state is compared exactly: a row whose state is just Selected is filled yellow,
			// one with no state flags gets the default background.
			if (e.State == DrawItemState.Selected)
				e.Graphics.FillRectangle(new SolidBrush(Color.Yellow), e.Bounds);
			else if (e.State == DrawItemState.None)
				e.DrawBackground();

			RectangleF re;

			CItemInfo tIF = (CItemInfo)this.lstSyoHin.Items[iIndex];
			Image img = null;
			// Thumbnails come from the shared image buffer keyed by URL; any exception leaves img
			// null and the tile is drawn as text only.
			if(CUtil.StringLength(tIF.smallImageUrl) > 0)
			{
				try
				{
					img = this.m_ImageBuffer.getImage(tIF.smallImageUrl);
					if(img != null)
						e.Graphics.DrawImage(img, e.Bounds.Left+2, e.Bounds.Top+2, img.Width, img.Height);
				}
				catch
				{
				}
			}

			// Without an image the name spans the top half of the tile; with one it starts to the
			// image's right. For a 200×120 tile and a 64-pixel-wide image, the name box starts 66
			// pixels in and is 132 wide and 60 high.
			if (img == null)
				re = new RectangleF(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Width - 4, e.Bounds.Height / 2);
			else
				re = new RectangleF(e.Bounds.Left + 2 + img.Width, e.Bounds.Top + 2, e.Bounds.Width - 4 - img.Width, e.Bounds.Height / 2);

			//商品名を表示
			e.Graphics.DrawString(tIF.itemName, e.Font,
				new SolidBrush(Color.Black), re);

			//価格を表示
			string strPrice = string.Format("価格 {0:#,##0}円", tIF.itemPrice);
			// The price is measured at full tile width so its height can position the next line;
			// it is drawn right-aligned just below the tile's midpoint.
			SizeF sz = e.Graphics.MeasureString(strPrice, e.Font, e.Bounds.Width - 4);

			StringFormat fmt = new StringFormat();
			fmt.Alignment = StringAlignment.Far;
			re = new RectangleF(e.Bounds.Left + 2, e.Bounds.Top + e.Bounds.Height /2 + 2, e.Bounds.Width - 4, sz.Height);

			e.Graphics.DrawString(strPrice, e.Font,
				new SolidBrush(Color.FromArgb(225, 0, 0)), re, fmt);

			// fltB is the running top of the next text line below the price.
			fltB = e.Bounds.Top + e.Bounds.Height / 2 + 2 + sz.Height;

			//送料込みなら表示
			int iSouRyo = Int32.Parse(tIF.postageFlag);
			// postageFlag 0 means postage included, the same value that picks index 0 of
			// m_strSouRyoText; only that case adds a line.
			if(iSouRyo == 0)
			{
				re = new RectangleF(e.Bounds.Left + 2, fltB, e.Bounds.Width - 4, sz.Height);
				e.Graphics.DrawString("送料込！", e.Font, new SolidBrush(Color.RoyalBlue), re, fmt);
				fltB += sz.Height;
			}
		}

		/// <summary>
		/// 商品検索リストの選択Index変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstSyoHin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Runs before the early return, so the delete button's enabled state also follows a
			// cleared selection.
			this.setDelFavoriteButtonState();

			int iSelIndex = this.lstSyoHin.SelectedIndex;
			if(iSelIndex == -1) return;

			//詳細情報を表示
			this.dispItemDescription((CItemInfo)this.lstSyoHin.SelectedItem);
			// Clearing the favourites selection makes its handler reset m_intSelFavorite to -1, so
			// only one list appears selected.
			this.lstFavorite.SelectedIndex = -1;
		}

		/// <summary>
		/// 商品検索リストのMouseMoveイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstSyoHin_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Drags the list by the mouse offset from m_ptMove while m_blMove is set; the flag is
			// cleared during the move so that a re-entrant move during the relocation is skipped.
			if(this.m_blMove == false)
				return;

			this.m_blMove = false;
			// For m_ptMove at (10,10) and the mouse now at (15,12), the list moves 5 pixels right
			// and 2 down.
			Point pt = new Point(this.lstSyoHin.Location.X - (this.m_ptMove.X - e.X), this.lstSyoHin.Location.Y - (this.m_ptMove.Y - e.Y));
			this.lstSyoHin.Location = pt;
			this.m_blMove = true;
		}

		/// <summary>
		/// 商品検索リストのMouseUpイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstSyoHin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.m_blMove = false;
		}
		#endregion

		/// <summary>
		/// 商品詳細情報を表示する
		/// </summary>
		/// <param name="objItemInfo"></param>
		private void dispItemDescription(CItemInfo objItemInfo)
		{
			int iValue = 0;
			// The picture is cleared first on both paths, so a failed download leaves the box
			// empty instead of showing the previous item.
			this.picImage.Image = null;

			// Null clears every field, hides the add-to-favourites button and forgets
			// m_objItemInfo; callers use this before changing the list.
			if (objItemInfo == null)
			{
				this.lblItemName.Text = "";
				this.lblPrice.Text = "";
				this.lblSouRyo.Text = "";
				this.lblCard.Text = "";
				this.lblCard.BackColor = Color.Transparent;
				this.lblShopName.Text = "";
				this.txtItemDesc.Text = "";
				this.btnAddFavorite.Visible = false;
				this.m_objItemInfo = null;
				this.pnlSyoSai.Refresh();
				return;
			}

			this.picImage.Image = null;
			// Only a non-empty medium-image URL is fetched; the download runs synchronously on the
			// UI thread and any failure is ignored.
			if(CUtil.StringLength(objItemInfo.mediumImageUrl) > 0)
			{
				using(WebClient client = new WebClient())
				{
					try
					{
						//応答は最後まで読み切り、接続を解放してから画像にする
						this.picImage.Image = Image.FromStream(new System.IO.MemoryStream(client.DownloadData(objItemInfo.mediumImageUrl)));
					}
					catch
					{
					}
				}
			}

			this.lblItemName.Text = objItemInfo.itemName;
			this.lblPrice.Text = string.Format("{0:#,##0}円", objItemInfo.itemPrice);

			// postageFlag must parse to 0 or 1, and creditCardFlag to 0, 1 or 2, because they
			// index the text arrays set in Initialize; postage-included is shown in red.
			iValue = Int32.Parse(objItemInfo.postageFlag);
			this.lblSouRyo.Text = this.m_strSouRyoText[iValue];
			this.lblSouRyo.ForeColor = iValue == 0 ? Color.Red : Color.Black;

			iValue = Int32.Parse(objItemInfo.creditCardFlag);
			this.lblCard.Text = this.m_strCardText[iValue];
			// Card flag 0 gets a white background, other values azure.
			this.lblCard.BackColor = iValue == 0 ? Color.White : Color.Azure;

			this.lblShopName.Text = objItemInfo.shopName;
			this.txtItemDesc.Text = objItemInfo.itemCaption;

			// m_objItemInfo is what the item-page, shop-page and add-to-favourites actions use.
			this.m_objItemInfo = objItemInfo.Clone();
			// Adding to favourites is offered only while search results are shown.
			this.btnAddFavorite.Visible = this.m_dispMode == (int)DispModeValues.SEARCH_RESULT;
		}

		/// <summary>
		/// 商品詳細情報をクリアする
		/// </summary>
		private void clearItemDescription()
		{
			// Unlike dispItemDescription(null), this resets the label backgrounds to the control
			// colour and leaves the picture, the add button and m_objItemInfo unchanged;
			// Initialize calls it once.
			this.lblItemName.Text = "";
			this.lblPrice.Text = "";
			this.lblSouRyo.Text = "";
			this.lblSouRyo.BackColor = SystemColors.Control;
			this.lblCard.Text = "";
			this.lblCard.BackColor = SystemColors.Control;
			this.lblShopName.Text = "";
			this.txtItemDesc.Text = "";
		}

		/// <summary>
		/// パネルのnameから数字だけを取り出しIntegerで返す
		/// </summary>
		/// <param name="pnl"></param>
		/// <returns></returns>
		private int getPanelIndex(Panel pnl)
		{
			// Takes the first run of digits in the panel name, so a name ending in 12 yields 12; a
			// name with no digits throws.
			if(!System.Text.RegularExpressions.Regex.IsMatch(pnl.Name, @"(\d+)"))
				throw new Exception(string.Format("このPanelオブジェクトのNameの形式が不正です（{0}）", pnl.Name));

			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(pnl.Name, @"(\d+)");
			return Int32.Parse(m.Groups[0].Value);
		}

		/// <summary>
		/// 商品一覧データを画面に表示します
		/// </summary>
		private void SetUpSyoHinDisplay()
		{
			// setDispMode runs inside the update block and resets sorting and the selection mode
			// for search results; a null item array leaves the list empty.
			this.lstSyoHin.BeginUpdate();

			this.setDispMode((int)DispModeValues.SEARCH_RESULT);
			//商品リストをクリアします
			this.lstSyoHin.Items.Clear();
			//商品リストを追加します（０件の場合は空のまま）
			CItemInfo[] objItems = this.m_objItemList.getItemList();
			if(objItems != null)
				this.lstSyoHin.Items.AddRange(objItems);

			this.lstSyoHin.EndUpdate();
		}

		#region イベント処理メソッド
		/// <summary>
		/// 検索結果を保存する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSaveResult_Click(object sender, System.EventArgs e)
		{
			this.SaveResultFile();
		}

		/// <summary>
		/// 検索結果を保存する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void miSave_Click(object sender, System.EventArgs e)
		{
			this.SaveResultFile();
		}

		/// <summary>
		/// 保存した検索結果を読み込む
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnLoadResult_Click(object sender, System.EventArgs e)
		{
			this.LoadResultFile();
		}

		/// <summary>
		/// 保存した検索結果を読み込む
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void miOpen_Click(object sender, System.EventArgs e)
		{
			this.LoadResultFile();
		}
		#endregion

		/// <summary>
		/// 保存した検索結果を読み込む
		/// </summary>
		private void LoadResultFile()
		{
			CItemList newItemList = null;
			OpenFileDialog dlgOpen = new OpenFileDialog();
			// Opens in the folder created in Initialize and accepts only .xrd files; cancelling
			// does nothing.
			dlgOpen.InitialDirectory = this.m_RESULT_FLD;
			dlgOpen.Filter = "検索結果ファイル(*.xrd)|*.xrd";
			if(dlgOpen.ShowDialog() == DialogResult.Cancel) return;
			
			try
			{
				// The CItemList constructor reads the file; on failure the error is reported and
				// the results on screen stay as they were.
				newItemList = new CItemList(dlgOpen.FileName);
			}
			catch(Exception ex)
			{
				MessageBox.Show(string.Format("エラー！ファイルの読み込みに失敗しました！\n{0}", ex.Message), "検索結果をファイルから読み込む", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			this.setItemList(newItemList);
		}

		/// <summary>
		/// 商品リストを変更する
		/// </summary>
		/// <param name="objItemList"></param>
		private void setItemList(CItemList objItemList)
		{
			// Search mode is set first, then the new list replaces the old one and
			// SetUpSyoHinDisplay rebuilds the tiles from it in full.
			this.setDispMode((int)DispModeValues.SEARCH_RESULT);

			this.m_objItemList = objItemList;
			// Image URLs and stored search conditions come from the new list, so the search form
			// shows the conditions that produced it.
			this.m_strImages = this.m_objItemList.getItemImageURLs();

			CSearchSet objSearchSet = this.m_objItemList.getSearchSet();
			this.setSearchSet(objSearchSet);

			this.SetUpSyoHinDisplay();
		}

		/// <summary>
		/// 検索結果をファイルに保存する
		/// </summary>
		private void SaveResultFile()
		{
			// Only a list produced by a search, a file or the memory can be saved; nothing is
			// written when there is none.
			if(this.m_objItemList == null)
			{
				MessageBox.Show("エラー！検索結果がありません…", "検索結果の保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			SaveFileDialog dlgSave = new SaveFileDialog();
			dlgSave.InitialDirectory = this.m_RESULT_FLD;
			dlgSave.Filter = "検索結果ファイル(*.xrd)|*.xrd";
			if(dlgSave.ShowDialog() == DialogResult.Cancel) return;

			try
			{
				// A failure is reported and the success message is skipped.
				this.m_objItemList.SaveDb(dlgSave.FileName);
			}
			catch(Exception ex)
			{
				MessageBox.Show(string.Format("エラー！ファイルへの保存に失敗しました！\n{0}", ex.Message), "検索結果をファイルに保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			MessageBox.Show("検索結果をファイルに保存できました！", "検索結果をファイルに保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// TextBoxから文字列を取出し返す。
		/// TextBoxが空の場合、nullを返す
		/// </summary>
		/// <param name="txtBox"></param>
		/// <returns></returns>
		private string TextBoxToString(TextBox txtBox)
		{
			// Whitespace-only text counts as empty and yields null; otherwise the untrimmed text
			// is returned.
			if(txtBox.Text.Trim().Length == 0)
				return null;
			else
				return txtBox.Text;
		}

		#region イベント処理メソッド
		/// <summary>
		/// 「商品ページ」クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGoItem_Click(object sender, System.EventArgs e)
		{
			this.GoSyoHinPage();
		}

		/// <summary>
		/// 商品リストをダブルクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstSyoHin_DoubleClick(object sender, System.EventArgs e)
		{
			this.GoSyoHinPage();
		}

		private void GoSyoHinPage()
		{
			// Nothing happens without a selected item or with an empty item URL; otherwise the URL
			// is wrapped by rakutenUtils.buildAffiLink, opened in the browser, and the browser tab
			// brought forward.
			if(this.m_objItemInfo == null) return;
			if(this.m_objItemInfo.url.Length == 0) return;
		
			this.axWebBrowser1.Navigate(rakutenUtils.buildAffiLink(this.m_objItemInfo.url));
			this.tabCtrlMain.SelectedTab = this.tpRakuten;
		}

		/// <summary>
		/// 「ショップ」クリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGoShop_Click(object sender, System.EventArgs e)
		{
			// Same checks and navigation as GoSyoHinPage, using the shop address.
			if(this.m_objItemInfo == null) return;
			if(this.m_objItemInfo.shopUrl.Length == 0) return;

			this.axWebBrowser1.Navigate(rakutenUtils.buildAffiLink(this.m_objItemInfo.shopUrl));
			this.tabCtrlMain.SelectedTab = this.tpRakuten;
		}
		#endregion

		/// <summary>
		/// 楽天市場を操作する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGoRakuten_Click(object sender, System.EventArgs e)
		{
			// Dispatches on the sender among the shared buttons; back, forward and refresh
			// failures, such as at the end of history, are ignored.
			if(sender.Equals(this.btnGoBack))
			{
				try {this.axWebBrowser1.GoBack();} catch{}
			}
			else if(sender.Equals(this.btnGoForward))
			{
				try {this.axWebBrowser1.GoForward();} catch{}
			}
			else if(sender.Equals(this.btnRefresh))
			{
				try {this.axWebBrowser1.Refresh2();} catch{}
			}
			else if(sender.Equals(this.btnTextSize0) || sender.Equals(this.btnTextSize1) || sender.Equals(this.btnTextSize2) || sender.Equals(this.btnTextSize3) || sender.Equals(this.btnTextSize4))
			{
				try{
					// Each text-size button's Tag holds 0 to 4, passed as the level of the
					// browser's zoom command.
					object objTextSize = Int32.Parse(((Button)sender).Tag.ToString());
					object objDummy = null;
					this.axWebBrowser1.ExecWB(SHDocVw.OLECMDID.OLECMDID_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objTextSize, ref objDummy);
				}
				catch
				{
				}
			}
			else if(sender.Equals(this.btnExternal))
			{
				try{
					// Only http and https pages are handed to the system's default browser; the
					// blank start page is ignored.
					if(this.axWebBrowser1.LocationURL.StartsWith("http"))
						Process.Start(this.axWebBrowser1.LocationURL);
				}
				catch
				{
				}
			}
			else if(sender.Equals(this.btnGoOfficial))
			{
				// Checked before the generic branch, because this button's Tag is also rewritten
				// by SetRakutenSideButton.
				this.axWebBrowser1.Navigate(OFFICIAL_SITE);
				return;
			}
			else
			{
				Button btn = (Button)sender;
				// Shortcut buttons navigate to their Tag, which holds a link only after
				// SetRakutenSideButton has run; any other Tag is ignored.
				if(btn.Tag == null || !btn.Tag.ToString().StartsWith("http"))
					return;

				this.axWebBrowser1.Navigate(btn.Tag.ToString());
			}
		}
		public const string OFFICIAL_SITE = "http://official-site.example/";

		/// <summary>
		/// メインのタブ切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabCtrlMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.setTabControls();
		}

		/// <summary>
		/// 表示中のメインタブに合わせて左側のタブページとタイトルを切り替える
		/// </summary>
		private void setTabControls()
		{
			// Left tabs are removed and added again so each main tab shows its own set; added
			// pages go to the end, so the order of these calls fixes the tab order. The browsing
			// tab also selects the search page and sets the caption.
			if(this.tabCtrlMain.SelectedTab == this.tpBura)
			{
				setTabPageOnOff(this.tabCtrlLeft, this.tpSideRaku, false);
				setTabPageOnOff(this.tabCtrlLeft, this.tpBookMark, false);
				setTabPageOnOff(this.tabCtrlLeft, this.tpSearch, true);
				setTabPageOnOff(this.tabCtrlLeft, this.tpFavorite, true);
				setTabPageOnOff(this.tabCtrlLeft, this.tpToday, true);
				this.tabCtrlLeft.SelectedTab = this.tpSearch;
				this.Text = m_strFormTitle + "：楽天ウェブサービスを利用して検索！";
				return;
			}

			if(this.tabCtrlMain.SelectedTab == this.tpRakuten)
			{
				setTabPageOnOff(this.tabCtrlLeft, this.tpSearch, false);
				setTabPageOnOff(this.tabCtrlLeft, this.tpFavorite, false);
				setTabPageOnOff(this.tabCtrlLeft, this.tpToday, false);
				setTabPageOnOff(this.tabCtrlLeft, this.tpSideRaku, true);
				setTabPageOnOff(this.tabCtrlLeft, this.tpBookMark, true);
				// The caption is rebuilt from m_strFormTitle each time, so it never accumulates
				// suffixes.
				this.Text = m_strFormTitle + "：楽天市場で楽しくお買い物♪";
			}
		}

		/// <summary>
		/// タブページの表示・非表示を切り替える
		/// </summary>
		/// <param name="tabCtrl"></param>
		/// <param name="tabPage"></param>
		/// <param name="blOnOff"></param>
		private void setTabPageOnOff(TabControl tabCtrl, TabPage tabPage, bool blOnOff)
		{
			// Membership is checked first, so a page is never added twice and removing an absent
			// page does nothing.
			if(blOnOff && !tabCtrl.TabPages.Contains(tabPage))
			{
				tabCtrl.TabPages.Add(tabPage);
				return;
			}

			if(!blOnOff && tabCtrl.TabPages.Contains(tabPage))
				tabCtrl.TabPages.Remove(tabPage);
		}

		/// <summary>
		/// キーワード入力中にEnterで検索する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in the keyword box searches as the search button does: only while the button
			// is enabled, and with the search panel disabled during the search.
			if(e.KeyChar == '\r' && this.cmbSearch.Enabled)
				this.cmbSearch_Click(sender, e);
		}

		/// <summary>
		/// ブラウザーのステータス文字列をステータスバーに表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void axWebBrowser1_StatusTextChange(object sender, AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEvent e)
		{
			this.statusBar1.Text = e.text;
		}

		/// <summary>
		/// ページ読み込み完了時にアドレスとタイトルを表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void axWebBrowser1_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			// Only http addresses are shown; the blank start page and other schemes clear both
			// boxes, which also blocks bookmarking, since btnAddBookMark_Click requires an http
			// address.
			if(this.axWebBrowser1.LocationURL.StartsWith("http"))
			{
				this.txtSiteURL.Text = this.axWebBrowser1.LocationURL;
				this.txtSiteTitle.Text = this.axWebBrowser1.LocationName;
				return;
			}

			this.txtSiteURL.Text = "";
			this.txtSiteTitle.Text = "";
		}

		/// <summary>
		/// ナビゲーションエラー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void axWebBrowser1_NavigateError(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent e)
		{
		}

		/// <summary>
		/// フォームの初期化を行う
		/// </summary>
		private void Initialize()
		{
			// The designer caption becomes the base for the per-tab captions. Parameters must be
			// loaded before the first-run check, which reads the SET_UP entry, and cancelling
			// first-run setup returns before anything else is initialised.
			m_strFormTitle = this.Text;

			//パラメーターを読み込む
			SetUpParameter();

			//初回起動時は初期設定フォームを表示する
			if (m_objParam.getIppan("SET_UP") == null)
				if (!doSetup()) return;

			//開発用IDが設定されていなければ検索ボタンを使用不可とする
			this.cmbSearch.Enabled = CUtil.StringLength(CRws.RWS_DEV_ID) > 10;

			//並び順のコンボボックスリストを設定
			ArrayList comboBoxItems = new ArrayList();
			// Item order matters: the selected index is saved in search sets and also indexes
			// rakutenUtils.strSortValue in buildSearchURL, while the Value string is what the web
			// service receives.
			comboBoxItems.Add(new ComboBoxItem("更新順（新→古）", "-updateTimestamp"));
			comboBoxItems.Add(new ComboBoxItem("レビュー件数順", "-reviewCount"));
			comboBoxItems.Add(new ComboBoxItem("価格順（安→高）", "+itemPrice"));
			comboBoxItems.Add(new ComboBoxItem("価格順（高→安）", "-itemPrice"));
			comboBoxItems.Add(new ComboBoxItem("更新順（古→新）", "+updateTimestamp"));
			comboBoxItems.Add(new ComboBoxItem("ランダム", "random"));
			// With a data source and Text/Value members, do_KeywordSearch can cast SelectedItem to
			// ComboBoxItem and read Value.
			this.cmbSort.DataSource = comboBoxItems;
			this.cmbSort.DisplayMember = "Text";
			this.cmbSort.ValueMember = "Value";

			//ＡＮＤＯＲコンボボックスリストを設定
			ArrayList comboBoxAndOr = new ArrayList();
			// Index 0 means all words and 1 any word; buildSearchURL maps them to A and O.
			comboBoxAndOr.Add(new ComboBoxItem("をすべて含む", "0"));
			comboBoxAndOr.Add(new ComboBoxItem("のいずれかを含む", "1"));
			this.cmbAndOr.DataSource = comboBoxAndOr;
			this.cmbAndOr.DisplayMember = "Text";
			this.cmbAndOr.ValueMember = "Value";

			//送料・カードの表示文字列（添字はpostageFlag・creditCardFlagの値）
			this.m_strSouRyoText = new string[] {"（送料込）", "（送料別）"};
			this.m_strCardText = new string[] {"[カード不可]", "[カード可]", "[カード判別不能]"};

			this.txtItemDesc.BackColor = Color.White;
			this.txtSiteURL.BackColor = Color.WhiteSmoke;
			this.txtSiteTitle.BackColor = Color.WhiteSmoke;

			Test();

			//取得件数のキーを設定
			this.cmbGetItemNum.SelectedIndex = 1;

			//ダミービットマップを生成
			m_BmpNoimg = new Bitmap(30, 30);

			//検索結果保存先の特定と作成
			m_RESULT_FLD = AppDomain.CurrentDomain.BaseDirectory + "検索結果\\";
			// The results folder sits beside the executable and is created if needed before the
			// open and save dialogs use it.
			CUtil.prepareFolder(m_RESULT_FLD);

			//商品詳細クリア
			clearItemDescription();

			//Webブラウザーのコントロールを設定
			this.axWebBrowser1.Navigate("about:blank");

			//ステータスバーを初期化
			this.statusBar1.Text = "";

			//楽天市場サイドバーのボタンタグに書き込む
			this.SetRakutenSideButton();

			//Favoriteの初期化
			SetUpFavorite();

			//Bookmarkの初期化
			SetUpBookMark();

			//商品一覧の設定
			lstSyoHin.ColumnWidth = m_cell_Width;
			// Tile size and list size set here override the designer values.
			lstSyoHin.ItemHeight = m_cell_Height;
			lstSyoHin.Location = new Point(0, 0);
			lstSyoHin.Size = new Size(this.pnlBase.Width, this.pnlBase.Height);

			//検索履歴の初期化
			this.m_objSearchHistory = CSearchHistory.getInstance();

			//画像キャッシュ機能の初期化
			this.m_ImageBuffer = CImageBuffer.getInstance();

			//リストの表示モードを設定
			setDispMode((int)DispModeValues.SEARCH_RESULT);

			//検索結果メモリーの初期化
			this.m_today = CTodaySearch.getInstance();
			// The memory list is filled while its tab is still present; then every left page is
			// removed and setTabControls adds back those for the current main tab in a fixed
			// order.
			this.UpdateTodaySearch();

			//タブページの表示状態を設定する
			setTabPageOnOff(this.tabCtrlLeft, this.tpSearch, false);
			setTabPageOnOff(this.tabCtrlLeft, this.tpFavorite, false);
			setTabPageOnOff(this.tabCtrlLeft, this.tpToday, false);
			setTabPageOnOff(this.tabCtrlLeft, this.tpSideRaku, false);
			setTabPageOnOff(this.tabCtrlLeft, this.tpBookMark, false);
			this.setTabControls();
		}

		/// <summary>
		/// 楽天市場サイドバーボタンに楽天市場アフィリエイトリンクをＴａｇプロパティに格納する
		/// </summary>
		private void SetRakutenSideButton()
		{
			// Each shortcut button's Tag starts as a key such as MARKET, which is looked up in the
			// parameters and wrapped as a link. The Tag is overwritten, so this must run only
			// once.
			foreach(System.Windows.Forms.Control c in this.pnlShortCuts.Controls)
			{
				if(c.GetType() == typeof(System.Windows.Forms.Button))
				{
					c.Tag = rakutenUtils.buildAffiLink(this.m_objParam.getSiteURL(c.Tag.ToString()));
				}
			}
		}

		/// <summary>
		/// 初期設定フォームを表示する
		/// </summary>
		private bool doSetup()
		{
			// Cancel exits the application and returns false so Initialize stops; otherwise SET_UP
			// is recorded, so the dialog is skipped on later starts.
			frmSetup frmSetup = new frmSetup();
			DialogResult drResult = frmSetup.ShowDialog();
			//終了ボタンが押された場合はアプリケーションを終了する
			if(drResult == DialogResult.Cancel)
			{
				frmSetup = null;
				Application.Exit();
				return false;
			}
			//開発用IDへの書込
			if(frmSetup.TORIAEZU == false)
			{
				// When the dialog's TORIAEZU flag is false, its developer ID is stored and read
				// back into CRws.RWS_DEV_ID.
				m_objParam.setIppan("DEVELOPER_ID", frmSetup.DEVELOPER_ID);
				CRws.RWS_DEV_ID = m_objParam.getIppan("DEVELOPER_ID");
			}

			//設定済みであることを書込み
			m_objParam.setIppan("SET_UP", "DONE");

			frmSetup = null;

			return true;
		}

		/// <summary>
		/// パラメーターファイルを取りこむ
		/// </summary>
		private void SetUpParameter()
		{
			//パラメータ設定クラスを取得
			m_objParam = CParams.getInstance();
			//楽天ウェブサービスアカウント情報を反映
			CRws.RWS_DEV_ID = m_objParam.getIppan("DEVELOPER_ID");
		}

		/// <summary>
		/// テスト用メソッド
		/// </summary>
		private void Test()
		{
		}

		/// <summary>
		/// お気に入りの初期化
		/// </summary>
		private void SetUpFavorite()
		{
			// The favourites store is fetched once; a null item list becomes an empty list so
			// later code can count and index it without checks.
			if(this.m_objFavorite == null)
				this.m_objFavorite = CFavorite.getInstance();

			this.m_Favorite = this.m_objFavorite.getItemList();
			if(this.m_Favorite == null)
				this.m_Favorite = new System.Collections.ArrayList();

			this.SetUpFavoritePanels();
		}

		/// <summary>
		/// お気に入りのリスト更新
		/// </summary>
		private void SetUpFavoritePanels()
		{
			// Rebuilds the rows from m_Favorite, so row i always shows entry i.
			this.lstFavorite.BeginUpdate();

			this.lstFavorite.Items.Clear();
			for(int i = 0; i < this.m_Favorite.Count; i++)
				this.lstFavorite.Items.Add(((CFavoriteItem)this.m_Favorite[i]).itemName);

			this.lstFavorite.EndUpdate();
		}

		/// <summary>
		/// お気に入りパネルのPaint
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pnlFavorite_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The digits in the panel name pick the favourite; the panel at m_intSelFavorite is
			// tinted Linen, the others use the control colour, and an out-of-range index draws
			// nothing.
			Panel pnl = (Panel)sender;
			int iIndex = this.getPanelIndex(pnl);
			if(this.m_Favorite == null || this.m_Favorite.Count <= iIndex) return;

			CFavoriteItem objFavItem = (CFavoriteItem)this.m_Favorite[iIndex];

			if(this.m_intSelFavorite == iIndex)
				pnl.BackColor = Color.Linen;
			else
				pnl.BackColor = SystemColors.Control;

			RectangleF re = new RectangleF(5, 5, pnl.Width - 10, 50);
			e.Graphics.DrawString(objFavItem.itemName, pnl.Font, new SolidBrush(Color.Black), re);
		}

		/// <summary>
		/// お気に入りパネルのClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pnlFavorite_Click(object sender, System.EventArgs e)
		{
			// Shows the favourite, records it as selected and repaints the favourites panel so the
			// highlight moves; the add button is hidden because the item is already a favourite.
			Panel pnl = (Panel)sender;
			int iIndex = this.getPanelIndex(pnl);
			if(this.m_Favorite == null || this.m_Favorite.Count <= iIndex) return;

			this.dispItemDescription((CItemInfo)this.m_Favorite[iIndex]);
			this.m_objItemInfo = (CItemInfo)this.m_Favorite[iIndex];
			this.btnAddFavorite.Visible = false;

			this.m_intSelFavorite = iIndex;
			this.pnlFavorites.Refresh();
		}

		#region イベント処理メソッド
		/// <summary>
		/// 「お気に入りに追加」ボタンClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddFavorite_Click(object sender, System.EventArgs e)
		{
			//選択されていない場合は何もしない
			if(this.m_objItemInfo == null) return;

			// A failed add is reported, but the list is still reloaded and redrawn.
			try
			{
				this.m_objFavorite.setItem(new CFavoriteItem(this.m_objItemInfo, ""));
			}
			catch(Exception ex)
			{
				MessageBox.Show(string.Format("「気になる商品」の追加でエラーが発生しました！\nエラー＝{0}", ex.Message), "「気になる商品」に追加", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			this.m_Favorite = this.m_objFavorite.getItemList();
			if(this.m_Favorite == null)
				this.m_Favorite = new System.Collections.ArrayList();
			

			//パネルを描きなおす
			this.SetUpFavoritePanels();
			// Switches to the favourites tab so the new entry is visible.
			this.tabCtrlLeft.SelectedTab = this.tpFavorite;
		}

		/// <summary>
		/// 選択されている商品をお気に入りから削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void delFavorite_Click(object sender, System.EventArgs e)
		{
			// Reached from the favourites list's context menu; the right click has already
			// selected the row under the pointer through fireLeftClick.
			if(this.lstFavorite.SelectedIndex == -1)
				return;

			int selIndex = this.lstFavorite.SelectedIndex;

			try
			{
				this.dispItemDescription(null);

				CFavoriteItem objFavorite = (CFavoriteItem)this.m_Favorite[selIndex];
				
				// Deletes by item code and saves at once.
				this.m_objFavorite.deleteItem(objFavorite.itemCode, false);
				this.m_objFavorite.SaveDb();

				// The row is removed from the list directly. The main list, when it shows the
				// favourites, loses the tiles of the deleted item and keeps its sort and filters.
				// m_Favorite is then reloaded so list rows and data indexes line up again.
				this.lstFavorite.Items.RemoveAt(selIndex);
				// The reverse loop keeps the indexes of rows not yet visited valid while rows are
				// removed.
				if(this.m_dispMode == (int)DispModeValues.FAVORITE)
					for(int i = this.lstSyoHin.Items.Count - 1; i >= 0; i--)
						if(((CItemInfo)this.lstSyoHin.Items[i]).itemCode == objFavorite.itemCode)
							this.lstSyoHin.Items.RemoveAt(i);

				this.m_Favorite = this.m_objFavorite.getItemList();
				if(this.m_Favorite == null)
					this.m_Favorite = new System.Collections.ArrayList();
			
				this.lstFavorite.Refresh();
			}
			catch(Exception ex)
			{
				MessageBox.Show(string.Format("「気になる商品」からの削除でエラーが発生しました！\nエラー＝{0}", ex.Message), "「気になる商品」から削除", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion

		#region イベント処理メソッド
		/// <summary>
		/// お気に入りリストの選択Index変更イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstFavorite_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int selIndex = this.lstFavorite.SelectedIndex;

			//選択Indexが無い場合はm_intSelFavoriteも直す
			if (selIndex == -1)
			{
				this.m_intSelFavorite = -1;
				return;
			}

			//お気に入りが０件の場合は動作しない
			if (this.m_Favorite == null || this.m_Favorite.Count <= selIndex) return;

			//モードが検索結果だったら、リストをクリアする
			if (this.m_dispMode == (int)DispModeValues.SEARCH_RESULT)
			{
				this.lstSyoHin.Items.Clear();
			}

			// FAVORITE is assigned directly instead of through setDispMode, so sort buttons,
			// filters and selection mode stay as they were; the tiles are cleared only when coming
			// from search results.
			this.m_dispMode = (int)DispModeValues.FAVORITE;
			this.dispItemDescription((CItemInfo)this.m_Favorite[selIndex]);
			this.m_intSelFavorite = selIndex;
		}

		/// <summary>
		/// お気に入りリストのDrawItem
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstFavorite_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Rows alternate Linen and Azure, with selected rows yellow; text comes from
			// m_Favorite, so rows beyond its count draw nothing.
			int index = e.Index;
			if(index == -1) return;

			//お気に入りが０件の場合は動作しない
			if(this.m_Favorite == null || this.m_Favorite.Count <= index) return;

			CFavoriteItem fav = (CFavoriteItem)this.m_Favorite[index];

			RectangleF re = new RectangleF(e.Bounds.Left + 2, e.Bounds.Top + 3, e.Bounds.Width - 4, e.Bounds.Height - 6);

			if (e.State == DrawItemState.Selected)
			{
				e.Graphics.FillRectangle(new SolidBrush(Color.Yellow),e.Bounds);
			}
			else if (e.State == DrawItemState.None)
			{
				if (e.Index % 2 == 0)
				{
					e.Graphics.FillRectangle(new SolidBrush(Color.Linen), e.Bounds);
				}
				else
				{
					e.Graphics.FillRectangle(new SolidBrush(Color.Azure), e.Bounds);
				}
			}

			e.Graphics.DrawString(fav.itemName, e.Font,
				new SolidBrush(Color.Black), re);
		}
		#endregion

		/// <summary>
		/// テスト関数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 選択している気になる商品を削除する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelFavorite_Click(object sender, System.EventArgs e)
		{
			// Deletes every selected tile; in favourites view the list allows multiple selection
			// and its items are favourite entries.
			if(MessageBox.Show("選択されている「気になる商品」を削除します。\nよろしいですか",
				"「気になる商品」の削除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			CFavoriteItem f = null;
			// Walks the selection backwards so that removing an item does not shift the entries
			// still to be visited.
			for(int i = this.lstSyoHin.SelectedItems.Count-1; i >= 0; i--)
			{
				f = (CFavoriteItem)this.lstSyoHin.SelectedItems[i];
				this.m_objFavorite.deleteItem(f.itemCode, false);
				this.lstSyoHin.Items.Remove(this.lstSyoHin.SelectedItems[i]);
			}
			// One save after all deletions, then SetUpFavorite reloads m_Favorite and rebuilds the
			// side list.
			m_objFavorite.SaveDb();

			this.SetUpFavorite();

			this.lstSyoHin.Refresh();
		}

		/// <summary>
		/// ブックマークの初期化
		/// </summary>
		private void SetUpBookMark()
		{
			// Loads stored bookmarks as list rows; an empty store leaves the list empty.
			m_objBookMarks = CBookMarks.getInstance();

			ArrayList bm = m_objBookMarks.getBookMarks();
			if(bm.Count > 0)
			{
				this.lstBookMark.Items.AddRange(bm.ToArray());
			}
		}

		/// <summary>
		/// ブックマークリストのDrawItem
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstBookMark_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Even rows are azure, odd rows use the default background and selected rows are
			// yellow; the title is inset by 2 and 3 pixels.
			int index = e.Index;
			if(index == -1) return;

			if(this.lstBookMark.Items.Count == 0) return;

			CBookMarkItem bm = (CBookMarkItem)this.lstBookMark.Items[index];

			RectangleF re = new RectangleF(e.Bounds.Left + 2, e.Bounds.Top + 3, e.Bounds.Width - 4, e.Bounds.Height - 6);

			if (e.State == DrawItemState.Selected)
			{
				e.Graphics.FillRectangle(new SolidBrush(Color.Yellow),e.Bounds);
			}
			else if (e.State == DrawItemState.None)
			{
				if (e.Index % 2 == 0)
				{
					e.Graphics.FillRectangle(new SolidBrush(Color.Azure), e.Bounds);
				}
				else
				{
					e.DrawBackground();
				}
			}

			e.Graphics.DrawString(bm.TITLE, e.Font,
				new SolidBrush(Color.Black), re);
		}

		#region イベント処理メソッド
		/// <summary>
		/// ブックマークに追加ボタン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddBookMark_Click(object sender, System.EventArgs e)
		{
			//対象ページのアドレスが存在しない場合は何もしない
			if(!this.txtSiteURL.Text.StartsWith("http")) return;
			
			//データが既に存在するか確認し、あったら何もしない
			if(this.m_objBookMarks.Contains(this.txtSiteURL.Text))
			{
				// A URL already stored is rejected before the title dialog opens.
				MessageBox.Show("このURLは既にブックマークに登録されています…", "ブックマークに追加", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// The title dialog starts with the page title; unless it is confirmed with OK, the
			// page title is used unchanged.
			CBookMarkItem objItem = new CBookMarkItem(this.BookMarkModify(this.txtSiteTitle.Text, false), this.txtSiteURL.Text);
			// The item is added to both the store and the list, so list rows keep matching the
			// stored bookmarks.
			this.m_objBookMarks.addBookMarkData(objItem);
			this.lstBookMark.Items.Add(objItem);
			this.tabCtrlLeft.SelectedTab = this.tpBookMark;
		}
		#endregion

		/// <summary>
		/// ブックマークのタイトルを編集する
		/// </summary>
		/// <param name="strTitle"></param>
		/// <param name="blCancel"></param>
		/// <returns></returns>
		private string BookMarkModify(string strTitle, bool blCancel)
		{
			// Returns the dialog's TITLE only on OK; otherwise the title passed in.
			frmBookMarkTitle frmBmTitle = new frmBookMarkTitle(strTitle, blCancel);
			if(frmBmTitle.ShowDialog() == DialogResult.OK)
				strTitle = frmBmTitle.TITLE;
			frmBmTitle = null;
			return strTitle;
		}

		#region イベント処理メソッド
		/// <summary>
		/// ページを開くボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnShowBookMark_Click(object sender, System.EventArgs e)
		{
			this.ShowBookMarkPage();
		}

		/// <summary>
		/// 削除ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelBookMark_Click(object sender, System.EventArgs e)
		{
			if(this.lstBookMark.SelectedIndex == -1)
				return;

			// The store entry is removed before the row, while SelectedItem still refers to it.
			this.m_objBookMarks.delBookMark((CBookMarkItem)this.lstBookMark.SelectedItem);
			this.lstBookMark.Items.RemoveAt(this.lstBookMark.SelectedIndex);
		}

		/// <summary>
		/// ブックマークをダブルクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstBookMark_DoubleClick(object sender, System.EventArgs e)
		{
			this.ShowBookMarkPage();
		}
		#endregion
		
		/// <summary>
		/// ブックマークのページを開く
		/// </summary>
		private void ShowBookMarkPage()
		{
			if(this.lstBookMark.SelectedIndex == -1)
				return;

			this.axWebBrowser1.Navigate(((CBookMarkItem)this.lstBookMark.SelectedItem).URL);
		}

		#region イベント処理メソッド
		/// <summary>
		/// ブックマークのタイトルを変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnModifyBookMark_Click(object sender, System.EventArgs e)
		{
			// An unchanged title does nothing; otherwise the list's item is edited in place,
			// handed back to the store through addBookMarkData, and the list repaints to show it.
			if(this.lstBookMark.SelectedIndex == -1) return;

			string strBefore = ((CBookMarkItem)this.lstBookMark.SelectedItem).TITLE;
			string strAfter = this.BookMarkModify(strBefore, true);

			//変更なしだったら何もしない
			if(strBefore == strAfter) return;

			//セットし直す
			((CBookMarkItem)this.lstBookMark.SelectedItem).TITLE = strAfter;
			this.m_objBookMarks.addBookMarkData((CBookMarkItem)this.lstBookMark.SelectedItem);

			this.lstBookMark.Refresh();
		}
		#endregion

		#region 検索履歴
		/// <summary>
		/// 検索履歴を今行った検索の形式で保存
		/// </summary>
		private void addSearchHistory()
		{
			// Records the conditions stored with the list, which getRwsItems captured from the
			// controls before this runs.
			this.m_objSearchHistory.addHistory(this.m_objItemList.getSearchSet());
		}

		/// <summary>
		/// 検索条件ギャラリーを表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDispHistory_Click(object sender, System.EventArgs e)
		{
			// The history dialog is created once and reused; it opens next to the pointer, and on
			// OK its selection is copied into the search controls.
			if(this.m_SearchHisForm == null)
				this.m_SearchHisForm = new frmSearchHis(this.m_objSearchHistory);

			this.m_SearchHisForm.Location = new Point(Cursor.Position.X + 20, Cursor.Position.Y);
			if(this.m_SearchHisForm.ShowDialog() == DialogResult.OK)
			{
				//選択されたものが設定される
				this.setSearchSet(this.m_SearchHisForm.SelectedItem);

				//フォーカスを「検索」ボタンに持ってくる
				this.cmbSearch.Focus();	
			}
		}

		/// <summary>
		/// 検索条件をデフォルト値にする
		/// </summary>
		private void initSearchSet()
		{
			// Restores the default conditions; index 1 of the count combo is 30 items.
			this.txtKeyword.Text = "";
			this.cmbAndOr.SelectedIndex = 0;
			this.txtJyoGaiWord.Text = "";
			this.cmbSort.SelectedIndex = 0;
			this.cmbGetItemNum.SelectedIndex = 1;
			this.chkBound.Checked = true;
			this.txtMin.Text = "";
			this.txtMax.Text = "";
		}

		/// <summary>
		/// 検索条件をセットする
		/// </summary>
		/// <param name="objSearchSet"></param>
		private void setSearchSet(CSearchSet objSearchSet)
		{
			// Stored indexes go straight into the combos, so they must match the item order set in
			// Initialize; a price of -1 means an empty box.
			this.txtKeyword.Text = objSearchSet.KeyWord == null ? "" : objSearchSet.KeyWord;
			this.cmbAndOr.SelectedIndex = objSearchSet.AndOr;
			this.txtJyoGaiWord.Text = objSearchSet.NGWord == null ? "" : objSearchSet.NGWord;
			this.cmbSort.SelectedIndex = objSearchSet.SortMethod;
			this.cmbGetItemNum.SelectedIndex = objSearchSet.ItemNum;
			this.chkBound.Checked = objSearchSet.Field;
			this.txtMin.Text = objSearchSet.MinPrc == -1 ? "" : objSearchSet.MinPrc.ToString();
			this.txtMax.Text = objSearchSet.MaxPrc == -1 ? "" : objSearchSet.MaxPrc.ToString();
		}

		/// <summary>
		/// 検索条件を取り出す。
		/// </summary>
		/// <returns></returns>
		private CSearchSet getSearchSet()
		{
			// Blank text becomes null and blank prices -1, the inverse of setSearchSet.
			CSearchSet objSearchSet = new CSearchSet();
			objSearchSet.KeyWord = this.TextBoxToString(this.txtKeyword);
			objSearchSet.AndOr = this.cmbAndOr.SelectedIndex;
			objSearchSet.NGWord = this.TextBoxToString(this.txtJyoGaiWord);
			objSearchSet.SortMethod = this.cmbSort.SelectedIndex;
			objSearchSet.ItemNum = this.cmbGetItemNum.SelectedIndex;
			objSearchSet.Field = this.chkBound.Checked;
			objSearchSet.MinPrc = this.TextBoxToString(this.txtMin) == null ? -1 : Decimal.Parse(this.txtMin.Text);
			objSearchSet.MaxPrc = this.TextBoxToString(this.txtMax) == null ? -1 : Decimal.Parse(this.txtMax.Text);
			return objSearchSet;
		}
		#endregion
		#region イベント処理メソッド
		/// <summary>
		/// 並び順ラジオボタンのイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdSort_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ChangeResSearch();
		}

		/// <summary>
		/// 商品リスト絞込みボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnResSearch_Click(object sender, System.EventArgs e)
		{
			this.ChangeResSearch();
		}

		/// <summary>
		/// チェックボックスのイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkKomi_CheckedChanged(object sender, System.EventArgs e)
		{
			// If checking the box leaves no matches, the box is unchecked again with its handler
			// detached, so the uncheck does not run the filter a second time.
			bool blResult = this.ChangeResSearch();
			if(this.chkKomi.Checked && !blResult)
			{
				this.chkKomi.CheckedChanged -= new System.EventHandler(this.chkKomi_CheckedChanged);
				this.chkKomi.Checked = false;
				this.chkKomi.CheckedChanged += new System.EventHandler(this.chkKomi_CheckedChanged);
			}
		}
		#endregion

		/// <summary>
		/// 結果の絞込みを行う
		/// </summary>
		/// <returns></returns>
		private bool ChangeResSearch()
		{
			// Returns false only when the active filter matched nothing; a mode other than the two
			// values skips filtering and returns false.
			bool blResult = false;

			//表示中の商品詳細はクリア
			dispItemDescription(null);

			switch(this.m_dispMode)
			{
				case (int)DispModeValues.SEARCH_RESULT:
					blResult = ChangeResSearchItems();
					break;
				case (int)DispModeValues.FAVORITE:
					blResult = ChangeResSearchFavorites();
					break;
			}

			//モードに合わせて、保存ボタンの状態を変更
			this.btnSaveResult.Enabled = this.m_dispMode == (int)DispModeValues.SEARCH_RESULT;
			return blResult;
		}

		/// <summary>
		/// フィルタ式のLIKE句に埋め込む文字列をエスケープする
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private string escapeLikeValue(string str)
		{
			// Wildcards and brackets are wrapped in brackets and single quotes are doubled, so the
			// text matches literally inside the quoted LIKE pattern. For example, 50%'s becomes
			// 50[%]''s.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach(char c in str)
			{
				if(c == '*' || c == '%' || c == '[' || c == ']')
					sb.Append('[').Append(c).Append(']');
				else if(c == '\'')
					sb.Append("''");
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// 商品検索結果の絞込みを行う
		/// </summary>
		/// <returns></returns>
		private bool ChangeResSearchItems()
		{
			// With no search list there is nothing to filter, and that counts as success.
			if(this.m_objItemList == null)return true;

			//フィルタをつくる
			System.Text.StringBuilder sbFilter = new System.Text.StringBuilder();
			// Old and new orderings are not handled here; those buttons are hidden in
			// search-result mode.
			string strOrder = "";

			//どれもチェックがない場合は楽天市場検索の場合（デフォルト）と同様なので
			//並び替えなし
			if(this.rdDefault.Checked)
				strOrder = "";
			else if(this.rdLow.Checked)
				strOrder = "[itemPrice] ASC";
			else if(this.rdHigh.Checked)
				strOrder = "[itemPrice] DESC";

			//送料込みのみにチェックがある場合
			if(this.chkKomi.Checked)
			{
				sbFilter.Append("([postageFlag]='0')");
			}

			//キーワードが入力されている場合
			string strKW = this.escapeLikeValue(this.txtResKeyWord.Text.Trim());
			// With both conditions and keyword ABC the filter reads ([postageFlag]='0') AND
			// (([itemName] like '*ABC*') OR ([itemCaption] like '*ABC*')).
			if(strKW.Length > 0)
			{
				if(sbFilter.Length > 0) sbFilter.Append(" AND ");
				sbFilter.AppendFormat("(([itemName] like '*{0}*') OR ([itemCaption] like '*{1}*'))", strKW, strKW);
			}
			
			//上の条件からフィルタを作り出し、商品リストを取得する
			CItemInfo[] ifs = this.m_objItemList.getItemList(sbFilter.ToString(), strOrder);
			// A null result means no match: the message is shown and the tiles on screen stay
			// unchanged.
			if(ifs == null)
			{
				MessageBox.Show("現在の絞込み条件を満たす商品はありません…", "検索結果の絞込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			this.lstSyoHin.BeginUpdate();
			this.lstSyoHin.Items.Clear();
			this.lstSyoHin.Items.AddRange(ifs);
			this.lstSyoHin.EndUpdate();
			return true;
		}


		/// <summary>
		/// お気に入り結果の絞込みを行う
		/// </summary>
		/// <returns></returns>
		private bool ChangeResSearchFavorites()
		{
			// Same filter as for search results, plus ordering on the tourokubi column for the old
			// and new buttons.
			if(this.m_objFavorite == null)return true;

			//フィルタをつくる
			System.Text.StringBuilder sbFilter = new System.Text.StringBuilder();
			string strOrder = "";

			//どれもチェックがない場合は楽天市場検索の場合（デフォルト）と同様なので
			//並び替えなし
			if(this.rdDefault.Checked)
				strOrder = "";
			else if(this.rdLow.Checked)
				strOrder = "[itemPrice] ASC";
			else if(this.rdHigh.Checked)
				strOrder = "[itemPrice] DESC";
			else if(this.rdOld.Checked)
				strOrder = "[tourokubi] ASC";
			else if(this.rdNew.Checked)
				strOrder = "[tourokubi] DESC";

			//送料込みのみにチェックがある場合
			if(this.chkKomi.Checked)
			{
				sbFilter.Append("([postageFlag]='0')");
			}

			//キーワードが入力されている場合
			string strKW = this.escapeLikeValue(this.txtResKeyWord.Text.Trim());
			if(strKW.Length > 0)
			{
				if(sbFilter.Length > 0) sbFilter.Append(" AND ");
				sbFilter.AppendFormat("(([itemName] like '*{0}*') OR ([itemCaption] like '*{1}*'))", strKW, strKW);
			}
			
			//上の条件からフィルタを作り出し、商品リストを取得する
			System.Collections.ArrayList ifs = this.m_objFavorite.getItemList(sbFilter.ToString(), strOrder);
			// The returned ArrayList becomes the tile list, so in this mode the tiles are
			// favourite entries.
			if(ifs == null)
			{
				MessageBox.Show("現在の絞込み条件を満たす商品はありません…", "検索結果の絞込み", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			this.lstSyoHin.BeginUpdate();
			this.lstSyoHin.Items.Clear();
			this.lstSyoHin.Items.AddRange(ifs.ToArray());
			this.lstSyoHin.EndUpdate();

			return true;
		}

		/// <summary>
		/// 現在の表示リストのモードを変更
		/// </summary>
		/// <param name="newDispMode"></param>
		private void setDispMode(int newDispMode)
		{
			// m_dispMode is set before the radio and check boxes change, because those changes
			// fire handlers that refilter according to the mode.
			this.m_dispMode = newDispMode;
			switch(newDispMode)
			{
				case (int)DispModeValues.SEARCH_RESULT:
					this.rdOld.Visible = false;
					this.rdNew.Visible = false;
					// Search mode hides the date orderings, resets to no sorting and allows single
					// selection.
					this.rdDefault.Checked = true;
					this.lstSyoHin.SelectionMode = SelectionMode.One;
					break;
				case (int)DispModeValues.FAVORITE:
					this.rdOld.Visible = true;
					this.rdNew.Visible = true;
					this.rdNew.Checked = true;
					this.txtResKeyWord.Text = "";
					this.chkKomi.Checked = false;
					// Favourites mode shows newest first, clears the keyword and postage filters,
					// and allows multiple selection for bulk delete.
					this.lstSyoHin.SelectionMode = SelectionMode.MultiExtended;
					break;
			}

			this.setDelFavoriteButtonState();
		}

		#region イベント処理メソッド
		/// <summary>
		/// 「気になる商品」展開ボタンClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnFavoriteSpread_Click(object sender, System.EventArgs e)
		{
			// The mode change alone may not refill the tiles, so ChangeResSearch is called
			// explicitly to load the favourites.
			this.setDispMode((int)DispModeValues.FAVORITE);
			this.ChangeResSearch();
		}
		#endregion

		#region 検索結果メモリー
		//現在の検索結果を保存する
		private void addTodaySearch()
		{
			// Stores the current list in the memory, refreshes the memory list and shows its tab.
			this.m_today.addSearchResult(m_objItemList);
			this.UpdateTodaySearch();
			this.tabCtrlLeft.SelectedTab = this.tpToday;
		}

		//検索結果メモリーリストを更新する
		private void UpdateTodaySearch()
		{
			this.lstToday.BeginUpdate();

			// Keys and dates are re-read together so they stay aligned with the rows; an empty
			// memory leaves the list as it was.
			if(this.m_today.COUNT > 0)
			{
				this.m_ItemKeys = this.m_today.getFileNames();
				this.m_TodayFileDates = this.m_today.getFileDates();
				this.lstToday.Items.Clear();
				this.lstToday.Items.AddRange(this.m_ItemKeys);
			}

			this.lstToday.EndUpdate();
		}
		#endregion

		#region 検索結果メモリーリストのイベント
		/// <summary>
		/// 現在の表示モードに合わせて、お気に入りから削除ボタンの状態を変更する
		/// </summary>
		private void setDelFavoriteButtonState()
		{
			// The delete button appears only in favourites mode and is enabled only while at least
			// one tile is selected.
			this.btnDelFavorite.Visible =
				 this.m_dispMode == (int)DispModeValues.FAVORITE;
			this.btnDelFavorite.Enabled = this.lstSyoHin.SelectedItems.Count > 0;
		}

		/// <summary>
		/// 検索結果メモリー一覧のDrawItem
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstToday_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			int index = e.Index;
			if(index == -1) return;

			if(this.lstToday.Items.Count == 0) return;

			// The row's key picks the stored search conditions, which are drawn as a text summary.
			CSearchSet ss = this.m_today.getSearchSet(this.m_ItemKeys[index]);

			RectangleF re = new RectangleF(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);

			if (e.State == DrawItemState.Selected)
			{
				e.Graphics.FillRectangle(new SolidBrush(Color.Yellow),e.Bounds);
			}
			else if (e.State == DrawItemState.None)
			{
				if (e.Index % 2 == 0)
				{
					e.Graphics.FillRectangle(new SolidBrush(Color.Azure), e.Bounds);
				}
				else
				{
					e.DrawBackground();
				}
			}

			string strMsg = CCommonFuncs.SearchSetText(ss);
			e.Graphics.DrawString(strMsg, e.Font,
				new SolidBrush(Color.Black), re);

			SizeF szDraw = e.Graphics.MeasureString(strMsg, e.Font, (int)re.Width);

			// The save date is drawn only when the summary fits the row, right-aligned in red
			// beneath it.
			if(szDraw.Height > re.Height)return;

			strMsg = this.m_TodayFileDates[index].ToString("yyyy/MM/dd HH:mm");
			SizeF szDate = e.Graphics.MeasureString(strMsg, e.Font, (int)re.Width);

			StringFormat fmt = new StringFormat();
			fmt.Alignment = StringAlignment.Far;
			re = new RectangleF(re.Left, re.Top + szDraw.Height + 2, re.Width, szDate.Height);

			e.Graphics.DrawString(strMsg, e.Font,
				new SolidBrush(Color.FromArgb(225, 0, 0)), re, fmt);

		}

		#region イベント処理メソッド
		/// <summary>
		/// 検索結果を表示ボタンClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDispToday_Click(object sender, System.EventArgs e)
		{
			this.DispTodayResult();
		}

		/// <summary>
		/// 検索結果リストＤｏｕｂｌｅＣｌｉｃｋ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstToday_DoubleClick(object sender, System.EventArgs e)
		{
			this.DispTodayResult();
		}

		/// <summary>
		/// 検索結果メモリーを取得して表示する
		/// </summary>
		private void DispTodayResult()
		{
			//商品が選択されていない場合は何もしない
			if(this.lstToday.SelectedIndex == -1) return;
			
			//表示中の商品はクリア
			dispItemDescription(null);

			// Looks up the entry by the key at the selected row and shows it through setItemList,
			// which also restores its search conditions; a failed load leaves the current list.
			CItemList il = this.m_today.getItemList(this.m_ItemKeys[this.lstToday.SelectedIndex]);
			if(il == null)
			{
				MessageBox.Show("検索結果データを読み込むことができませんでした…", "検索結果の読み出し", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			this.setItemList(il);
		}
		#endregion

		/// <summary>
		/// 検索結果メモリーを削除する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeleteTodayResult(object sender, System.EventArgs e)
		{
			//商品が選択されていない場合は何もしない
			if(this.lstToday.SelectedIndex == -1) return;
			
			// The entry is deleted by the key at the selected row before keys and dates are
			// re-read, and only then is the row removed, keeping rows and keys aligned; the tiles
			// and search form are cleared too.
			this.lstToday.BeginUpdate();

			//表示中の商品はクリア
			dispItemDescription(null);
			this.lstSyoHin.Items.Clear();

			this.m_today.delItemList(this.m_ItemKeys[this.lstToday.SelectedIndex]);

			this.m_ItemKeys = this.m_today.getFileNames();
			this.m_TodayFileDates = this.m_today.getFileDates();

			this.lstToday.Items.RemoveAt(this.lstToday.SelectedIndex);

			this.initSearchSet();
			this.lstToday.EndUpdate();
		}
		#endregion
		#region デベロッパーＩＤの設定
		//開発用アカウントの書込み
		private void btnSetDevelopID_Click(object sender, System.EventArgs e)
		{
			//開発用アカウント設定フォーム
			frmSetDevID frmSetting = new frmSetDevID();
			// Cancel keeps the current ID; otherwise the new ID is stored and applied to CRws, and
			// the search button is enabled only if it is longer than ten characters.
			DialogResult drResult = frmSetting.ShowDialog();
			//キャンセルだったら何もしない
			if(drResult == DialogResult.Cancel)
			{
				return;
			}
			//フォームにあったものを設定
			m_objParam.setIppan("DEVELOPER_ID", frmSetting.DEVELOPER_ID);
			//アプリケーション設定で使用するようにしてあげる
			CRws.RWS_DEV_ID = m_objParam.getIppan("DEVELOPER_ID");

			//開発用IDが設定されていなければ検索ボタンを使用不可とする
			this.cmbSearch.Enabled = CUtil.StringLength(CRws.RWS_DEV_ID) > 10;
		}
		#endregion


		#region 楽天で検索ボタン
		/// <summary>
		/// 検索条件を楽天市場に渡して、楽天市場で検索させる
		/// </summary>
		private void btnSearchRaku_Click(object sender, System.EventArgs e)
		{
			//楽天市場検索ページを開く
			this.axWebBrowser1.Navigate(rakutenUtils.buildAffiLink(buildSearchURL()));

			//楽天市場ページを表示させる
			this.tabCtrlMain.SelectedTab = this.tpRakuten;

			//検索条件を検索履歴に保存
			this.m_objSearchHistory.addHistory(this.getSearchSet());
		}

		/// <summary>
		/// 現在の検索条件から、楽天市場検索アドレスを作り出し返す
		/// </summary>
		/// <returns></returns>
		private string buildSearchURL()
		{
			string str = "";
			System.Text.StringBuilder sbSearch = new System.Text.StringBuilder();
			// Builds a shop search address from the controls; the fixed parameters are used as
			// given, keyword and excluded words are URL-encoded as EUC-JP, and the price boxes are
			// appended as typed, possibly empty.
			sbSearch.Append("http://esearch.rakuten.co.jp/rms/sd/esearch/vc?sv=2");
			sbSearch.AppendFormat("&f={0}", this.cmbAndOr.SelectedIndex == 0 ? "A" : "O");
			sbSearch.Append("&g=0&v=2&p=0");
			sbSearch.AppendFormat("&sf={0}", this.chkBound.Checked ? "1" : "0");
			// The sort combo's index selects the matching entry in rakutenUtils.strSortValue.
			sbSearch.AppendFormat("&s={0}", rakutenUtils.strSortValue[this.cmbSort.SelectedIndex]);
			sbSearch.Append("&oid=000&k=0");
			sbSearch.Append("&e=1");
			sbSearch.AppendFormat("&sitem={0}", System.Web.HttpUtility.UrlEncode(this.txtKeyword.Text, System.Text.Encoding.GetEncoding("EUC-JP")));
			sbSearch.AppendFormat("&min={0}", this.txtMin.Text);
			sbSearch.AppendFormat("&max={0}", this.txtMax.Text);
			// Excluded words are added only when non-blank.
			if((str = this.txtJyoGaiWord.Text.Trim()) != "")
				sbSearch.AppendFormat("&nitem={0}", System.Web.HttpUtility.UrlEncode(str, System.Text.Encoding.GetEncoding("EUC-JP")));
			
			return sbSearch.ToString();
		}

		/// <summary>
		/// 数字以外を入力出来なくする
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtMin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Shared by both price boxes: any typed character other than a digit or backspace is
			// swallowed.
			if((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}
		#endregion
#region ポップアップメニュー
		/// <summary>
		/// ポップアップメニューを生成する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ctxMenu_Popup(object sender, System.EventArgs e)
		{
			// Rebuilds the shared menu from SourceControl on every popup; tile entries call the
			// detail-pane handlers, which act on m_objItemInfo set by the selection.
			ContextMenu ctxParent = (ContextMenu)sender;

			ctxMenu.MenuItems.Clear();

			if(ctxParent.SourceControl.Equals(this.lstToday))
			{
				ctxMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("表示",
					new System.EventHandler(btnDispToday_Click)));
				ctxMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("削除",
					new System.EventHandler(DeleteTodayResult)));
			}
			else if(ctxParent.SourceControl.Equals(this.lstFavorite))
			{
					ctxMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("削除",
						new System.EventHandler(this.delFavorite_Click)));
			}
			else if(ctxParent.SourceControl.Equals(this.lstBookMark))
			{
				ctxMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("タイトル変更",
					new System.EventHandler(this.btnModifyBookMark_Click)));
				ctxMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("表示",
					new System.EventHandler(this.btnShowBookMark_Click)));
				ctxMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("削除",
					new System.EventHandler(this.btnDelBookMark_Click)));
			}
			else if(ctxParent.SourceControl.Equals(this.lstSyoHin))
			{
					ctxMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("「気になる商品」に追加",
						new System.EventHandler(this.btnAddFavorite_Click)));
					ctxMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("商品ページの表示",
						new System.EventHandler(this.btnGoItem_Click)));
					ctxMenu.MenuItems.Add(new System.Windows.Forms.MenuItem("ショップページの表示",
						new System.EventHandler(this.btnGoShop_Click)));
			}
		}
#endregion		
#region 右クリックで左クリック
		//ブックマーク
		private void lstBookMark_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A right click first simulates a left click, so the row under the pointer is selected
			// before a menu entry acts on the selection.
			if(e.Button == MouseButtons.Right)
			{
				fireLeftClick();
			}
		}

		//お気に入り
		private void lstFavorite_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				fireLeftClick();
			}
		}

		//検索結果メモリー
		private void lstToday_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				fireLeftClick();
			}
		}

		//商品検索結果
		private void lstSyoHin_MouseDown_1(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Same right-click selection as the other lists; for the tiles it also updates the
			// detail pane that the menu entries use.
			if(e.Button == MouseButtons.Right)
			{
				fireLeftClick();
			}
		}

		/// <summary>
		/// Sends a left button press and release at the current pointer position through
		/// mouse_event, pumping messages after each so the list handles the press before the
		/// release.
		/// </summary>
		private void fireLeftClick()
		{
			//左ボタン押下
			WIN32API.mouse_event(WIN32API.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, IntPtr.Zero);
			Application.DoEvents();
			//左ボタン解放
			WIN32API.mouse_event(WIN32API.MOUSEEVENTF_LEFTUP, 0, 0, 0, IntPtr.Zero);
			Application.DoEvents();
		}
#endregion	
		#endregion
	}
}
