/*
 * Holds every parameter a web-service query can carry, with defaults such as page 1, 30 hits and
 * -1 for unset price bounds. Objects are created only through the static factories, because the
 * constructor is private. Each factory fixes the endpoint version, operation name and API version
 * date for one kind of search, and sets the genre the search starts from. CRws reads the fields to
 * build the URL, so fields that a given operation does not use are simply not sent.
 */
using System.Web;

namespace RakuBura
{
	/// <summary>
	/// 楽天WEBサービス クエリー情報を保持するクラス.
	/// </summary>
	public class CRws_QueryParam
	{
		//========================================================
		// メンバ変数
		//========================================================

		// 楽天WEBサービスのバージョン.
		public string RESTVer = null;

		// オペレーション.
		public string operation = null;

		// バージョン.
		public string version = null;

		// 検索文字列.
		public string keyWord = null;

		// 楽天市場の店舗を指定する．ショップコード取得の「shopCode」内の文字列を指定.
		public string shopCode = null;
		
		// 楽天市場のジャンルを指定する．ジャンル取得の「genreId」内の文字列を指定.
		public string genreId = null;
		
		// 取得するページを指定する.1～100の整数で指定.
		public int page = 1;

		// 取得する商品数を指定する.1～30の整数で指定.
		public int hits = 30;

		// ソート順を指定する.
		public string sort = null;

		// これ以上の金額の商品のみ検索.
		public int minPrice = -1;

		// これ以下の金額の商品のみ検索.
		public int maxPrice = -1;

		// 在庫切れ商品の表示.
		public int availability = 1;

		// keywordパラメータの値と指定されたkeywordのマッチ対象.
		public int field = 1;

		// 携帯商品検索フィルター.
		public int carrier = 0;

		// カタログの画像のみ検索
		public int imageFlag = 0;

		// 発売日指定
		public int releaseRange = 0;

		// 商品コード
		public string itemCode = null;

		// ジャンルパスのみを返すかどうか
		public int genrePath = 1;

		// キーワードの前にORを付加
		public int orFlag = 0;

		// NG語
		public string NGKeyword = null;
		
		//========================================================
		// メソッド 
		//========================================================

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private CRws_QueryParam()
		{
		}

		/// <summary>
		/// 楽天市場商品検索
		/// </summary>
		/// <returns></returns>
		public static CRws_QueryParam getItemSearchParam()
		{
			// Starts at genre 0 with all other fields at their defaults. Callers set keyword, sort
			// and filters afterwards.
			CRws_QueryParam rws_param = new CRws_QueryParam();
			rws_param.RESTVer = "1.7";
			rws_param.operation = "ItemSearch";
			rws_param.version = "2007-04-11";
			rws_param.genreId = "0";
			return rws_param;
		}

		/// <summary>
		/// 本検索.
		/// </summary>
		/// <returns></returns>
		public static CRws_QueryParam getBookSearchParam()
		{
			// The book, CD and DVD factories differ from each other only in these four values.
			CRws_QueryParam rws_param = new CRws_QueryParam();
			rws_param.RESTVer = "1.1";
			rws_param.operation = "BookSearch";
			rws_param.version = "2007-01-17";
			rws_param.genreId = "200162";
			return rws_param;
		}

		/// <summary>
		/// CDコンテンツ検索.
		/// </summary>
		/// <returns></returns>
		public static CRws_QueryParam getCDSearchParam()
		{
			CRws_QueryParam rws_param = new CRws_QueryParam();
			rws_param.RESTVer = "1.2";
			rws_param.operation = "CDSearch";
			rws_param.version = "2007-01-31";
			rws_param.genreId = "101311";
			return rws_param;
		}

		/// <summary>
		/// DVDコンテンツ検索.
		/// </summary>
		/// <returns></returns>
		public static CRws_QueryParam getDVDSearchParam()
		{
			CRws_QueryParam rws_param = new CRws_QueryParam();
			rws_param.RESTVer = "1.2";
			rws_param.operation = "DVDSearch";
			rws_param.version = "2007-01-31";
			rws_param.genreId = "101354";
			return rws_param;
		}

		/// <summary>
		/// 商品コード検索.
		/// </summary>
		/// <param name="strItemCode">商品コード</param>
		/// <returns></returns>
		public static CRws_QueryParam getItemCodeSearchParam( string strItemCode )
		{
			// genreId stays null here. Neither getItemCodeSearchQueryString nor the ItemCodeSearch
			// branch of getQueryString sends it.
			CRws_QueryParam rws_param = new CRws_QueryParam();
			rws_param.RESTVer = "1.3";
			rws_param.operation = "ItemCodeSearch";
			rws_param.version = "2007-02-14";
			rws_param.itemCode = strItemCode;
			return rws_param;
		}

		/// <summary>
		/// ジャンル検索.
		/// </summary>
		/// <param name="strGenreId">ジャンルID</param>
		/// <returns></returns>
		public static CRws_QueryParam getGenreSearchParam( string strGenreId )
		{
			// A null strGenreId is accepted here, but it makes getGenreSearchQueryString throw.
			CRws_QueryParam rws_param = new CRws_QueryParam();
			rws_param.RESTVer = "1.1";
			rws_param.operation = "GenreSearch";
			rws_param.version = "2006-12-26";
			rws_param.genreId = strGenreId;
			return rws_param;
		}

		/// <summary>
		/// カタログ商品検索.
		/// </summary>
		/// <returns></returns>
		public static CRws_QueryParam getCatalogSearchParam()
		{
			// The CatalogSearch operation makes getQueryString send imageFlag and releaseRange
			// instead of price, availability and carrier.
			CRws_QueryParam rws_param = new CRws_QueryParam();
			rws_param.RESTVer = "1.3";
			rws_param.operation = "CatalogSearch";
			rws_param.version = "2007-02-14";
			rws_param.genreId = "0";
			return rws_param;
		}

	}
}
