/*
 * Holds one bookmark as a URL, title and scroll position, built either from a title and URL or
 * from a row view of the bookmark table, and turns it back into a value array for that table.
 */
using System;
using System.Data;

namespace RakuBura
{
    /// <summary>
    /// Bookmark 項目の値の入力・出力
    /// </summary>
    public class CBookMarkItem
    {
        #region クラス変数
        private string m_strURL = null;
        private string m_strTitle = null;
        private int m_intPos = 0;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Private, so every bookmark is created either with a title and URL or from a table row.
        /// </summary>
        private CBookMarkItem()
        {
        }
        /// <summary>
        /// 表示タイトルとURLから生成するコンストラクタ
        /// </summary>
        /// <param name="strTitle">表示タイトル</param>
        /// <param name="strURL">URL</param>
        public CBookMarkItem(string strTitle, string strURL)
        {
            m_strTitle = strTitle;
            m_strURL = strURL;
        }
        /// <summary>
        /// DataRowView から生成するコンストラクタ
        /// </summary>
        /// <param name="drvBookMark">DataRowView オブジェクト</param>
        public CBookMarkItem(System.Data.DataRowView drvBookMark)
        {
            m_strURL = drvBookMark["url"].ToString();
            m_strTitle = drvBookMark["title"].ToString();
            // A DBNull pos keeps the default 0; any other value must be a boxed Int32 or the cast
            // throws.
            if (drvBookMark["pos"].GetType() != typeof(System.DBNull))
            {
                // DBNull 以外の場合
                m_intPos = (Int32)drvBookMark["pos"];
            }
        }
        #endregion
        #region マネージドメソッド
        /// <summary>
        /// The order url, title, pos matches the bookmark table's column order, so the array can be
        /// passed straight to Rows.Add.
        /// </summary>
        public object[] values()
        {
            object[] v = new object[3];

            // 主キー
            v[0] = m_strURL;

            // パラメータ
            v[1] = m_strTitle;
            v[2] = m_intPos;
            //--
            return v;
        }
        #endregion
        #region プロパティ
        public string URL
        {
            get { return m_strURL; }
            set { m_strURL = value; }
        }
        public string TITLE
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }
        public int POS
        {
            get { return m_intPos; }
            set { m_intPos = value; }
        }
        #endregion
    }
}
