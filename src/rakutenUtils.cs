/*
 * Builds Rakuten links: a keyword search URL from a fixed query template, and an affiliate
 * redirect wrapping any URL that contains rakuten.co.jp, both percent-encoding their input as
 * EUC-JP.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Text;

namespace RakuBura
{
	/// <summary>
	/// rakutenUtils の概要の説明です。
	/// </summary>
	public class rakutenUtils
	{
		private const string URL_FORMAT = @"http://esearch.rakuten.co.jp/rms/sd/esearch/vc?sv=2&v=2&e=0&s=6&oid=000&sitem={0}&f=A&nitem=&g=0&p=0";
		private const string AFFI_TEXT = @"http://pt.afl.rakuten.co.jp/c/YOUR_AFFILIATE_ID/?url=";

		/// <summary>オブジェクト構築禁止</summary>
		private rakutenUtils(){}

		//keywordによる検索URLを作成
		public static string buildSearchLink(string strKeyWord)
		{
			//HTTPで使えない文字を%xxで置き換える
			string url = "";
			// The encoded keyword fills the sitem query parameter.
			url = string.Format(URL_FORMAT,HttpUtility.UrlEncode(strKeyWord,
																		System.Text.Encoding.GetEncoding("EUC-JP")));
						
			return url;
		}

		//アフィリエイトリンクを作成
		public static string buildAffiLink(string strURL)
		{
			//アフィリエイトリンクをつくる
			if(strURL.IndexOf("rakuten.co.jp") == -1)
				return strURL;
			
			StringBuilder strLink = new StringBuilder();
			strLink.Append(AFFI_TEXT);
			
			// The whole target URL is encoded so its own ? and & stay inside the url parameter.
			strLink.Append(HttpUtility.UrlEncode(strURL,
										System.Text.Encoding.GetEncoding("EUC-JP")));

			return strLink.ToString();
		}

		public static string[] strSortValue = {"5","6","2","1","5","5"};

	}
}
