/*
 * Carries one set of search settings and converts it to and from a row of CItemList's T_SEARCH
 * table.
 */
using System;
using System.Data;

namespace RakuBura
{
    /// <summary>
    /// 検索条件の入力・出力
    /// </summary>
    public class CSearchSet
    {
        public string KeyWord = null;
        public int AndOr = 0;
        public bool Field = true;
        public string NGWord = null;
        public decimal MinPrc = -1;
        public decimal MaxPrc = -1;
        public int SortMethod = 0;
        public int ItemNum = 0;

        #region コンストラクタ
        /// <summary>
        /// どちらのコンストラクタも使用しない場合はプロパティを使用して値を初期化する
        /// </summary>
        public CSearchSet()
        {
        }
        /// <summary>
        /// DataRow から生成するコンストラクタ
        /// </summary>
        /// <param name="dtRow">DataRow オブジェクト</param>
        public CSearchSet(System.Data.DataRow dtRow)
        {
            // Only KeyWord and NGWord may be DBNull, which leaves them null; KeyWord is trimmed,
            // while NGWord is kept as stored.
            if (dtRow["KeyWord"].GetType() != typeof(System.DBNull))
            {
                KeyWord = dtRow["KeyWord"].ToString().Trim();
            }
            // The remaining columns are parsed from their string form, so a DBNull there, which
            // prints as empty, makes Parse throw a FormatException.
            AndOr = Int32.Parse(dtRow["AndOr"].ToString()) ;
            Field = Boolean.Parse(dtRow["Field"].ToString());
            if (dtRow["NGWord"].GetType() != typeof(System.DBNull))
            {
                NGWord = dtRow["NGWord"].ToString();
            }
            MinPrc = Decimal.Parse(dtRow["MinPrc"].ToString());
            MaxPrc = Decimal.Parse(dtRow["MaxPrc"].ToString());
            SortMethod = Int32.Parse(dtRow["SortMethod"].ToString());
            ItemNum = Int32.Parse(dtRow["ItemNum"].ToString());
        }
        #endregion
        #region マネージドメソッド
        public object[] values()
        {
            // Eight values in the column order defined by CItemList.CreateDb, so Rows.Add can take
            // the array directly.
            object[] v = new object[8];

            v[0] = KeyWord;
            v[1] = AndOr;
            v[2] = Field;
            v[3] = NGWord;
            v[4] = MinPrc;
            v[5] = MaxPrc;
            v[6] = SortMethod;
            v[7] = ItemNum;
            //--
            return v;
        }
        #endregion
    }
}
