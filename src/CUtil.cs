/*
 * Static helpers that read DataRow and XML fields as strings, create a folder if it is absent,
 * measure string length with null counting as 0, and escape filter values.
 */
using System;
using System.Xml;
using System.Data;
using System.IO;

namespace RakuBura
{
    public class CUtil
    {
        public static string DataRowToString(DataRow dtRow, string strField) 
        {
            return (dtRow[strField].GetType() == typeof(DBNull)) ? null : dtRow[strField].ToString();
        }
        public static String XmlNodeToString(XmlNode node, string strField)
        {
            try
            {
                // A missing element makes node[strField] null, and the exception that follows is
                // caught, so missing and empty text both give null.
                return (node[strField].InnerText.Length == 0) ? null : node[strField].InnerText;
            }
            catch
            {
                return null;
            }
        }
        public static void prepareFolder(string strFolder)
        {
            if (!Directory.Exists(strFolder))
            {
                Directory.CreateDirectory(strFolder);
            }
        }
        public static int StringLength(string strText)
        {
            return (strText == null) ? 0 : strText.Length;
        }
        /// <summary>
        /// 行フィルタ式の文字列リテラル用に引用符をエスケープする
        /// </summary>
        public static string EscapeFilterValue(string strValue)
        {
            // Doubling quotes keeps a value inside '...': O'Neil becomes O''Neil.
            return (strValue == null) ? null : strValue.Replace("'", "''");
        }
    }
}
