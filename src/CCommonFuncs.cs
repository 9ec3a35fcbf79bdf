/*
 * Turns a CSearchSet into a labeled multi-line summary of its keyword, excluded words, field
 * scope, price range and sort order.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;

namespace RakuBura
{
	/// <summary>
	/// CCommonFuncs の概要の説明です。
	/// </summary>
	public class CCommonFuncs
	{
		/// <summary>
		/// Labels indexed by CSearchSet.SortMethod, which must be 0 to 5 or the lookup throws.
		/// </summary>
		private static string[] strSortText = {"更新順（新→古）","レビュー件数順","価格順（安→高）","価格順（高→安）","更新順（古→新）","ランダム"};


		/// <summary>
		/// 検索セットのテキストをビルドする。
		/// </summary>
		/// <param name="objSearchSet">CSearchSetオブジェクト</param>
		/// <returns></returns>
		public static string SearchSetText(CSearchSet objSearchSet)
		{
			StringBuilder strSetText = new StringBuilder();
			
			//キーワード
			if(CUtil.StringLength(objSearchSet.KeyWord) > 0)
			{
				// The match mode is shown only when a half-width space separates terms; AndOr 0
				// means all terms, anything else any term.
				if(objSearchSet.KeyWord.IndexOf(" ") == -1)
					strSetText.AppendFormat("キーワード：{0}\n",objSearchSet.KeyWord);
				else
					strSetText.AppendFormat("キーワード：{0}({1})\n",objSearchSet.KeyWord,objSearchSet.AndOr == 0 ? "すべてを含む" : "どちらかを含む");
			}
			else
				strSetText.Append("キーワード：(なし)\n");

			//除外ワード
			if(CUtil.StringLength(objSearchSet.NGWord) > 0)
				strSetText.AppendFormat("除外ワード：{0}\n",objSearchSet.NGWord);
			
			//フィールド
			strSetText.AppendFormat("フィールド：{0}\n",objSearchSet.Field ? "狭く" : "広く");

			//価格
			if(objSearchSet.MinPrc != -1 && objSearchSet.MaxPrc != -1)
				strSetText.AppendFormat("価格帯：{0:#,##0}円～{1:#,##0}円\n",objSearchSet.MinPrc,objSearchSet.MaxPrc);
			else if(objSearchSet.MinPrc != -1)
				strSetText.AppendFormat("価格帯：{0:#,##0}円以上\n",objSearchSet.MinPrc);
			else if(objSearchSet.MaxPrc != -1)
				strSetText.AppendFormat("価格帯：{0:#,##0}円以下\n",objSearchSet.MaxPrc);
			
			//並び
			strSetText.AppendFormat("並び：{0}",strSortText[objSearchSet.SortMethod]);

			return strSetText.ToString();
		}



	}
}
