/*
 * Keeps the program's settings in one DataSet of three tables (a name/value table, a table of
 * named site URLs and a table of saved window positions) and mirrors it to an XML file next to the
 * executable. getInstance builds the single instance on its first call. That call loads the file
 * or creates the tables, then writes the file back. Setters replace the row for a name and rewrite
 * the whole file at once. Getters filter a DataView by name and return null when no row matches.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace RakuBura
{
	/// <summary>
	/// パラメータクラス.
	/// </summary>
	public class CParams
	{
		//========================================================
		// 定数
		//========================================================

		// データベース名.
		private const string DATABASE_NAME = "パラメータ";

		//========================================================
		// メンバ変数
		//========================================================

		// インスタンス.
		private static CParams m_Instance = null;

		// 設定情報ファイル名.
		private static string m_strFileName = null;

		// パラメータ用データセット.
		private DataSet m_dsParameter = null;

		// テーブル名.
		public readonly String TBL_IPPAN = "一般パラメータ";
		public readonly String TBL_RAKUTEN = "楽天サイト";
		public readonly String TBL_WINDOW = "ウィンドウ";

		//========================================================
		// コンストラクタ
		//========================================================

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private CParams()
		{
			initDB();
		}

		/// <summary>
		/// インスタンス取得
		/// </summary>
		/// <returns>自閉クラスのインスタンス</returns>
		public static CParams getInstance()
		{
			// The instance is created on the first call only, and later calls return the same
			// object, so the settings file is read once per process.
			if ( m_Instance == null )
			{
				m_Instance = new CParams();
			}
			return m_Instance;
		}
		
		/// <summary>
		/// initDB
		/// </summary>
		private void initDB()
		{
			m_strFileName = AppDomain.CurrentDomain.BaseDirectory + "\\設定情報.xin";

			m_dsParameter = new DataSet( DATABASE_NAME );

			// A missing file is not an error. The three tables are created, with only the site
			// table seeded, and SaveDb below writes the new file.
			if( File.Exists( m_strFileName ) )
			{
				try
				{
					// パラメータファイル読み込み
					m_dsParameter.ReadXml( m_strFileName ); 
					checkTables();
				}
				catch
				{ 
					// Any failure while reading or completing the tables, including malformed XML,
					// surfaces as this one exception. The constructor then throws, so getInstance
					// stores no instance.
					throw new Exception("設定情報ファイルの読み込みエラー！");
				}
			}
			else
			{
				createTables();
			}

			// Runs on both paths, so after startup the file matches the in-memory tables,
			// including any table checkTables added, with the schema written inline.
			SaveDb();
		}

		/// <summary>
		/// テーブル作成
		/// </summary>
		private void createTables()
		{
			CreateRakutenTable();
			CreateWindowTable();
			CreateIppanTable();
		}
		/// <summary>
		/// Adds only tables that are absent from the loaded data. A table that exists is kept as
		/// read, without checking its columns.
		/// </summary>
		private void checkTables()
		{
			// 楽天サイトテーブルのチェック(無かったら作る)
			if( !m_dsParameter.Tables.Contains(TBL_RAKUTEN) )
			{
				CreateRakutenTable();
			}
			// ウィンドウテーブルのチェック(無かったら作る)
			if( !m_dsParameter.Tables.Contains(TBL_WINDOW) )
			{
				CreateWindowTable();
			}
			if( !m_dsParameter.Tables.Contains(TBL_IPPAN) )
			{
				CreateIppanTable();
			}
		}

		/// <summary>
		/// 行フィルタ用に値をエスケープ
		/// </summary>
		/// <param name="strValue">値</param>
		/// <returns>エスケープ後の値</returns>
		private static string escapeFilter( string strValue )
		{
			if( strValue == null )
				return null;

			// Doubles single quotes so the value stays inside the quoted RowFilter literal, e.g.
			// O'Neil becomes O''Neil. A null name yields the filter [name]=''.
			return strValue.Replace( "'", "''" );
		}

		// 一般情報
		private void CreateIppanTable()
		{
			DataTable dtbl = null;

			dtbl = new DataTable( TBL_IPPAN );
			dtbl.Columns.Add( "name" , typeof(string) );
			dtbl.Columns.Add( "value" , typeof(string) );
			m_dsParameter.Tables.Add( dtbl );
		}

		public void setIppan( string strName, string strValue )
		{
			// The row-state filter leaves out Deleted rows, so a row that was removed but not yet
			// accepted is never found again.
			DataView dv = new DataView( m_dsParameter.Tables[ TBL_IPPAN ],
				string.Format( "[name]='{0}'" , escapeFilter( strName ) ),
				"",
				DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.ModifiedCurrent );
			
			if( dv.Count > 0 )
			{
				// Only the first match is removed, and AcceptChanges commits every pending change
				// in the table, not just this deletion. As long as rows are written only through
				// this method, one row per name remains.
				dv[0].Delete();
				dv.Table.AcceptChanges();
			}
			// The new row stays in the Added state, which the views in this class still include.
			m_dsParameter.Tables[ TBL_IPPAN ].Rows.Add( new object[]{ strName, strValue } );

			SaveDb();
		}
		public string getIppan( string strName )
		{
			DataView dv = new DataView( m_dsParameter.Tables[ TBL_IPPAN ],
				string.Format( "[name]='{0}'" , escapeFilter( strName ) ),
				"",
				DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.ModifiedCurrent );
			
			if( dv.Count == 0 )
				return null;

			// A null stored value comes back as an empty string through DBNull.ToString, while a
			// missing name gives null.
			return dv[0]["value"].ToString();
		}
		///////////////////////////////////////////
		// 楽天サイト
		///////////////////////////////////////////
		/// <summary>
		/// 楽天サイトテーブル作成
		/// </summary>
		private void CreateRakutenTable()
		{
			DataTable dtbl = null;

			dtbl = new DataTable( TBL_RAKUTEN );
			dtbl.Columns.Add( "name" , typeof(string) );
			dtbl.Columns.Add( "url" , typeof(string) );
			m_dsParameter.Tables.Add( dtbl );

			// Twelve fixed key/URL rows are seeded here, and getSiteURL looks them up by the name
			// column.
			dtbl.Rows.Add( new object[]{ "RAKUTEN", "http://www.rakuten.co.jp/" } );
			dtbl.Rows.Add( new object[]{ "AUCTION", "http://auction.rakuten.co.jp/" } );
			dtbl.Rows.Add( new object[]{ "GROUPBUY", "http://www.rakuten.co.jp/groupbuy/" } );
			dtbl.Rows.Add( new object[]{ "PRESENT", "http://event.rakuten.co.jp/present/" } );
			dtbl.Rows.Add( new object[]{ "MARKET", "http://event.rakuten.co.jp/market/" } );
			dtbl.Rows.Add( new object[]{ "RANKING", "http://event.rakuten.co.jp/ranking/" } );
			dtbl.Rows.Add( new object[]{ "NEWPRODUCT", "http://event.rakuten.co.jp/newproduct/" } );
			dtbl.Rows.Add( new object[]{ "BOOKMARK", "http://my.bookmark.rakuten.co.jp/" } );
			dtbl.Rows.Add( new object[]{ "PRICE", "http://price.rakuten.co.jp/" } );
			dtbl.Rows.Add( new object[]{ "TOPICS", "http://event.rakuten.co.jp/top/topics/" } );
			dtbl.Rows.Add( new object[]{ "BOOKS", "http://books.rakuten.co.jp/RBOOKS/" } );
			dtbl.Rows.Add( new object[]{ "TRAVEL", "http://travel.rakuten.co.jp/" } );

			// Marks the seed rows Unchanged so they count as original data rather than pending
			// additions.
			dtbl.AcceptChanges();
		}

		/// <summary>
		/// インスタンスを保存
		/// </summary>
		public void SaveDb()
		{
			// パラメータ情報を書き出し
			m_dsParameter.WriteXml(m_strFileName,XmlWriteMode.WriteSchema);
		}

		/// <summary>
		/// getTable
		/// </summary>
		/// <param name="strTableName">テーブル名</param>
		/// <returns>テーブル</returns>
		public DataTable getTable( string strTableName )
		{
			// Unknown names throw instead of returning null. The table returned is the live one,
			// so edits made through it reach the file only on the next SaveDb.
			if( !m_dsParameter.Tables.Contains(strTableName) )
			{
				throw new Exception( string.Format( "テーブルが存在しません。\nテーブル名＝{0}" , strTableName ) );
			}
			return m_dsParameter.Tables[ strTableName ];
		}

		public string getSiteURL( string strKey )
		{
			DataView dv = new DataView( m_dsParameter.Tables[ TBL_RAKUTEN ],
				string.Format( "[name]='{0}'" , escapeFilter( strKey ) ),
				"",
				DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.ModifiedCurrent );

			if( dv.Count == 0 )
				return null;

			return dv[0]["url"].ToString();
		}

		///////////////////////////////////////////
		// ウィンドウ情報
		///////////////////////////////////////////
		/// <summary>
		/// ウィンドウ情報テーブル作成
		/// </summary>
		private void CreateWindowTable()
		{
			DataTable dtbl = null;
			
			dtbl = new DataTable( TBL_WINDOW );
			dtbl.Columns.Add( "name" , typeof(string) );
			dtbl.Columns.Add( "location" , typeof(Point) );
			dtbl.Columns.Add( "size" , typeof(Size) );
			dtbl.Columns.Add( "state" , typeof(int) );
			m_dsParameter.Tables.Add( dtbl );
		}

		public void setWindowInfo( string strName, Point location , Size size , FormWindowState state )
		{
			DataView dv = new DataView( m_dsParameter.Tables[ TBL_WINDOW ],
				string.Format( "[name]='{0}'" , escapeFilter( strName ) ),
				"",
				DataViewRowState.Unchanged | DataViewRowState.Added | DataViewRowState.ModifiedCurrent );
			if( dv.Count > 0 )
			{
				dv[0].Delete();
				dv.Table.AcceptChanges();
			}
			// The window state is stored as its integer value in the int column, while location
			// and size go into the Point and Size columns.
			m_dsParameter.Tables[ TBL_WINDOW ].Rows.Add( new object[]{ strName, location , size , (int)state } );

			SaveDb();
		}
	}
}
