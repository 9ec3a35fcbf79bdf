/*
 * Stores saved products in one lazily created DataSet that is read from and written to a .dat file
 * named by FILE_NAME in the application folder, as XML with schema. Each product is one row of the
 * TBL_ITEMS table. A row holds the 17 product columns shared with CItemInfo plus a registration
 * time and a memo; rows are filled from CFavoriteItem.values() and read back through
 * CFavoriteItem. Rows are found by itemCode through filtered DataViews, and the table is capped at
 * MAX_ITEM rows. The change methods commit with AcceptChanges before saving, so deletes take
 * effect at once.
 */
using System;
using System.Data;
using System.IO;

namespace RakuBura
{
    public class CFavorite
    {
        #region static

        private const string DATABASE_NAME = "気になる商品"; // データベース名
        private static CFavorite m_Instance = null;

        private const string FILE_NAME = "気になる商品";
        /// <summary>
        /// Upper bound on rows in the item table; setItemList checks it for a whole list and
        /// setItem checks it for new codes.
        /// </summary>
        private const int MAX_ITEM = 500;

        /// <summary>
        /// Static, but it is set by initDB, which runs once from the private constructor; SaveDb
        /// writes to this path.
        /// </summary>
        private static string m_strFileName = null;
        #endregion

        #region クラス変数

        private DataSet m_dsFavorite = null;

        /// <summary>
        /// Count and every item method look up the product table by this name.
        /// </summary>
        public readonly string TBL_ITEMS = "商品";

        #endregion

        #region コンストラクタ
        private CFavorite()
        {
            initDB();
        }
        public static CFavorite getInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new CFavorite();
            }

            return m_Instance;
        }
        #endregion

        #region マネージドメソッド

        private void initDB()
        {
            m_strFileName = AppDomain.CurrentDomain.BaseDirectory + "\\" + FILE_NAME + ".dat";
            m_dsFavorite = new DataSet(DATABASE_NAME);
            if (File.Exists(m_strFileName))
            {
                // データベースファイルが存在する場合
                try
                {
                    m_dsFavorite.ReadXml(m_strFileName);
                    checkTables();
                }
                catch
                {
                    // Any failure from reading the file or checking its tables is replaced by this
                    // message, so the original cause is not passed on.
                    throw new Exception("「" + FILE_NAME + "」ファイルの読み込みエラー！");
                }
            }
            else
            {
                createTables();
            }
            // Saved on every start, including right after a fresh table is created, so the file
            // exists once the instance is built.
            SaveDb();
        }
        private void createTables()
        {
            // 商品テーブルを生成する
            CreateSyoHinTable();
        }
        private void checkTables()
        {
            // 商品テーブルが無ければ生成する
            if (!m_dsFavorite.Tables.Contains(TBL_ITEMS))
            {
                // A readable file without the item table gets an empty one, so later lookups by
                // TBL_ITEMS find a table.
                CreateSyoHinTable();
            }
        }
        private void CreateSyoHinTable()
        {
            // 商品テーブルを生成して、データベースに登録する

            DataTable table = null;

            //--------------
            // 項目定義
            //--------------
            table = new DataTable(TBL_ITEMS);

            // Column order must match CItemInfo.values() for the first 17 columns and
            // CFavoriteItem.values() for tourokubi and memo, because rows are added from those
            // arrays by position.
            table.Columns.Add("itemName", typeof(string));
            table.Columns.Add("itemCode", typeof(string));
            table.Columns.Add("itemPrice", typeof(decimal));
            table.Columns.Add("itemCaption", typeof(string));
            table.Columns.Add("url", typeof(string));
            table.Columns.Add("smallImageUrl", typeof(string));
            table.Columns.Add("mediumImageUrl", typeof(string));
            table.Columns.Add("availability", typeof(string));
            table.Columns.Add("taxFlag", typeof(string));
            table.Columns.Add("postageFlag", typeof(string));
            table.Columns.Add("creditCardFlag", typeof(string));
            table.Columns.Add("startTime", typeof(string));
            table.Columns.Add("endTime", typeof(string));
            table.Columns.Add("shopName", typeof(string));
            table.Columns.Add("shopCode", typeof(string));
            table.Columns.Add("shopUrl", typeof(string));
            table.Columns.Add("genreId", typeof(string));
            // 以下追加項目
            table.Columns.Add("tourokubi", typeof(DateTime));
            table.Columns.Add("memo", typeof(string));
            
            m_dsFavorite.Tables.Add(table);

            table.AcceptChanges();
        }
        public void SaveDb()
        {
            m_dsFavorite.WriteXml(m_strFileName, XmlWriteMode.WriteSchema);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// テーブル
        /// </summary>
        public DataTable getTable(string strTableName)
        {
            // An unknown table name throws rather than returning null.
            if (!m_dsFavorite.Tables.Contains(strTableName))
            {
                throw new Exception(String.Format("テーブルが存在しません。\nテーブル名＝{0}", strTableName));
            }

            return m_dsFavorite.Tables[strTableName];
        }
        public int Count
        {
            get { return m_dsFavorite.Tables[TBL_ITEMS].Rows.Count; }
        }
        #endregion

        #region データセットメソッド
        public System.Collections.ArrayList getItemList()
        {
            // Default listing: no filter, with the newest registration first by tourokubi.
            return getItemList("", "tourokubi DESC");
        }
        /// <summary>
        /// 商品を取得する
        /// </summary>
        /// <returns>商品リストを返し、なければ null</returns>
        public System.Collections.ArrayList getItemList(string strCriteria, string strSort)
        {
            DataView dv = new DataView(m_dsFavorite.Tables[TBL_ITEMS],
                                       strCriteria,
                                       strSort,
                                       DataViewRowState.CurrentRows);
            // An empty result gives null, not an empty list, so callers must check for null.
            if (dv.Count == 0)
            {
                return null;
            }

            System.Collections.ArrayList list = new System.Collections.ArrayList();

            int i;
            CFavoriteItem item;
            for (i = 0; i < dv.Count; i++)
            {
                item = new CFavoriteItem(dv[i].Row);
                list.Add(item);
            }

            return list;
        }
        /// <summary>
        /// 商品を取得する
        /// </summary>
        /// <returns>商品を返し、なければ null</returns>
        public CFavoriteItem getItem(string strItemCode)
        {
            // Matches the exact itemCode with quotes doubled; if several rows share a code, only
            // the first in view order is returned.
            DataView dv = new DataView(m_dsFavorite.Tables[TBL_ITEMS],
                                       String.Format("[itemCode]='{0}'", CUtil.EscapeFilterValue(strItemCode)),
                                       "",
                                       DataViewRowState.CurrentRows);
            if (dv.Count == 0)
            {
                return null;
            }

            // 該当する商品が見つかった
            CFavoriteItem item = new CFavoriteItem(dv[0].Row);

            return item;
        }
        /// <summary>
        /// 商品を記録する
        /// </summary>
        /// <param name="objItemInfoList">記録する商品情報リスト</param>
        public void setItemList(CFavoriteItem[] objItemInfoList)
        {
            // The size check runs before the table is cleared, so a list that is too long leaves
            // the stored items untouched.
            if (objItemInfoList.Length > MAX_ITEM)
            {
                throw new Exception("「" + FILE_NAME + "」登録しようとする数が多すぎます！");
            }

            // 商品テーブルをクリアする
            if (m_dsFavorite.Tables[TBL_ITEMS].Rows.Count > 0)
            {
                // Clear plus AcceptChanges empties the table before the new rows go in, so the
                // table ends up holding exactly the given array, in array order.
                m_dsFavorite.Tables[TBL_ITEMS].Rows.Clear();
                m_dsFavorite.Tables[TBL_ITEMS].AcceptChanges();
            }

            // 商品情報配列から登録する
            int i;
            for (i = 0; i < objItemInfoList.Length; i++)
            {
                m_dsFavorite.Tables[TBL_ITEMS].Rows.Add(objItemInfoList[i].values());
            }

            m_dsFavorite.Tables[TBL_ITEMS].AcceptChanges();
            SaveDb();
        }
        /// <summary>
        /// 商品を記録する
        /// </summary>
        /// <param name="objFavoriteItem">記録する商品情報</param>
        public void setItem(CFavoriteItem objFavoriteItem)
        {
            DataView dv = new DataView(m_dsFavorite.Tables[TBL_ITEMS],
                           String.Format("[itemCode]='{0}'", CUtil.EscapeFilterValue(objFavoriteItem.itemCode)),
                                       "",
                                       DataViewRowState.CurrentRows);
            // An existing code is removed without saving and then added again below. It replaces
            // the old row, moves to the end and does not count against the limit; only new codes
            // are refused once MAX_ITEM rows exist. Example: with 500 rows, saving a stored code
            // again succeeds, while a new code throws.
            if (dv.Count > 0)
            {
                deleteItem(objFavoriteItem.itemCode, false);
            }
            else if (Count >= MAX_ITEM)
            {
                throw new Exception("「" + FILE_NAME + "」：これ以上登録できません。");
            }

            // 新規項目を登録する
            m_dsFavorite.Tables[TBL_ITEMS].Rows.Add(objFavoriteItem.values());

            m_dsFavorite.Tables[TBL_ITEMS].AcceptChanges();

            // One save covers both the delete and the add.
            SaveDb();
        }

        /// <summary>
        /// 商品を削除する
        /// </summary>
        /// <param name="strItemCode">項目コード</param>
        public void deleteItem(string strItemCode)
        {
            deleteItem(strItemCode, true);
        }
        /// <summary>
        /// Passing blSave as false lets setItem delete and re-add with a single save at the end.
        /// </summary>
        public void deleteItem(string strItemCode, bool blSave)
        {
            // 商品を削除する
            DataView dv = new DataView(m_dsFavorite.Tables[TBL_ITEMS],
                                       String.Format("[itemCode]='{0}'", CUtil.EscapeFilterValue(strItemCode)),
                                       "",
                                       DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                dv[0].Delete();
                // AcceptChanges right after Delete removes the row at once, so Count and later
                // filters no longer see it.
                dv.Table.AcceptChanges();

                // Nothing is saved when no row matched.
                if (blSave)
                {
                    SaveDb();
                }
            }
        }
        #endregion
    }
}
