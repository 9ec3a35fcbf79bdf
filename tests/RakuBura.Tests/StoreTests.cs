/*
 * Checks that bookmarks, favorites, saved item lists and the result memory survive a restart: each
 * test writes data, then either calls Ui.Restart to clear the cached single instance or builds a
 * new object from the saved file, and asserts on what comes back. The Item helper supplies items
 * whose code and price vary while the other flags stay fixed. All tests sit in the "app"
 * collection, so they run one at a time against the same saved files.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace RakuBura.Tests
{
	/// <summary>
	/// 保存したファイルを次の起動で読み直すテスト
	/// </summary>
	[Collection("app")]
	public class StoreTests
	{
		/// <summary>
		/// Builds an item whose name is derived from the code, so one argument distinguishes both.
		/// </summary>
		private static CItemInfo Item(string strCode, decimal decPrice)
		{
			CItemInfo item = new CItemInfo();
			item.itemName = "商品" + strCode;
			item.itemCode = strCode;
			item.itemPrice = decPrice;
			item.postageFlag = "0";
			item.creditCardFlag = "1";
			return item;
		}

		[Fact]
		public void BookMarks_SavedInOneRunLoadAtTheNextStart()
		{
			CBookMarkItem item = new CBookMarkItem("保存の確認", "http://www.rakuten.co.jp/store-test/");
			// A non-default position, so the assertion shows that POS itself was saved and read
			// back.
			item.POS = 7;
			CBookMarks.getInstance().addBookMarkData(item);

			Ui.Restart(typeof(CBookMarks), "m_BookMarks");
			CBookMarkItem loaded = CBookMarks.getInstance().getBookMarks().Cast<CBookMarkItem>().Single(b => b.URL == item.URL);
			Assert.Equal("保存の確認", loaded.TITLE);
			Assert.Equal(7, loaded.POS);
			// Removes the bookmark again so it does not stay in the shared bookmark data for later
			// tests.
			CBookMarks.getInstance().delBookMark(loaded);
		}

		[Fact]
		public void Favorites_WithEmptyFieldsLoadAtTheNextStart()
		{
			// The second argument is null, which is why memo and startTime are expected to be null
			// after reloading.
			CFavoriteItem item = new CFavoriteItem(Item("store-test:1", 1200), null);
			CFavorite.getInstance().setItem(item);

			Ui.Restart(typeof(CFavorite), "m_Instance");
			CFavoriteItem loaded = CFavorite.getInstance().getItem("store-test:1");
			Assert.Equal(item.tourokubi, loaded.tourokubi);
			Assert.Null(loaded.memo);
			Assert.Null(loaded.startTime);
			Assert.Equal(1200m, loaded.itemPrice);
			CFavorite.getInstance().deleteItem("store-test:1");
		}

		[Fact]
		public void ItemList_SavedResultLoadsWithEmptyFieldsSortsPricesByAmountAndKeepsAnEmptyList()
		{
			// Saved in the test output folder, so the same file is overwritten by both saves
			// below.
			string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "store-test.xrd");
			CItemList list = new CItemList();
			CSearchSet set = new CSearchSet();
			set.KeyWord = "保存";
			list.setSearchSet(set);
			// Prices are deliberately out of order: sorted as numbers they give 900, 2500, 10000,
			// whereas a text sort would give "10000", "2500", "900".
			list.setItemList(new CItemInfo[] {Item("a", 10000), Item("b", 900), Item("c", 2500)});
			list.SaveDb(strFile);

			CItemList loaded = new CItemList(strFile);
			Assert.Equal("保存", loaded.getSearchSet().KeyWord);
			Assert.Equal(new decimal[] {900, 2500, 10000}, loaded.getItemList("", "[itemPrice] ASC").Select(i => i.itemPrice));
			Assert.Null(loaded.getItemList()[0].startTime);

			// An empty list is still saved; after reloading, getItemList returns null while
			// TABLE_ITEM exists.
			list.setItemList(new CItemInfo[0]);
			list.SaveDb(strFile);
			loaded = new CItemList(strFile);
			Assert.Null(loaded.getItemList());
			Assert.NotNull(loaded.TABLE_ITEM);
		}

		[Fact]
		public void ResultMemory_KeepsTwentyResultsAtMostDroppingTheOldest()
		{
			string strFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "検索結果メモリー");
			Directory.CreateDirectory(strFolder);
			CItemList list = new CItemList();
			list.setSearchSet(new CSearchSet());
			list.setItemList(new CItemInfo[] {Item("m", 100)});
			// 他のテストの検索結果より新しい日時にする
			DateTime dtOldest = DateTime.Now.AddMinutes(1);
			// Writes 22 copies, the limit of 20 plus two, each stamped one minute later than the
			// last, so file 0000 is the oldest and 0021 the newest.
			for (int i = 0; i < 22; i++)
			{
				// For i = 5 the name ends in "0005.tmp"; zero padding keeps the names the same
				// length.
				string strFile = Path.Combine(strFolder, string.Format("2000010100{0:0000}.tmp", i));
				list.SaveDb(strFile);
				File.SetLastWriteTime(strFile, dtOldest.AddMinutes(i));
			}

			Ui.Restart(typeof(CTodaySearch), "m_Instance");
			Assert.Equal(20, CTodaySearch.getInstance().COUNT);
			Assert.False(File.Exists(Path.Combine(strFolder, "2000010100" + "0000.tmp")));
			Assert.True(File.Exists(Path.Combine(strFolder, "2000010100" + "0021.tmp")));
		}
	}
}
