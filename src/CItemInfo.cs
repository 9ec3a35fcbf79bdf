/*
 * Carries one product's fields as public values and moves them between three forms: a row of the
 * item tables in CItemList and CFavorite, an XML result node, and another CItemInfo. values()
 * returns the fields in column order, so a row can be added from the array, and the DataRow
 * constructor reads them back by column name.
 */
using System;
using System.Data;
using System.Xml;

namespace RakuBura
{
    /// <summary>
    /// Item 項目の値の入力・出力
    /// </summary>
    public class CItemInfo
    {
        #region クラス変数
        public string itemName = null;
        public string itemCode = null;
        /// <summary>
        /// -1 is the value that stands for a DBNull price read from a row.
        /// </summary>
        public decimal itemPrice = -1;
        public string itemCaption = null;

        public string url = null;
        public string smallImageUrl = null;
        public string mediumImageUrl = null;

        public string availability = null;
        public string taxFlag = null;
        public string postageFlag = null;
        public string creditCardFlag = null;
        public string startTime = null;
        public string endTime = null;
        public string shopName = null;
        public string shopCode = null;
        public string shopUrl = null;
        public string genreId = null;

        #endregion
        #region コンストラクタ
        public CItemInfo()
        {
        }
        /// <summary>
        /// DataRow から生成するコンストラクタ
        /// </summary>
        /// <param name="dtRow">DataRow オブジェクト</param>
        public CItemInfo(System.Data.DataRow dtRow)
        {
            itemName = CUtil.DataRowToString(dtRow, "itemName");
            itemCode = CUtil.DataRowToString(dtRow, "itemCode");
            // A DBNull price gives -1; any other value goes through its string form and
            // Decimal.Parse.
            itemPrice = dtRow["itemPrice"].GetType() == typeof(System.DBNull) ? -1 : Decimal.Parse(dtRow["itemPrice"].ToString());
            itemCaption = CUtil.DataRowToString(dtRow, "itemCaption");
            url = CUtil.DataRowToString(dtRow, "url");
            smallImageUrl = CUtil.DataRowToString(dtRow, "smallImageUrl");
            mediumImageUrl = CUtil.DataRowToString(dtRow, "mediumImageUrl");
            availability = CUtil.DataRowToString(dtRow, "availability");
            taxFlag = CUtil.DataRowToString(dtRow, "taxFlag");
            postageFlag = CUtil.DataRowToString(dtRow, "postageFlag");
            creditCardFlag = CUtil.DataRowToString(dtRow, "creditCardFlag");
            startTime = CUtil.DataRowToString(dtRow, "startTime");
            endTime = CUtil.DataRowToString(dtRow, "endTime");
            shopName = CUtil.DataRowToString(dtRow, "shopName");
            shopCode = CUtil.DataRowToString(dtRow, "shopCode");
            shopUrl = CUtil.DataRowToString(dtRow, "shopUrl");
            genreId = CUtil.DataRowToString(dtRow, "genreId");
        }
        /// <summary>
        /// XmlNodeから生成するコンストラクタ
        /// </summary>
        /// <param name="node">XmlNodeオブジェクト</param>
        public CItemInfo(System.Xml.XmlNode node)
        {
            // Missing or empty elements become null through CUtil.XmlNodeToString, except
            // itemPrice, which is read directly and must be present and parseable.
            itemName = CUtil.XmlNodeToString(node, "itemName");
            itemCode = CUtil.XmlNodeToString(node, "itemCode");
            itemPrice = Decimal.Parse(node["itemPrice"].InnerText);
            itemCaption = CUtil.XmlNodeToString(node, "itemCaption");
            // The XML element is itemUrl, but its value is stored in url to match the table's
            // column name.
            url = CUtil.XmlNodeToString(node, "itemUrl");
            smallImageUrl = CUtil.XmlNodeToString(node, "smallImageUrl");
            mediumImageUrl = CUtil.XmlNodeToString(node, "mediumImageUrl");
            availability = CUtil.XmlNodeToString(node, "availability");
            taxFlag = CUtil.XmlNodeToString(node, "taxFlag");
            postageFlag = CUtil.XmlNodeToString(node, "postageFlag");
            creditCardFlag = CUtil.XmlNodeToString(node, "creditCardFlag");
            startTime = CUtil.XmlNodeToString(node, "startTime");
            endTime = CUtil.XmlNodeToString(node, "endTime");
            shopName = CUtil.XmlNodeToString(node, "shopName");
            shopCode = CUtil.XmlNodeToString(node, "shopCode");
            shopUrl = CUtil.XmlNodeToString(node, "shopUrl");
            genreId = CUtil.XmlNodeToString(node, "genreId");
        }
        /// <summary>
        /// Copies every field one by one; CFavoriteItem uses this to build a favorite from an
        /// existing item.
        /// </summary>
        public CItemInfo(CItemInfo itemInfo)
        {
            itemName = itemInfo.itemName;
            itemCode = itemInfo.itemCode;
            itemPrice = itemInfo.itemPrice;
            itemCaption = itemInfo.itemCaption;
            url = itemInfo.url;
            smallImageUrl = itemInfo.smallImageUrl;
            mediumImageUrl = itemInfo.mediumImageUrl;
            availability = itemInfo.availability;
            taxFlag = itemInfo.taxFlag;
            postageFlag = itemInfo.postageFlag;
            creditCardFlag = itemInfo.creditCardFlag;
            startTime = itemInfo.startTime;
            endTime = itemInfo.endTime;
            shopName = itemInfo.shopName;
            shopCode = itemInfo.shopCode;
            shopUrl = itemInfo.shopUrl;
            genreId = itemInfo.genreId;
        }
        #endregion
        #region マネージドメソッド
        public object[] values()
        {
            // Seventeen values in the exact column order of T_ITEM and of the first 17 favorites
            // columns. Adding a field means changing this array, both table definitions and the
            // constructors together.
            object[] v = new object[17];

            v[0] = itemName;
            v[1] = itemCode;
            v[2] = itemPrice;
            v[3] = itemCaption;
            v[4] = url;
            v[5] = smallImageUrl;
            v[6] = mediumImageUrl;
            v[7] = availability;
            v[8] = taxFlag;
            v[9] = postageFlag;
            v[10] = creditCardFlag;
            v[11] = startTime;
            v[12] = endTime;
            v[13] = shopName;
            v[14] = shopCode;
            v[15] = shopUrl;
            v[16] = genreId;
            //--
            return v;
        }
        /// <summary>
        /// Every field is a string or a decimal, so the copy shares no changeable state with the
        /// source.
        /// </summary>
        public CItemInfo Clone()
        {
            // クラス内で使用
            return new CItemInfo(this);
        }
        #endregion
    }
}
