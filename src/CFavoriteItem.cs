using System;
using System.Data;

namespace RakuBura
{
    /// <summary>
    /// 気になる商品 項目の値の入力・出力
    /// </summary>
    public class CFavoriteItem : CItemInfo
    {
        #region クラス変数
        public DateTime tourokubi;
        public string memo;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// DataRow から生成するコンストラクタ
        /// </summary>
        /// <param name="dtRow">DataRow オブジェクト</param>
        public CFavoriteItem(System.Data.DataRow dtRow)
            : base(dtRow)
        {
            // The file is written with its schema, so tourokubi is read back as a DateTime.
            this.tourokubi = (DateTime)dtRow["tourokubi"];
            this.memo = CUtil.DataRowToString(dtRow, "memo");
        }
        public CFavoriteItem(CItemInfo itemInfo, string strMemo)
            : base(itemInfo)
        {
            // A new favorite is stamped with the current time, which drives the default
            // newest-first sort.
            tourokubi = DateTime.Now;
            memo = strMemo;
        }
        #endregion
        #region マネージドメソッド
        /// <summary>
        /// Hides rather than overrides, so a CFavoriteItem held as CItemInfo returns only the 17
        /// base values.
        /// </summary>
        new public object[] values()
        {
            object[] baseV = base.values();

            int length = baseV.Length;

            // Two extra slots after the base 17 match the added tourokubi and memo columns, giving
            // 19 in all.
            object[] v = new object[length + 2];

            Array.Copy(baseV, v, length);

            v[length] = tourokubi;
            v[length + 1] = memo;

            return v;
        }
        #endregion
    }
}
