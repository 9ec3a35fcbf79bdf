/*
 * End-to-end xUnit tests that open the main window Form1, operate its controls, menus and dialogs,
 * and then check both the controls and what singletons such as CParams, CTodaySearch,
 * CSearchHistory, CFavorite and CBookMarks report. Because they share the xUnit collection "app",
 * the tests run one after another rather than in parallel, which matters since they share those
 * singletons and files. Each test disposes its form in a finally block. Dialog callbacks are
 * written ahead of the click that opens the dialog. The expected counts, names and prices are
 * fixed figures the search data must yield.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RakuBura.Tests
{
	/// <summary>
	/// 各機能をメインウィンドウから使うテスト（Xvfb と stubs/rws_server.py が必要）
	/// </summary>
	[Collection("app")]
	public class JobTests
	{
		/// <summary>
		/// Item index in cmbSort for ascending price; the save/open and gallery tests compare it
		/// with cmbSort.SelectedIndex.
		/// </summary>
		private const int SORT_PRICE_ASC = 2;
		/// <summary>
		/// Indexes into cmbGetItemNum. With the 35-hit keyword, COUNT_30 yields 30 items and
		/// COUNT_50 yields all 35.
		/// </summary>
		private const int COUNT_30 = 1;
		private const int COUNT_50 = 2;

		[Fact]
		public void Start_FirstRun_SetupDialogStoresIdAndOpensMainWindow()
		{
			Ui.Run(() =>
			{
				// Deleting every SET_UP row from the general table and committing with
				// AcceptChanges makes the run look like a first run, which is when frmSetup is
				// expected to appear.
				DataTable table = CParams.getInstance().getTable(CParams.getInstance().TBL_IPPAN);
				foreach (DataRow row in table.Select("name='SET_UP'"))
					row.Delete();
				table.AcceptChanges();
				bool blShown = false;
				Ui.OnDialog("frmSetup", dialog =>
				{
					blShown = true;
					Ui.Get<TextBox>(dialog, "txtDevID").Text = "first-run-id-123";
					// btnSetID has DialogResult OK and leaves TORIAEZU false, so this is the path
					// that stores the typed ID.
					Ui.Get<Button>(dialog, "btnSetID").PerformClick();
				});
				Form1 form = new Form1();
				form.Show();
				Ui.Pump();
				try
				{
					Assert.True(blShown);
					Assert.True(Ui.Get<Button>(form, "cmbSearch").Enabled);
					// Both values are checked after CParams is restarted, so they must outlast the
					// instance that wrote them.
					Ui.Restart(typeof(CParams), "m_Instance");
					Assert.Equal("DONE", CParams.getInstance().getIppan("SET_UP"));
					Assert.Equal("first-run-id-123", CParams.getInstance().getIppan("DEVELOPER_ID"));
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void DeveloperId_EnablesSearchOnlyForIdLongerThanTenCharacters()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					// The 11-character ID is tried first and the 10-character one second, so the
					// second pass also proves search turns off again: a Length of 11 expects
					// Enabled true and a Length of 10 expects false. Both IDs are stored, even the
					// one that does not enable search.
					foreach (string strId in new string[] {"12345678901", "1234567890"})
					{
						Ui.OnDialog("frmSetDevID", dialog =>
						{
							Ui.Get<TextBox>(dialog, "txtDevID").Text = strId;
							Ui.Get<Button>(dialog, "btnOK").PerformClick();
						});
						Ui.Click(form, "btnSetDevelopID_Click");
						Assert.Equal(strId.Length > 10, Ui.Get<Button>(form, "cmbSearch").Enabled);
						Assert.Equal(strId, CParams.getInstance().getIppan("DEVELOPER_ID"));
					}
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Search_FetchesPagesUntilTheCountAndShowsSortedResultsWithThumbnails()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					// Each search is expected to add one CTodaySearch entry, so after the two
					// searches below COUNT must be the starting value plus 2.
					int intMemory = CTodaySearch.getInstance().COUNT;
					// 「です」は全商品の説明文にあり、在庫のある 35 件が 2 ページに分かれる
					ListBox lst = Ui.Search(form, "です", false, SORT_PRICE_ASC, COUNT_50);
					CItemInfo[] items = lst.Items.Cast<CItemInfo>().ToArray();
					Assert.Equal(35, items.Length);
					// Prices must be non-decreasing across both fetched pages, not only within
					// each page.
					Assert.Equal(items.Select(i => i.itemPrice).OrderBy(p => p), items.Select(i => i.itemPrice));
					// The first item's thumbnail must be 64 pixels wide, against 128 for the
					// detail image in the details test.
					Assert.Equal(64, CImageBuffer.getInstance().getImage(items[0].smallImageUrl).Width);

					// The same keyword with COUNT_30 stops at 30 of the 35 hits.
					Assert.Equal(30, Ui.Search(form, "です", false, SORT_PRICE_ASC, COUNT_30).Items.Count);
					Assert.Equal(intMemory + 2, CTodaySearch.getInstance().COUNT);
					// Field false matches the false third argument used in both searches above.
					Assert.Contains(CSearchHistory.getInstance().getAllHistory().Cast<CSearchSet>(), s => s.KeyWord == "です" && !s.Field);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Search_AndOrNgWordAndPriceRangeEachChangeTheResult()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					// With index 0 only the one item holding both words matches, and with index 1
					// two items do. The second keyword is split by a full-width space, so that
					// separator must divide words too.
					ComboBox cmbAndOr = Ui.Get<ComboBox>(form, "cmbAndOr");
					cmbAndOr.SelectedIndex = 0;
					Assert.Single(Ui.Search(form, "国産 無添加", true, SORT_PRICE_ASC, COUNT_30).Items);
					cmbAndOr.SelectedIndex = 1;
					Assert.Equal(2, Ui.Search(form, "国産　無添加", true, SORT_PRICE_ASC, COUNT_30).Items.Count);
					// Reset so that the later searches are not combined with OR.
					cmbAndOr.SelectedIndex = 0;

					// Excluding kg drops 3 of the 35 hits (35 − 32), and the word must be absent
					// from both name and caption.
					Ui.Get<TextBox>(form, "txtJyoGaiWord").Text = "kg";
					CItemInfo[] items = Ui.Search(form, "です", false, SORT_PRICE_ASC, COUNT_50).Items.Cast<CItemInfo>().ToArray();
					Assert.Equal(32, items.Length);
					Assert.DoesNotContain(items, i => i.itemName.Contains("kg") || i.itemCaption.Contains("kg"));
					// Cleared so the price-range search below starts from all 35 hits again.
					Ui.Get<TextBox>(form, "txtJyoGaiWord").Text = "";

					// Minimum 3000 and maximum 1000 are given in reverse, yet every result must
					// lie between 1000 and 3000, so the two bounds are expected to act as a range
					// whichever box holds the larger one.
					Ui.Get<TextBox>(form, "txtMin").Text = "3000";
					Ui.Get<TextBox>(form, "txtMax").Text = "1000";
					items = Ui.Search(form, "です", false, SORT_PRICE_ASC, COUNT_50).Items.Cast<CItemInfo>().ToArray();
					Assert.NotEmpty(items);
					Assert.All(items, i => Assert.InRange(i.itemPrice, 1000m, 3000m));
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Search_NoHitsShowsAnEmptyListWithoutAnErrorBox()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					string[] caption = Ui.AnswerMessageBox(DialogResult.OK);
					// A search with hits fills the list first, so the empty result of the next
					// search must actually clear it, and caption[0] must still be null afterwards.
					Ui.Search(form, "です", false, SORT_PRICE_ASC, COUNT_30);
					Assert.Empty(Ui.Search(form, "存在しない商品", false, SORT_PRICE_ASC, COUNT_30).Items);
					Assert.Null(caption[0]);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Search_EnterWithAnEmptyKeywordShowsTheServiceClientError()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					string[] caption = Ui.AnswerMessageBox(DialogResult.OK);
					TextBox txtKeyword = Ui.Get<TextBox>(form, "txtKeyword");
					txtKeyword.Text = "";
					// The private handler txtBox_KeyPress is called by reflection with a carriage
					// return, as pressing Enter in the keyword box would be. With an empty
					// keyword, the message box caption asserted below is expected.
					form.GetType().GetMethod("txtBox_KeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(form, new object[] {txtKeyword, new KeyPressEventArgs('\r')});
					Assert.Equal("楽天ウェブサービス：商品の検索", caption[0]);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Details_SelectingAResultShowsItsNamePricePostageCardShopCaptionAndImage()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					// With chkBound on and ascending price, the first hit is the 3,300-yen dog
					// food, and the price label must carry a thousands separator.
					ListBox lst = Ui.Search(form, "ドッグフード", true, SORT_PRICE_ASC, COUNT_30);
					lst.SelectedIndex = 0;
					Ui.Pump();
					Assert.Equal("ドッグフード 国産 無添加 3kg", Ui.Get<Label>(form, "lblItemName").Text);
					Assert.Equal("3,300円", Ui.Get<Label>(form, "lblPrice").Text);
					Assert.Equal("（送料込）", Ui.Get<Label>(form, "lblSouRyo").Text);
					Assert.Equal("[カード可]", Ui.Get<Label>(form, "lblCard").Text);
					Assert.Equal("本と文具とペットの店ことり", Ui.Get<Label>(form, "lblShopName").Text);
					Assert.Equal("国産素材で作った無添加のドッグフードです。", Ui.Get<TextBox>(form, "txtItemDesc").Text);
					Assert.Equal(128, Ui.Get<PictureBox>(form, "picImage").Image.Width);

					// The pen search supplies an item with separate postage and no card payment,
					// so both labels are also checked in their other form.
					Ui.Search(form, "ボールペン", true, SORT_PRICE_ASC, COUNT_30).SelectedIndex = 0;
					Ui.Pump();
					Assert.Equal("（送料別）", Ui.Get<Label>(form, "lblSouRyo").Text);
					Assert.Equal("[カード不可]", Ui.Get<Label>(form, "lblCard").Text);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Refine_PostageIncludedPriceSortsAndKeywordWithinTheResult()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					// Sort index 0 and COUNT_50 give all 35 hits, and the refinements below
					// reorder and filter this same list in place without a new search.
					ListBox lst = Ui.Search(form, "です", false, 0, COUNT_50);
					// Checking chkKomi must keep only items whose postageFlag is "0", fewer than
					// 35 of them, and rdHigh must order them by descending price.
					Ui.Get<CheckBox>(form, "chkKomi").Checked = true;
					Ui.Get<RadioButton>(form, "rdHigh").Checked = true;
					CItemInfo[] items = lst.Items.Cast<CItemInfo>().ToArray();
					Assert.True(items.Length > 0 && items.Length < 35);
					Assert.All(items, i => Assert.Equal("0", i.postageFlag));
					Assert.Equal(items.Select(i => i.itemPrice).OrderByDescending(p => p), items.Select(i => i.itemPrice));

					// Refining the already filtered, descending list by keyword must leave exactly
					// these two items in that order.
					Ui.Get<TextBox>(form, "txtResKeyWord").Text = "国産";
					Ui.Click(form, "btnResSearch_Click");
					Assert.Equal(new string[] {"ドッグフード 国産 無添加 3kg", "国産りんごジュース ストレート果汁100% 1000ml×6本"},
						lst.Items.Cast<CItemInfo>().Select(i => i.itemName));
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void SaveAndOpen_AResultFileThroughTheFileMenuRefillsTheSearchForm()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				// Deleted first so that File.Exists afterwards proves this save wrote the file.
				string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "保存テスト.xrd");
				File.Delete(strFile);
				try
				{
					// Minimum 500, keyword kg and chkBound on are the conditions the open must
					// restore.
					Ui.Get<TextBox>(form, "txtMin").Text = "500";
					Ui.Search(form, "kg", true, SORT_PRICE_ASC, COUNT_30);
					Ui.AnswerFileDialog(strFile);
					string[] caption = Ui.AnswerMessageBox(DialogResult.OK);
					Ui.Get<MenuItem>(form, "miSave").PerformClick();
					Ui.Pump();
					Assert.True(File.Exists(strFile));
					Assert.Equal("検索結果をファイルに保存", caption[0]);

					// A different search changes the keyword, chkBound, sort and count before the
					// open, so each restored value below can only come from the file.
					Ui.Search(form, "ボールペン", false, 0, COUNT_50);
					Ui.AnswerFileDialog(strFile);
					Ui.Get<MenuItem>(form, "miOpen").PerformClick();
					Ui.Pump();
					Assert.Equal("kg", Ui.Get<TextBox>(form, "txtKeyword").Text);
					Assert.True(Ui.Get<CheckBox>(form, "chkBound").Checked);
					Assert.Equal(SORT_PRICE_ASC, Ui.Get<ComboBox>(form, "cmbSort").SelectedIndex);
					Assert.Equal("500", Ui.Get<TextBox>(form, "txtMin").Text);
					// The three items are the saved kg result.
					Assert.Equal(3, Ui.Get<ListBox>(form, "lstSyoHin").Items.Count);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void ResultMemory_KeepsEachSearchWithItsConditionsShowsOneAndDeletesOne()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					// ボールペン is searched first and kg second, so with newest first, kg is at index
					// 0 of lstToday and ボールペン at index 1.
					Ui.Search(form, "ボールペン", true, 0, COUNT_30);
					Ui.Search(form, "kg", true, SORT_PRICE_ASC, COUNT_30);
					ListBox lstToday = Ui.Get<ListBox>(form, "lstToday");
					int intCount = lstToday.Items.Count;
					Assert.Equal(CTodaySearch.getInstance().COUNT, intCount);
					Assert.Equal("ボールペン", CTodaySearch.getInstance().getSearchSet((string)lstToday.Items[1]).KeyWord);

					lstToday.SelectedIndex = 1;
					Ui.Click(form, "btnDispToday_Click");
					Assert.Equal("ボールペン", Ui.Get<TextBox>(form, "txtKeyword").Text);
					Assert.Single(Ui.Get<ListBox>(form, "lstSyoHin").Items);

					// Rows of lstToday are file names. After deletion, the file must be gone from
					// disk and from getFileNames.
					string strFile = (string)lstToday.Items[1];
					Ui.Click(form, "DeleteTodayResult");
					Assert.Equal(intCount - 1, lstToday.Items.Count);
					Assert.False(File.Exists(strFile));
					Assert.DoesNotContain(strFile, CTodaySearch.getInstance().getFileNames());
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Gallery_ListsPastConditionsNewestFirstAndRefillsTheSearchForm()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					// The exclusion word 梅 is set only for the first search and cleared before the
					// second, so restoring the older entry must bring it back.
					Ui.Get<TextBox>(form, "txtJyoGaiWord").Text = "梅";
					Ui.Search(form, "です", false, SORT_PRICE_ASC, COUNT_50);
					Ui.Get<TextBox>(form, "txtJyoGaiWord").Text = "";
					Ui.Search(form, "kg", true, 0, COUNT_30);

					string[] shown = null;
					Ui.OnDialog("frmSearchHis", dialog =>
					{
						ListBox lst = Ui.Get<ListBox>(dialog, "lstHistory");
						shown = lst.Items.Cast<CSearchSet>().Select(s => s.KeyWord).ToArray();
						lst.SelectedIndex = 1;
						Ui.Get<Button>(dialog, "btnOK").PerformClick();
					});
					Ui.Click(form, "btnDispHistory_Click");
					// Newest first: kg comes before です. Only the first two rows are compared,
					// since the history may hold older entries.
					Assert.Equal(new string[] {"kg", "です"}, shown.Take(2));
					Assert.Equal("です", Ui.Get<TextBox>(form, "txtKeyword").Text);
					Assert.Equal("梅", Ui.Get<TextBox>(form, "txtJyoGaiWord").Text);
					Assert.False(Ui.Get<CheckBox>(form, "chkBound").Checked);
					Assert.Equal(SORT_PRICE_ASC, Ui.Get<ComboBox>(form, "cmbSort").SelectedIndex);
					Assert.Equal(COUNT_50, Ui.Get<ComboBox>(form, "cmbGetItemNum").SelectedIndex);

					// Cancelling must leave the form as the previous step left it.
					Ui.OnDialog("frmSearchHis", dialog => Ui.Get<Button>(dialog, "btnCancel").PerformClick());
					Ui.Click(form, "btnDispHistory_Click");
					Assert.Equal("です", Ui.Get<TextBox>(form, "txtKeyword").Text);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Favorites_AddSpreadSortAndDelete()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					ListBox lst = Ui.Search(form, "kg", true, SORT_PRICE_ASC, COUNT_30);
					ListBox lstFavorite = Ui.Get<ListBox>(form, "lstFavorite");
					int intBefore = lstFavorite.Items.Count;
					// The three kg results, at 1580, 3300 and 7980 in ascending order, are added
					// one by one, so the 7980 item is added last.
					for (int i = 0; i < lst.Items.Count; i++)
					{
						lst.SelectedIndex = i;
						Ui.Click(form, "btnAddFavorite_Click");
					}
					Assert.Equal(intBefore + 3, lstFavorite.Items.Count);
					// The favorites list shows the newest first, so its top row is the last item
					// added.
					Assert.Equal("ダンベル 可変式 2個セット 20kg", lstFavorite.Items[0]);

					// Spreading the favorites into the main list, sorting low to high and refining
					// by kg must give all three items in ascending price.
					Ui.Click(form, "btnFavoriteSpread_Click");
					Ui.Get<RadioButton>(form, "rdLow").Checked = true;
					Ui.Get<TextBox>(form, "txtResKeyWord").Text = "kg";
					Ui.Click(form, "btnResSearch_Click");
					Assert.Equal(new decimal[] {1580, 3300, 7980}, lst.Items.Cast<CFavoriteItem>().Select(i => i.itemPrice));

					lst.SelectedIndex = 0;
					// Deleting row 0, the 1580 item, needs a Yes to the confirmation.
					Ui.AnswerMessageBox(DialogResult.Yes);
					Ui.Click(form, "btnDelFavorite_Click");
					Assert.Equal(intBefore + 2, lstFavorite.Items.Count);
					Assert.Null(CFavorite.getInstance().getItem("gourmet-hinata:10002"));

					// 一覧で最も新しい行（価格順の主リストでは最後）を右クリックし、メニューの「削除」を選ぶ
					System.Drawing.Point pt = lstFavorite.PointToScreen(new System.Drawing.Point(20, lstFavorite.GetItemRectangle(0).Top + 5));
					// An external xdotool process right-clicks at that point, waits, and then
					// clicks 20 pixels right and 10 down, where the menu's delete entry is
					// expected. The loop runs until the process exits so the menu can open and
					// act.
					System.Diagnostics.Process xdo = System.Diagnostics.Process.Start("xdotool",
						string.Format("mousemove {0} {1} mousedown 3 sleep 0.3 mouseup 3 sleep 0.5 mousemove_relative 20 10 click 1", pt.X, pt.Y));
					while (!xdo.HasExited) Ui.Pump();
					Ui.Pump();
					Assert.Equal(intBefore + 1, lstFavorite.Items.Count);
					// The deleted row was the 7980 item, which leaves only the 3300 dog food.
					Assert.Null(CFavorite.getInstance().getItem("yamakaze-sports:10024"));
					Assert.Equal(new string[] {"kotori-store:10030"}, lst.Items.Cast<CFavoriteItem>().Select(i => i.itemCode));
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Browser_ItemAndShopPagesBackForwardRefreshTextSizeAndExternal()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					Ui.Search(form, "ドッグフード", true, 0, COUNT_30).SelectedIndex = 0;
					Ui.Pump();
					TextBox txtSiteURL = Ui.Get<TextBox>(form, "txtSiteURL");
					Ui.Click(form, "btnGoItem_Click");
					string strItem = "http://pt.afl.rakuten.co.jp/c/YOUR_AFFILIATE_ID/?url=http%3a%2f%2fitem.rakuten.co.jp%2fkotori-store%2f10030%2f";
					Assert.Equal(strItem, txtSiteURL.Text);
					// The title equals the address because the browser stub reports the address as
					// LocationName.
					Assert.Equal(strItem, Ui.Get<TextBox>(form, "txtSiteTitle").Text);
					Assert.Same(Ui.Get<TabPage>(form, "tpRakuten"), Ui.Get<TabControl>(form, "tabCtrlMain").SelectedTab);

					Ui.Click(form, "btnGoShop_Click");
					string strShop = "http://pt.afl.rakuten.co.jp/c/YOUR_AFFILIATE_ID/?url=http%3a%2f%2fwww.rakuten.co.jp%2fkotori-store%2f";
					Assert.Equal(strShop, txtSiteURL.Text);
					Ui.Press(Ui.Get<Button>(form, "btnGoBack"));
					Assert.Equal(strItem, txtSiteURL.Text);
					Ui.Press(Ui.Get<Button>(form, "btnGoForward"));
					Assert.Equal(strShop, txtSiteURL.Text);
					// At the end of the history the stub's GoForward throws
					// InvalidOperationException, yet the following refresh must still show the
					// shop page.
					Ui.Press(Ui.Get<Button>(form, "btnGoForward"));
					Ui.Press(Ui.Get<Button>(form, "btnRefresh"));
					Assert.Equal(strShop, txtSiteURL.Text);

					AxSHDocVw.AxWebBrowser browser = Ui.Get<AxSHDocVw.AxWebBrowser>(form, "axWebBrowser1");
					Ui.Press(Ui.Get<Button>(form, "btnTextSize4"));
					// Controls[0] is the stub's address label, the only child its constructor
					// adds, and the zoom command changes that label's font. The two buttons are
					// compared only as larger and smaller.
					float fltLargest = browser.Controls[0].Font.Size;
					Ui.Press(Ui.Get<Button>(form, "btnTextSize0"));
					Assert.True(browser.Controls[0].Font.Size < fltLargest);
					// Opening the page externally must not change the address box.
					Ui.Press(Ui.Get<Button>(form, "btnExternal"));
					Assert.Equal(strShop, txtSiteURL.Text);

					// メインのタブを検索結果の側へ戻すと、左に検索フォームが見える
					Ui.Get<TabControl>(form, "tabCtrlMain").SelectedTab = Ui.Get<TabPage>(form, "tpBura");
					Ui.Pump();
					Assert.True(Ui.Get<TextBox>(form, "txtKeyword").Visible);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Shortcuts_OpenTheSiteUrlsFromTheSettingsFile()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					Ui.Get<TabControl>(form, "tabCtrlMain").SelectedTab = Ui.Get<TabPage>(form, "tpRakuten");
					Ui.Pump();
					// Expected as the affiliate link to the travel site.
					Ui.Press(Ui.Get<Button>(form, "btnGoTravel"));
					Assert.Equal("http://pt.afl.rakuten.co.jp/c/YOUR_AFFILIATE_ID/?url=http%3a%2f%2ftravel.rakuten.co.jp%2f",
						Ui.Get<TextBox>(form, "txtSiteURL").Text);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void Bookmarks_AddRenameShowDeleteAndKeepAcrossARestart()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				string strURL = "http://pt.afl.rakuten.co.jp/c/YOUR_AFFILIATE_ID/?url=http%3a%2f%2fbooks.rakuten.co.jp%2fRBOOKS%2f";
				try
				{
					Ui.Get<TabControl>(form, "tabCtrlMain").SelectedTab = Ui.Get<TabPage>(form, "tpRakuten");
					Ui.Pump();
					Ui.Press(Ui.Get<Button>(form, "btnGoBooks"));
					string strTitle = null;
					Ui.OnDialog("frmBookMarkTitle", dialog =>
					{
						// A new bookmark's title starts as the page name, which the stub makes
						// equal to the address. Cancel is hidden, as frmBookMarkTitle does when
						// blCancel is false.
						strTitle = Ui.Get<TextBox>(dialog, "txtTitle").Text;
						Assert.False(Ui.Get<Button>(dialog, "btnCancel").Visible);
						Ui.Get<TextBox>(dialog, "txtTitle").Text = "本の店";
						Ui.Get<Button>(dialog, "btnOK").PerformClick();
					});
					Ui.Click(form, "btnAddBookMark_Click");
					Assert.Equal(strURL, strTitle);
					ListBox lstBookMark = Ui.Get<ListBox>(form, "lstBookMark");
					lstBookMark.SelectedIndex = lstBookMark.Items.Count - 1;

					// Renaming with Cancel must discard the typed title; the next rename, with OK,
					// stores 楽天ブックス.
					Ui.OnDialog("frmBookMarkTitle", dialog =>
					{
						Ui.Get<TextBox>(dialog, "txtTitle").Text = "捨てる題";
						Ui.Get<Button>(dialog, "btnCancel").PerformClick();
					});
					Ui.Click(form, "btnModifyBookMark_Click");
					Ui.OnDialog("frmBookMarkTitle", dialog =>
					{
						Ui.Get<TextBox>(dialog, "txtTitle").Text = "楽天ブックス";
						Ui.Get<Button>(dialog, "btnOK").PerformClick();
					});
					Ui.Click(form, "btnModifyBookMark_Click");
					// The form is disposed and CBookMarks restarted, so the title checked below
					// must survive that. The finally block then disposes the second form.
					form.Dispose();

					Ui.Restart(typeof(CBookMarks), "m_BookMarks");
					form = Ui.Open();
					lstBookMark = Ui.Get<ListBox>(form, "lstBookMark");
					CBookMarkItem item = lstBookMark.Items.Cast<CBookMarkItem>().Single(b => b.URL == strURL);
					Assert.Equal("楽天ブックス", item.TITLE);

					// Navigating elsewhere first makes the change of address by showing the
					// bookmark observable.
					Ui.Press(Ui.Get<Button>(form, "btnGoTravel"));
					lstBookMark.SelectedItem = item;
					Ui.Click(form, "btnShowBookMark_Click");
					Assert.Equal(strURL, Ui.Get<TextBox>(form, "txtSiteURL").Text);
					// Deleting must drop the item both from the list and from CBookMarks.
					Ui.Click(form, "btnDelBookMark_Click");
					Assert.DoesNotContain(item, lstBookMark.Items.Cast<CBookMarkItem>());
					Assert.False(CBookMarks.getInstance().Contains(strURL));
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void SearchOnMarket_OpensTheMarketSearchUrlAndAddsTheConditionsToTheHistory()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					Ui.Get<TextBox>(form, "txtKeyword").Text = "土鍋";
					Ui.Get<TextBox>(form, "txtMin").Text = "1000";
					Ui.Get<ComboBox>(form, "cmbSort").SelectedIndex = SORT_PRICE_ASC;
					Ui.Click(form, "btnSearchRaku_Click");
					// Expected market search address with min=1000 and an empty max. The address
					// box must show it wrapped by rakutenUtils.buildAffiLink.
					string strSearch = "http://esearch.rakuten.co.jp/rms/sd/esearch/vc?sv=2&f=A&g=0&v=2&p=0&sf=1&s=2&oid=000&k=0&e=1&sitem=%c5%da%c6%e9&min=1000&max=";
					Assert.Equal(rakutenUtils.buildAffiLink(strSearch), Ui.Get<TextBox>(form, "txtSiteURL").Text);
					Assert.Same(Ui.Get<TabPage>(form, "tpRakuten"), Ui.Get<TabControl>(form, "tabCtrlMain").SelectedTab);
					// Index 0 of getAllHistory is taken as the newest condition.
					CSearchSet latest = (CSearchSet)CSearchHistory.getInstance().getAllHistory()[0];
					Assert.Equal("土鍋", latest.KeyWord);
					Assert.Equal(1000m, latest.MinPrc);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void RightClick_SelectsTheRowUnderThePointerBeforeTheMenuActs()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					Ui.Get<TabControl>(form, "tabCtrlMain").SelectedTab = Ui.Get<TabPage>(form, "tpRakuten");
					Ui.Pump();
					Ui.Press(Ui.Get<Button>(form, "btnGoRanking"));
					// Two bookmarks are added with their default titles so the list has at least
					// two rows, and the last row is then selected.
					Ui.OnDialog("frmBookMarkTitle", dialog => Ui.Get<Button>(dialog, "btnOK").PerformClick());
					Ui.Click(form, "btnAddBookMark_Click");
					Ui.Press(Ui.Get<Button>(form, "btnGoPresent"));
					Ui.OnDialog("frmBookMarkTitle", dialog => Ui.Get<Button>(dialog, "btnOK").PerformClick());
					Ui.Click(form, "btnAddBookMark_Click");
					ListBox lstBookMark = Ui.Get<ListBox>(form, "lstBookMark");
					lstBookMark.SelectedIndex = lstBookMark.Items.Count - 1;
					Ui.Pump();

					// 最後から 2 番目の行にポインターを置いて右ボタンを押す
					System.Drawing.Rectangle row = lstBookMark.GetItemRectangle(lstBookMark.Items.Count - 2);
					Cursor.Position = lstBookMark.PointToScreen(new System.Drawing.Point(row.Left + 10, row.Top + row.Height / 2));
					Ui.Pump();
					// The MouseEventArgs carry position 0,0, so the row must be found from the
					// Cursor.Position set above. The selection must move from the last row to the
					// second-to-last.
					form.GetType().GetMethod("lstBookMark_MouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(form, new object[] {lstBookMark, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)});
					Ui.Pump();
					Assert.Equal(lstBookMark.Items.Count - 2, lstBookMark.SelectedIndex);
				}
				finally
				{
					form.Dispose();
				}
			});
		}

		[Fact]
		public void FileMenu_ExitAsksForConfirmation()
		{
			Ui.Run(() =>
			{
				Form1 form = Ui.Open();
				try
				{
					Menu.MenuItemCollection items = Ui.Get<MenuItem>(form, "miFile").MenuItems;
					// Filtering the three names by membership and comparing the result with the
					// full list asserts that miFile holds all three items.
					Assert.Equal(new string[] {"miOpen", "miSave", "miClose"}, new string[] {"miOpen", "miSave", "miClose"}.Where(n => items.Contains(Ui.Get<MenuItem>(form, n))));

					// Answering No to the exit confirmation keeps the form open. The Yes below
					// then closes it, leaving it either disposed or hidden.
					string[] caption = Ui.AnswerMessageBox(DialogResult.No);
					Ui.Get<MenuItem>(form, "miClose").PerformClick();
					Ui.Pump();
					Assert.Equal("アプリケーションの終了", caption[0]);
					Assert.True(form.Visible);

					Ui.AnswerMessageBox(DialogResult.Yes);
					Ui.Get<MenuItem>(form, "miClose").PerformClick();
					Ui.Pump();
					Assert.True(form.IsDisposed || !form.Visible);
				}
				finally
				{
					form.Dispose();
				}
			});
		}
	}
}
