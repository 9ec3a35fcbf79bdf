/*
 * Keeps a history of search settings as a single shared object and stores it in an XML file next
 * to the application. On the first getInstance call, the constructor builds the file path and then
 * calls loadDataSet. loadDataSet either reads the file or, when the file is missing or holds no
 * tables, calls CreateDb to build a parameter table and a history table. addHistory uses
 * CreateCriteria to find an identical condition; a hit updates that row, while a miss adds a row
 * and calls shrinkHistory. shrinkHistory sorts rows oldest first and deletes the excess, so 203
 * rows with a limit of 200 loses the three oldest. The limit is kept both in m_intMaxHistory and
 * in the MAX_HISTORY parameter row.
 */
namespace RakuBura
{
	using System;
	using System.Collections;
	using System.Data;
	
	/// <summary>
	/// 検索設定を保存・再現するためのクラスです。
	/// </summary>
	public class CSearchHistory
	{
		// DataSet名
		private const string DATABASE_NAME = "検索履歴";
		// DataTable名
		private const string TABLE_NAME = "検索条件";
		// パラメータテーブル名
		private const string TABLE_PARAM = "パラメータ";

		// 検索履歴の件数上限の初期値
		private const int DEF_MAX_HISTORY = 200;

		// インスタンス参照
		private static CSearchHistory m_SearchHistory;

		// 検索条件を格納するためのDataSet
		private DataSet m_dsSearchHistory = null;
		// 検索履歴
		private DataTable m_dtSearchHistory = null;

		// 検索条件を保存するXMLファイル
		private string m_strDbFile = "";

		// 検索履歴の最大保存数
		private int m_intMaxHistory = 0;

		/// <summary>
		/// プライベートコンストラクタ
		/// </summary>
		private CSearchHistory()
		{
			// データベースファイルの名称を作る。
			m_strDbFile = System.AppDomain.CurrentDomain.BaseDirectory + @"\" + 
				DATABASE_NAME + ".xml";

			// DataSetが保持されてなければ、
			if (m_dsSearchHistory == null)
			{
				// 保持してください
				loadDataSet( );
			}
		}

		/// <summary>
		/// インスタンスを生成します。<br></br>
		/// プライベートコンストラクタを利用しているため、
		/// シングルトンパターンとしての機能が実現できます。
		/// </summary>
		/// <returns></returns>
		public static CSearchHistory getInstance()
		{
			// インスタンスを生成
			if (m_SearchHistory == null)
			{
				// Created only on the first call; every later call returns this same object, so
				// all callers share one DataSet.
				m_SearchHistory = new CSearchHistory();
			}

			// インスタンスを返します。
			return m_SearchHistory;
		}

		#region DataSet操作

		/// <summary>
		/// 設定をロードします。
		/// </summary>
		private void loadDataSet( )
		{
			// DataSetがなければ作る。
			if (m_dsSearchHistory == null)
			{
				// DataSetを作る。
				m_dsSearchHistory = 
					new DataSet(DATABASE_NAME);

                
				// XMLファイルがあれば、
				if (System.IO.File.Exists(m_strDbFile) == true)
				{
					// The file was written with its schema by SaveDb, so reading it restores the
					// column types as well as the rows.
					m_dsSearchHistory.ReadXml(m_strDbFile);

					// XMLファイルからデータを持ってこれなかったとき
					if (m_dsSearchHistory.Tables.Count == 0)
					{
						// DataSetの初期状態を作る。
						CreateDb();
					}
				}
				else
				{
					// DataSetの初期状態を作る。
					CreateDb();
				}
			}

			// Runs after both the load path and the create path, so the history table and the
			// limit are set either way.
			m_dtSearchHistory = m_dsSearchHistory.Tables[TABLE_NAME];

			// パラメータをロードする。
			setMaxHistory();
		}
		
		/// <summary>
		/// データベース（DataSet）を新規に作成します。
		/// </summary>
		private void CreateDb()
		{
			// The parameter table is a name/value store whose values are all strings;
			// setMaxHistory parses the value back to an int.
			DataTable dt = null;

			// パラメータ用のDataTableを作る
			dt = new DataTable(TABLE_PARAM);
			dt.Columns.Add("name", typeof(string));
			dt.Columns.Add("value", typeof(string));

			// パラメータを登録
			m_dsSearchHistory.Tables.Add(dt);
			// Seeds the limit with the default of 200 so that a new file records history straight
			// away.
			dt.Rows.Add( new object[] 
				{"MAX_HISTORY", DEF_MAX_HISTORY.ToString()});

			//変更を確定
			dt.AcceptChanges();


			// 検索履歴用のDataTableを作る
			dt = new DataTable(TABLE_NAME);
			// The first seven columns are the ones CreateCriteria compares; ItemNum, lastDate and
			// Kaisu are left out of matching so they can change on a repeat search.
			dt.Columns.Add("KeyWord", typeof(string));	// 検索キーワード
			dt.Columns.Add("AndOr", typeof(int));		// ＡND/OR検索
			dt.Columns.Add("Field", typeof(bool));		// カテゴリ内検索
			dt.Columns.Add("NGWord", typeof(string));	// 検索除外キーワード
			dt.Columns.Add("MinPrc", typeof(decimal));	// 検索最低価格
			dt.Columns.Add("MaxPrc", typeof(decimal));	// 検索最高価格
			dt.Columns.Add("SortMethod", typeof(int));	// ソート条件
			dt.Columns.Add("ItemNum", typeof(int));		// 取得件数
			dt.Columns.Add("lastDate", typeof(DateTime));//最終実行日
			dt.Columns.Add("Kaisu", typeof(int));		// 実行回数

			// 作成したDataTableをDataSetに加える。
			m_dsSearchHistory.Tables.Add(dt);

			//ファイルに保存する。
			SaveDb();
		}

		/// <summary>
		/// データベースをファイルに保存します。
		/// </summary>
		public void SaveDb()
		{
			// ファイルに保存
			m_dsSearchHistory.WriteXml(m_strDbFile , XmlWriteMode.WriteSchema);
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 検索条件を取得します。
		/// </summary>
		public  DataTable TABLE
		{
			get
			{
				// Returns the live table, so edits made through it reach the file only when SaveDb
				// is next called.
				return m_dtSearchHistory;
			}
		}
		#endregion

		#region パブリックメソッド
		/// <summary>
		/// 検索履歴を追加します。<br></br>
		/// このメソッドを利用して検索履歴を保存した場合、
		/// 自動的に古い履歴が統合されます。
		/// </summary>
		/// <param name="objSearchSet"></param>
		public void addHistory(CSearchSet objSearchSet)
		{
			// 最大履歴数が0以下の場合、登録処理は行わない。
			if (m_intMaxHistory <= 0)
			{
				// A limit of zero disables recording entirely, and the file is not rewritten.
				return;
			}

			// 絞込みの条件の組み立て
			string criteria = CreateCriteria(objSearchSet);
			

			// 絞込みにより条件を検索
			DataView dv = new DataView(m_dtSearchHistory, criteria, "" , DataViewRowState.CurrentRows);

			// 条件にヒットしたら、
			if (dv.Count > 0)
			{
				// 該当行を更新
				dv[0]["ItemNum"] = objSearchSet.ItemNum;
				// Only the first matching row is updated; ItemNum is overwritten by the newest
				// value and the date moves to now.
				dv[0]["lastDate"] = DateTime.Now;
				// Increments the run count after a string round trip, so a count of 3 becomes 4.
				dv[0]["Kaisu"] = int.Parse(dv[0]["Kaisu"].ToString()) + 1;
				dv.Table.AcceptChanges();
			}
			else
			{
				// 条件が存在しなければ、
				DataRow dr;

				// 新しい行を作る。
				dr = m_dtSearchHistory.NewRow();
				// Null text is stored as an empty string; EscapeValue also turns null into an
				// empty string, so the same settings match this row next time.
				dr["KeyWord"] = (objSearchSet.KeyWord == null)? "":objSearchSet.KeyWord;
				dr["AndOr"] = objSearchSet.AndOr;
				dr["Field"] = objSearchSet.Field;
				dr["NGWord"] = (objSearchSet.NGWord == null)? "":objSearchSet.NGWord;
				dr["MinPrc"] = objSearchSet.MinPrc;
				dr["MaxPrc"] = objSearchSet.MaxPrc;
				dr["SortMethod"] = objSearchSet.SortMethod;
				dr["ItemNum"] = objSearchSet.ItemNum;
				dr["lastDate"] = DateTime.Now;
				// A new condition starts at one run; only this branch can push the row count past
				// the limit, so shrinkHistory is called only here.
				dr["Kaisu"] = 1;

				//追加
				m_dtSearchHistory.Rows.Add(dr);

				// レコード数が履歴最大登録数を超えていれば、
				//	履歴の統合を行う。
				shrinkHistory();
			}

			// ファイルに保存
			SaveDb();
		}
				
		/// <summary>
		/// 絞込みの条件文を作成します。
		/// </summary>
		/// <param name="objSearchSet">設定情報のインスタンス</param>
		/// <returns>絞込みの条件文</returns>
		private string CreateCriteria(CSearchSet objSearchSet)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// String values are quoted, and EscapeValue doubles any single quote inside them so
			// the filter expression stays well formed.
			sb.AppendFormat("([KeyWord]='{0}')", EscapeValue(objSearchSet.KeyWord));
			sb.Append(" AND ");
			sb.AppendFormat("([AndOr]={0})", objSearchSet.AndOr);
			sb.Append(" AND ");
			sb.AppendFormat("([Field]={0})", objSearchSet.Field);
			sb.Append(" AND ");
			sb.AppendFormat("([NGWord]='{0}')", EscapeValue(objSearchSet.NGWord));
			sb.Append(" AND ");
			sb.AppendFormat("([MinPrc]={0})", objSearchSet.MinPrc);
			sb.Append(" AND ");
			sb.AppendFormat("([MaxPrc]={0})", objSearchSet.MaxPrc);
			sb.Append(" AND ");
			sb.AppendFormat("([SortMethod]={0})", objSearchSet.SortMethod);

			// The result is a single AND of seven equality tests, so a row matches only when all
			// seven fields are equal.
			return sb.ToString();
		}

		/// <summary>
		/// 条件文に埋め込む文字列の引用符をエスケープします。
		/// </summary>
		/// <param name="strValue">文字列</param>
		/// <returns>エスケープ後の文字列</returns>
		private string EscapeValue(string strValue)
		{
			// Null is treated as empty, to match the empty strings stored by addHistory.
			if (strValue == null)
			{
				return "";
			}

			return strValue.Replace("'", "''");
		}
		
		/// <summary>
		/// 検索履歴を取得します。
		/// </summary>
		/// <returns></returns>
		public ArrayList getAllHistory()
		{
			// By default the newest searches come first.
			return getAllHistory("lastdate DESC");
		}
		
		/// <summary>
		/// 検索履歴を取得します。
		/// </summary>
		/// <param name="strSort">ソート条件</param>
		/// <returns></returns>
		public ArrayList getAllHistory(string strSort)
		{
			// 各属性を調整
			DataView dv = new DataView(m_dtSearchHistory, "" ,
				strSort, DataViewRowState.CurrentRows);

			// 検索履歴
			ArrayList arrHistory = new ArrayList();

			// 一覧を作成
			if (dv.Count > 0)
			{
				// Each row is wrapped in a CSearchSet in the view's sort order.
				for (int i = 0;i < dv.Count;i++)
				{
					// 行を取り出し
					arrHistory.Add(new CSearchSet(dv[i].Row));
				}
			}

			// With no rows, an empty list is returned rather than null.
			return arrHistory;
		}
		
		/// <summary>
		/// レコードを統合します。<br></br>
		/// 最大履歴件数を超えた分だけ古い履歴を削除します。
		/// </summary>
		public void shrinkHistory()
		{
			// 行数が最大履歴数を超えていないなら、
			if (m_dtSearchHistory.Rows.Count <= m_intMaxHistory)
			{
				// 何もしない
				return;
			}

			// 保持数上限値が0以下だったら、
			if (m_intMaxHistory <= 0)
			{
				// 全件削除して抜ける
				m_dtSearchHistory.Clear();
				// A limit of zero or less empties the whole table instead of trimming by age.
				m_dtSearchHistory.AcceptChanges();
				return;
			}

			// 日付と回数を手がかりに古い履歴をソートし、
			DataView dv = new DataView(m_dtSearchHistory, "",
				"[lastDate] ASC, [Kaisu] ASC" , DataViewRowState.CurrentRows);
			
			// 最大履歴件数を超えた数を求めて、
			int cut = m_dtSearchHistory.Rows.Count - m_intMaxHistory;

			// 論理削除数を計算
			for (int i = cut - 1;i >= 0;i--)
			{
				// 行を論理削除する。
				dv[i].Delete();
			}

			// 変更を確定する。
			dv.Table.AcceptChanges();
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 検索履歴のサイズを取得または設定します。
		/// </summary>
		public int MaxHistory
		{
			get
			{
				return m_intMaxHistory;
			}
			set
			{
				if (value <= 0)
				{
					// Negative sizes are clamped to zero, which clears the history and stops
					// addHistory from recording.
					value = 0;
				}

				// Setting the size also trims the rows and saves the file, through
				// updateMaxHistory.
				updateMaxHistory(value);
			}
		}

		/// <summary>
		/// 検索履歴数を更新します。
		/// </summary>
		/// <param name="newValue">更新後の値</param>
		private void  updateMaxHistory(int newValue)
		{
			// 値更新
			DataView dv = new DataView(m_dsSearchHistory.Tables[TABLE_PARAM], 
				"[name]='MAX_HISTORY'" ,
				"" , DataViewRowState.CurrentRows);
			// The stored value is rewritten only if the MAX_HISTORY row exists, but the field
			// below is updated either way.
			if (dv.Count > 0)
			{
				dv[0]["value"] = newValue.ToString();
				dv.Table.AcceptChanges();
			}


			// 現行の件数を更新
			m_intMaxHistory = newValue;

			// 最大登録数を超えてたら、履歴を統合する
			shrinkHistory();

			// ファイルに保存
			SaveDb();
		}

		/// <summary>
		/// パラメータをDBから取得して、フィールドにセットします。
		/// </summary>
		private void setMaxHistory()
		{
			DataView dv = new DataView(m_dsSearchHistory.Tables[TABLE_PARAM], 
				"[name]='MAX_HISTORY'" ,
				"" , DataViewRowState.CurrentRows);
			if (dv.Count > 0)
			{
				// The stored string is parsed as an int; if the row is missing, the field stays 0,
				// which disables recording.
				m_intMaxHistory = int.Parse(dv[0]["value"].ToString());
			}
		}
		#endregion
	}
}
