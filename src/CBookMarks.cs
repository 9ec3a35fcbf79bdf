/*
 * Keeps bookmarks in one lazily created instance whose DataSet is loaded from BookMarks.xml in the
 * application folder. When that file is missing or holds no tables, the instance creates an empty
 * T_BookMark table instead. Lookups, updates and deletes each build a DataView filtered on the url
 * column, with quotes doubled by CUtil.EscapeFilterValue, and act on the first matching row.
 * addBookMarkData, setBookMarks and delBookMark each end by writing the whole DataSet back to the
 * file with its schema, so the file matches memory after each of those calls.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;

namespace RakuBura
{
    public class CBookMarks
    {
        #region static

        private const string DATABASE_NAME = "BookMark"; // データベース名
        private const string TABLE_NAME = "T_BookMark";  // テーブル名

        /// <summary>
        /// Created on the first getInstance call; every caller then shares this one object and its
        /// table.
        /// </summary>
        private static CBookMarks m_BookMarks = null;
        private CBookMarks()
        {
            // The path is set before loadDataSet because both reading and the save inside CreateDb
            // use m_strDbFile.
            m_strDbFile = AppDomain.CurrentDomain.BaseDirectory + "\\BookMarks.xml";
            loadDataSet();
        }
        /// <summary>
        /// BookMarks のインスタンスを取得する
        /// </summary>
        /// <returns></returns>
        public static CBookMarks getInstance()
        {
            if (m_BookMarks == null)
            {
                // インタンスが無ければ生成する
                m_BookMarks = new CBookMarks();
            }

            return m_BookMarks;
        }
        #endregion

        #region クラス変数
        private DataSet m_dsBookMarks = null;
        private DataTable m_dtBookMarks = null;
        private string m_strDbFile = "";
        #endregion

        #region マネージドメソッド
        /// <summary>
        /// Builds and loads the DataSet only while m_dsBookMarks is still null, then caches the
        /// T_BookMark table for every later call.
        /// </summary>
        private void loadDataSet()
        {
            // データベースを読込
            if (m_dsBookMarks == null)
            {
                m_dsBookMarks = new DataSet(DATABASE_NAME);
                if (File.Exists(m_strDbFile))
                {
                    // データベースファイルが存在する場合
                    m_dsBookMarks.ReadXml(m_strDbFile);
                    if (m_dsBookMarks.Tables.Count == 0)
                    {
                        // A file that parses but yields no tables is treated like a missing file
                        // and gets a fresh table, which is saved at once.
                        CreateDb();
                    }
                }
                else
                {
                    CreateDb();
                }
            }

            m_dtBookMarks = m_dsBookMarks.Tables[TABLE_NAME] as DataTable;
        }
        /// <summary>
        /// Builds the three-column table and saves it, so the file exists after the first start
        /// even before any bookmark is added.
        /// </summary>
        private void CreateDb()
        {
            // テーブルを生成して、データベースに登録する

            DataTable table = null;

            //--------------
            // テーブル定義
            //--------------
            table = new DataTable(TABLE_NAME);

            table.Columns.Add("url", typeof(string));   // キー
            table.Columns.Add("title", typeof(string)); // ブックマークの名称
            table.Columns.Add("pos", typeof(int));      // スクロール位置
            m_dsBookMarks.Tables.Add(table);
            //--------------
            // 保存
            //--------------
            SaveDb();
        }
        public void SaveDb()
        {
            // The schema is written with the data, so on reload pos comes back as an int.
            m_dsBookMarks.WriteXml(m_strDbFile, XmlWriteMode.WriteSchema);
        }
        #endregion

        #region プロパティ
        public DataTable TABLE
        {
            get { return m_dtBookMarks; }
        }
        #endregion

        #region データセットメソッド
        public void addBookMarkData(CBookMarkItem item)
        {
            // ブックマークを記録する
            DataView dv = new DataView(m_dtBookMarks,
                                       String.Format("[url] = '{0}'", CUtil.EscapeFilterValue(item.URL)),
                                       "", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                dv[0]["url"] = item.URL;
                dv[0]["title"] = item.TITLE;
                dv[0]["pos"] = item.POS;
                dv.Table.AcceptChanges();
            }
            else
            {
                DataRow dr = m_dtBookMarks.NewRow();
                dr["url"] = item.URL;
                dr["title"] = item.TITLE;
                dr["pos"] = item.POS;

                m_dtBookMarks.Rows.Add(dr);
            }

            // Saved on both paths, so a new row reaches the file right away.
            SaveDb();
        }
        /// <summary>
        /// ブックマークを取得する
        /// </summary>
        /// <param name="strURL">キー</param>
        /// <returns>登録済ならブックマーク項目を返し、なければ例外</returns>
        public CBookMarkItem getBookMark(string strURL)
        {
            // ブックマークを検索する
            DataView dv = new DataView(m_dtBookMarks,
                                       String.Format("[url] = '{0}'", CUtil.EscapeFilterValue(strURL)),
                                       "", DataViewRowState.CurrentRows);
            CBookMarkItem item = null;
            // Throws instead of returning null when the URL is not registered; call Contains first
            // to avoid the exception.
            if (dv.Count > 0)
            {
                item = new CBookMarkItem(dv[0]);
            }
            else
            {
                throw new Exception(String.Format("URL={0}のブックマークは未登録です。", strURL));
            }
            return item;
        }
        /// <summary>
        /// ブックマークの登録有無を調べる
        /// </summary>
        /// <param name="strURL">キー</param>
        /// <returns>登録済なら 真 を返し、なければ 偽</returns>
        public bool Contains(string strURL)
        {
            // ブックマークを検索する
            DataView dv = new DataView(m_dtBookMarks,
                                       String.Format("[url] = '{0}'", CUtil.EscapeFilterValue(strURL)),
                                       "", DataViewRowState.CurrentRows);

            return (dv.Count > 0);
        }
        /// <summary>
        /// ブックマークを取得する
        /// </summary>
        /// <returns>ブックマークリストを返し、なければ空のリスト</returns>
        public ArrayList getBookMarks()
        {
            // 全レコード
            DataView dv = new DataView(m_dtBookMarks,
                                       "",
                                       "", DataViewRowState.CurrentRows);
            // Returns an empty list, not null, when there are no rows; items follow the table's
            // row order because no sort is given.
            ArrayList aryBookMarks = new ArrayList();
            if (dv.Count > 0)
            {
                int i;
                for (i = 0; i < dv.Count; i++)
                {
                    aryBookMarks.Add(new CBookMarkItem(dv[i]));
                }
            }

            return aryBookMarks;
        }
        /// <summary>
        /// ブックマークを記録する
        /// </summary>
        /// <param name="aryBookMarks">ブックマーク配列</param>
        public void setBookMarks(ArrayList aryBookMarks)
        {
            // ブックマークを記録する
            if (m_dtBookMarks.Rows.Count > 0)
            {
                // Replaces all rows: the table is cleared, refilled from each item's values() in
                // list order, committed and saved. An empty list leaves an empty table in the
                // file.
                m_dtBookMarks.Clear();
            }
            for (int i = 0; i < aryBookMarks.Count; i++)
            {
                // 登録する
                m_dtBookMarks.Rows.Add(((CBookMarkItem)aryBookMarks[i]).values());
            }

            m_dtBookMarks.AcceptChanges();
            SaveDb();
        }
        /// <summary>
        /// ブックマークを削除する
        /// </summary>
        /// <param name="item">対象の項目</param>
        public void delBookMark(CBookMarkItem item)
        {
            // ブックマークを削除する
            DataView dv = new DataView(m_dtBookMarks,
                                       String.Format("[url] = '{0}'", CUtil.EscapeFilterValue(item.URL)),
                                       "", DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                dv[0].Delete();
            }

            // AcceptChanges turns the Delete mark into a real removal before saving; the file is
            // rewritten even when no row matched.
            dv.Table.AcceptChanges();
            SaveDb();
        }
        #endregion
    }
}
