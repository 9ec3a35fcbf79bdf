/*
 * Builds GET query URLs for a shopping web service's REST API from a CRws_QueryParam, and fetches
 * them synchronously on top of ClientGetAsync. The three builders share a common prefix: endpoint
 * version, the static developer and affiliate IDs, operation and version. getQueryString then adds
 * operation-specific parameters. doQuery starts the asynchronous request and polls its flags until
 * completion, error or a fixed ten-second limit, returning the body or an empty string. Test
 * chains a genre lookup through both steps and checks the response header status.
 */
using System;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Windows.Forms;

namespace RakuBura
{
	/// <summary>
	/// 楽天WEBサービス用クラス.
	/// これ全体が楽天WEBサービスの呼び出し処理.
	/// </summary>
	public class CRws
	{
		//========================================================
		// 定数
		//========================================================

		public const int RETRY_OUT = 10;

		//========================================================
		// メンバ変数
		//========================================================

		// 開発者ID.
		public static string RWS_DEV_ID = null;

		// アフィリエイトID.
		public static string RWS_AFF_ID = "YOUR_AFFILIATE_ID";

		//========================================================
		// メソッド
		//========================================================

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CRws()
		{
		}

		/// <summary>
		/// getQueryString
		/// </summary>
		/// <param name="rws_param">楽天WEBサービス クエリーパラメータ</param>
		/// <returns>UI</returns>
		public static string getQueryString( CRws_QueryParam rws_param )
		{
			StringBuilder URI = new StringBuilder();

			URI.AppendFormat( "http://api.rakuten.co.jp/rws/{0}/rest?" , rws_param.RESTVer );
			URI.AppendFormat( "developerId={0}" , RWS_DEV_ID );
			URI.AppendFormat( "&affiliateId={0}" , RWS_AFF_ID );
			URI.AppendFormat( "&operation={0}" , rws_param.operation );
			URI.AppendFormat( "&version={0}" , rws_param.version );
			// ItemCodeSearch takes only itemCode and carrier. Every other operation takes the
			// genre, paging, sort and keyword set below.
			if( rws_param.operation != "ItemCodeSearch" )
			{
				URI.AppendFormat( "&genreId={0}" , rws_param.genreId );
				URI.AppendFormat( "&page={0}" , rws_param.page );
				if( rws_param.sort != null )
				{
					// sort, keyword and NGKeyword are URL-encoded as UTF-8 here.
					URI.AppendFormat( "&sort={0}" , HttpUtility.UrlEncode(rws_param.sort,Encoding.UTF8) );
				}
				if( rws_param.keyWord != null )
				{
					URI.AppendFormat( "&keyword={0}" , HttpUtility.UrlEncode(rws_param.keyWord,Encoding.UTF8) );
				}

				// shopCode is sent only for ItemSearch, and only when it is set.
				if( rws_param.operation == "ItemSearch" && rws_param.shopCode != null )
				{
					URI.AppendFormat( "&shopCode={0}" , rws_param.shopCode );
				}

				URI.AppendFormat( "&hits={0}" , rws_param.hits );
				// CatalogSearch sends the image and release filters in place of the price, stock
				// and carrier filters.
				if( rws_param.operation == "CatalogSearch" )
				{
					URI.AppendFormat( "&imageFlag={0}" , rws_param.imageFlag );
					URI.AppendFormat( "&releaseRange={0}" , rws_param.releaseRange );
				}
				else
				{
					// -1 marks an unset bound. When both bounds are set and reversed they are
					// swapped, e.g. min 5000 and max 1000 become min 1000 and max 5000. The swap
					// writes back into the caller's parameter object.
					if( rws_param.minPrice != -1 && rws_param.maxPrice != -1 )
					{
						if( rws_param.minPrice > rws_param.maxPrice )
						{
							// 逆転入力されたら
							int intTmp = rws_param.minPrice;
							rws_param.minPrice = rws_param.maxPrice;
							rws_param.maxPrice = intTmp;
						}
					}
					// Each bound is sent on its own, so a query may carry only one of them.
					if( rws_param.minPrice >= 0 )
					{
						URI.AppendFormat( "&minPrice={0}" , rws_param.minPrice );
					}
					if( rws_param.maxPrice >= 0 )
					{
						URI.AppendFormat( "&maxPrice={0}" , rws_param.maxPrice );
					}
					URI.AppendFormat( "&availability={0}" , rws_param.availability );
					URI.AppendFormat( "&carrier={0}" , rws_param.carrier );
				}
				URI.AppendFormat( "&field={0}" , rws_param.field );
				
				if( rws_param.operation == "ItemSearch" )
				{
					URI.AppendFormat( "&orFlag={0}" , rws_param.orFlag );

					// An empty NG word string is left out, the same as a null one.
					if( rws_param.NGKeyword != null && rws_param.NGKeyword.Length > 0 )
					{
						URI.AppendFormat( "&NGKeyword={0}" , HttpUtility.UrlEncode(rws_param.NGKeyword,Encoding.UTF8) );
					}
				}
			}
			else
			{
				URI.AppendFormat( "&itemCode={0}" , rws_param.itemCode );
				URI.AppendFormat( "&carrier={0}" , rws_param.carrier );
			}
			return URI.ToString();
		}

		/// <summary>
		/// 商品コード検索
		/// </summary>
		/// <param name="rws_param">楽天WEBサービス クエリーパラメータ</param>
		/// <returns>UI</returns>
		public static string getItemCodeSearchQueryString( CRws_QueryParam rws_param )
		{
			// Throws before building anything when itemCode is null. Beyond the shared prefix,
			// this builder sends only itemCode and carrier and ignores every other field.
			if( rws_param.itemCode == null )
			{
				throw new Exception("itemCodeが必要です！");
			}
			StringBuilder URI = new StringBuilder();

			URI.AppendFormat( "http://api.rakuten.co.jp/rws/{0}/rest?" , rws_param.RESTVer );
			URI.AppendFormat( "developerId={0}" , RWS_DEV_ID );
			URI.AppendFormat( "&affiliateId={0}" , RWS_AFF_ID );
			URI.AppendFormat( "&operation={0}" , rws_param.operation );
			URI.AppendFormat( "&version={0}" , rws_param.version );
			URI.AppendFormat( "&itemCode={0}" , rws_param.itemCode );
			URI.AppendFormat( "&carrier={0}" , rws_param.carrier );

			return URI.ToString();
		}

		/// <summary>
		/// ジャンル検索.
		/// </summary>
		/// <param name="rws_param">Web API検索パラメータ</param>
		/// <returns></returns>
		public static string getGenreSearchQueryString( CRws_QueryParam rws_param )
		{
			// genreId is required. genrePath is always appended and defaults to 1 from
			// CRws_QueryParam.
			if( rws_param.genreId == null )
			{
				throw new Exception("genreIdが必要です！");
			}
			StringBuilder URI = new StringBuilder();

			URI.AppendFormat( "http://api.rakuten.co.jp/rws/{0}/rest?" , rws_param.RESTVer );
			URI.AppendFormat( "developerId={0}" , RWS_DEV_ID );
			URI.AppendFormat( "&affiliateId={0}" , RWS_AFF_ID );
			URI.AppendFormat( "&operation={0}" , rws_param.operation );
			URI.AppendFormat( "&version={0}" , rws_param.version );
			URI.AppendFormat( "&genreId={0}" , rws_param.genreId );
			URI.AppendFormat( "&genrePath={0}" , rws_param.genrePath );

			return URI.ToString();
		}

		//========================================================
		// メソッド 
		//========================================================

		/// <summary>
		/// do query
		/// </summary>
		/// <param name="strURI">URI</param>
		/// <param name="intTimeOut">タイムアウト[ms]</param>
		/// <returns></returns>
		public static string doQuery( string strURI , int intTimeOut )
		{
			ClientGetAsync client = new ClientGetAsync();
			// The wait limit is RETRY_OUT seconds, counted from the request start recorded by
			// doGet, and is independent of intTimeOut.
			TimeSpan	tsRetryOut = new TimeSpan(0,0,0,RETRY_OUT);
			DateTime	dtEndWaitTime;
			string		strResult = "";
			
			// doGet returns at once. The response arrives on a callback thread, which sets blEnd
			// or blErr.
			client.doGet( strURI , intTimeOut );

			dtEndWaitTime = client.dtStart + tsRetryOut;
			while( true )
			{
				if( client.blEnd )
				{
					// 正常終了
					break;
				}
				// On error, and after the limit below, the method returns the initial empty
				// string, so callers see the same result for both.
				if( client.blErr )
				{
					// エラー.
					client = null;
					return strResult;
				}
				// 再送時間が経過したかどうか
				if( dtEndWaitTime < DateTime.Now )
				{
					// 中止.
					client.Abort();
					client = null;
					return strResult;
				}
				// Polls every 100 ms, so the calling thread blocks for up to about ten seconds.
				Thread.Sleep( 100 );
			}
			return client.strResult;
		}

		/// <summary>
		/// テスト用の処理
		/// </summary>
		/// <returns>bool</returns>
		public static bool Test(out string strErrMsg)
		{
			string strURI;
			CRws_QueryParam rws_param;
			// Genre ID 0 is used as the probe query, with a one-second request timeout passed to
			// doQuery.
			rws_param = CRws_QueryParam.getGenreSearchParam( "0" );
			strURI = getGenreSearchQueryString( rws_param );
			string strRes = doQuery( strURI , 1000 );
			// An empty or whitespace-only reply, which is what doQuery returns on error or
			// timeout, is reported as a timeout.
			if( CUtil.StringLength(strRes.Trim()) == 0 )
			{
				strErrMsg = "タイムアウト";
				return false;
			}

			// XML解析.
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement  xmlElmRoot = null;
			xmlDoc.LoadXml( strRes );
			xmlElmRoot = xmlDoc.DocumentElement;

			// 正常データか
			if( xmlElmRoot["Header"]["Status"].InnerText != "Success" )
			{
				// Any status other than Success is passed back as the error message. LoadXml above
				// throws on a body that is not XML.
				strErrMsg = xmlElmRoot["Header"]["Status"].InnerText; 
				return false;
			}
			strErrMsg = "";
			return true;
		}
	}
}
