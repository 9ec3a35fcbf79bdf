/*
 * Holds one saved search as a DataSet with two tables: T_SEARCH for the search settings, where
 * setSearchSet keeps a single row, and T_ITEM for the product rows. An instance is either built
 * empty with both tables defined, or loaded from an XML file that must exist and contain tables;
 * only the loaded form remembers a file name. Rows move in and out through CSearchSet and
 * CItemInfo value arrays. The set methods change only memory, so a caller must call SaveDb to
 * write the file.
 */
using System;
using System.Data;
using System.IO;

namespace RakuBura
{
    public class CItemList
    {
        #region static
        private const string DATABASE_NAME = "商品リスト"; // データベース名
        private const string TBL_ITEM = "T_ITEM";
        private const string TBL_SEARCH = "T_SEARCH";
        #endregion

        #region クラス変数

        private DataSet m_dsItemList = null;
        /// <summary>
        /// Null for an instance built empty, which makes the parameterless SaveDb do nothing;
        /// SaveDb(string) writes elsewhere without setting it.
        /// </summary>
        private string m_strFileName = null;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 空の商品リストを生成するコンストラクタ
        /// </summary>
        public CItemList()
        {
            CreateDb();
        }
        /// <summary>
        /// ファイル名のみのコンストラクタ
        /// </summary>
        /// <param name="strFileName"></param>
        public CItemList(string strFileName)
        {
            m_dsItemList = new DataSet(DATABASE_NAME);
            if (File.Exists(strFileName))
            {
                // データベースファイルが存在する場合
                try
                {
                    m_dsItemList.ReadXml(strFileName);
                    // Tables from the file are used as they are; SaveDb writes the schema, so both
                    // T_SEARCH and T_ITEM come back with their column types, even when empty.
                    if (m_dsItemList.Tables.Count == 0)
                    {
                        throw new Exception("ファイルにデータが存在しません！");
                    }
                }
                catch
                {
                    // The no-data exception thrown inside the try is caught here too, so callers
                    // see this read-error message for an empty file as well as for a parse
                    // failure.
                    throw new Exception("ファイル読み込みエラー！");
                }
            }
            else
            {
                throw new Exception("ファイルが存在しません…");
            }

            // Stored only after a successful read, so the parameterless SaveDb rewrites the same
            // file.
            m_strFileName = strFileName;
        }
        #endregion

        #region マネージドメソッド

        private void CreateDb()
        {
            // テーブルを生成して、データベースに登録する
            
            m_dsItemList = new DataSet(DATABASE_NAME);
            DataTable table = null;

            //--------------
            // テーブル定義
            //--------------
            table = new DataTable(TBL_SEARCH);

            // Column order must match CSearchSet.values(), because setSearchSet adds the row from
            // that array by position.
            table.Columns.Add("KeyWord", typeof(string));
            table.Columns.Add("AndOr", typeof(int));
            table.Columns.Add("Field", typeof(bool));
            table.Columns.Add("NGWord", typeof(string));
            table.Columns.Add("MinPrc", typeof(decimal));
            table.Columns.Add("MaxPrc", typeof(decimal));
            table.Columns.Add("SortMethod", typeof(int));
            table.Columns.Add("ItemNum", typeof(int));
            m_dsItemList.Tables.Add(table);
            //--------------
            // 項目定義
            //--------------
            table = new DataTable(TBL_ITEM);

            // These 17 columns must stay in the order of CItemInfo.values().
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
            m_dsItemList.Tables.Add(table);
        }
        public void SaveDb()
        {
            if (m_strFileName == null)
            {
                return;
            }
            SaveDb(m_strFileName);
        }
        public void SaveDb(string strFileName)
        {
            // Both tables of the DataSet are written over the given file.
            m_dsItemList.WriteXml(strFileName, XmlWriteMode.WriteSchema);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 商品テーブル
        /// </summary>
        public DataTable TABLE_ITEM
        {
            // Exposes the live table, so changes made through it stay in memory and are written by
            // the next SaveDb.
            get { return m_dsItemList.Tables[TBL_ITEM]; }
        }
        #endregion

        #region データセットメソッド
        public CSearchSet getSearchSet()
        {
            // Only the first row is read; an empty table throws instead of returning null.
            if (m_dsItemList.Tables[TBL_SEARCH].Rows.Count == 0)
            {
                throw new Exception("検索条件が存在しません…");
            }

            return new CSearchSet(m_dsItemList.Tables[TBL_SEARCH].Rows[0]);
        }
        /// <summary>
        /// 検索条件を記録する
        /// </summary>
        /// <param name="objSearchSet">記録する検索条件</param>
        public void setSearchSet(CSearchSet objSearchSet)
        {
            // 条件をクリアする
            if (m_dsItemList.Tables[TBL_SEARCH].Rows.Count > 0)
            {
                // Deleting and committing row 0 before adding means a table that held at most one
                // row ends with exactly the new settings as row 0.
                m_dsItemList.Tables[TBL_SEARCH].Rows[0].Delete();
                m_dsItemList.Tables[TBL_SEARCH].AcceptChanges();
            }

            m_dsItemList.Tables[TBL_SEARCH].Rows.Add(objSearchSet.values());
            m_dsItemList.Tables[TBL_SEARCH].AcceptChanges();
        }
        /// <summary>
        /// 商品を取得する
        /// </summary>
        /// <returns>商品リストを返し、なければ null</returns>
        public CItemInfo[] getItemList(string strCriteria, string strSort)
        {
            // strCriteria is a DataView row filter and strSort a sort expression; empty strings
            // mean all rows in table order.
            DataView dv = new DataView(m_dsItemList.Tables[TBL_ITEM],
                                       strCriteria,
                                       strSort,
                                       DataViewRowState.CurrentRows);
            if (dv.Count == 0)
            {
                // No match gives null, not an empty array.
                return null;
            }

            CItemInfo[] ItemInfoList = new CItemInfo[dv.Count];

            int i;
            for (i = 0; i < dv.Count; i++)
            {
                ItemInfoList[i] = new CItemInfo(dv[i].Row);
            }

            return ItemInfoList;
        }
        /// <summary>
        /// All rows, unfiltered and unsorted.
        /// </summary>
        public CItemInfo[] getItemList()
        {
            return getItemList("", "");
        }
        /// <summary>
        /// 商品を記録する
        /// </summary>
        /// <param name="objItemInfoList">記録する商品情報リスト</param>
        public void setItemList(CItemInfo[] objItemInfoList)
        {
            // 商品テーブルをクリアする
            if (m_dsItemList.Tables[TBL_ITEM].Rows.Count > 0)
            {
                // The old rows are removed and committed before the new ones are added, so the
                // table ends up holding exactly the given items in array order; nothing is saved.
                m_dsItemList.Tables[TBL_ITEM].Rows.Clear();
                m_dsItemList.Tables[TBL_ITEM].AcceptChanges();
            }

            // 商品情報配列から登録する
            int i;
            for (i = 0; i < objItemInfoList.Length; i++)
            {
                m_dsItemList.Tables[TBL_ITEM].Rows.Add(objItemInfoList[i].values());
            }

            m_dsItemList.Tables[TBL_ITEM].AcceptChanges();
        }
        /// <summary>
        /// Works like the array overload; each element must be a CItemInfo or the cast throws.
        /// </summary>
        public void setItemList(System.Collections.ArrayList objItemInfoList)
        {
            // 商品テーブルをクリアする
            if (m_dsItemList.Tables[TBL_ITEM].Rows.Count > 0)
            {
                m_dsItemList.Tables[TBL_ITEM].Rows.Clear();
                m_dsItemList.Tables[TBL_ITEM].AcceptChanges();
            }

            // 商品情報配列から登録する
            int i;
            for (i = 0; i < objItemInfoList.Count; i++)
            {
                m_dsItemList.Tables[TBL_ITEM].Rows.Add(((CItemInfo)objItemInfoList[i]).values());
            }

            m_dsItemList.Tables[TBL_ITEM].AcceptChanges();
        }
        /// <summary>
        /// サムネイル画像のURLリストを取得する
        /// </summary>
        /// <returns>サムネイル画像のURLリストを返し、なければ null</returns>
        public string[] getItemImageURLs()
        {
            DataView dv = new DataView(m_dsItemList.Tables[TBL_ITEM],
                                       "",
                                       "",
                                       DataViewRowState.CurrentRows);
            if (dv.Count == 0)
            {
                return null;
            }
            string[] smallImageURLs = new string[dv.Count];

            int i;
            for (i = 0; i < dv.Count; i++)
            {
                // A DBNull image URL becomes an empty string here, because DBNull.ToString returns
                // an empty string.
                smallImageURLs[i] = dv[i]["smallImageUrl"].ToString();
            }

            return smallImageURLs;
        }
        #endregion
    }
}
