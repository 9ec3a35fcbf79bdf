using System;
using System.Collections;

namespace RakuBura
{
	/// <summary>
	/// 今回の検索結果リストを管理するクラス
	/// </summary>
	public class CTodaySearch
	{
		private static CTodaySearch	m_Instance	= null;
		private	const	string		FILE_EXT = ".tmp";			// 検索結果履歴ファイルの拡張子
		private	const	int			MAX_ITEM = 20;				// 最大履歴数
		private	string				m_strFolder = null;			// 検索結果履歴保存フォルダ名
		private	ArrayList			m_aryFileName = null;
		private	ArrayList			m_aryFileDate = null;
		private	Hashtable			m_htSearchSet = null;		// 検索条件
		//---------------------------------------------------------------------------


		/// <summary>
		/// コンストラクタ
		/// </summary>
	  private CTodaySearch()
		{
			// アプリケーションのあるフォルダ下にメモリーフォルダを作成
      m_strFolder = AppDomain.CurrentDomain.BaseDirectory + "\\検索結果メモリー\\" ;	//ｱﾌﾟﾘのあるﾌｫﾙﾀﾞに保存
			CUtil.prepareFolder(m_strFolder);
			m_aryFileName = new ArrayList();
			m_aryFileDate = new ArrayList();
			m_htSearchSet = new Hashtable();

			// メモリー内ファイルリスト取得
			getFileList();

			// 検索リストメモリー管理本数を超えているか？
			if (m_aryFileName.Count > MAX_ITEM)
			{
				// 履歴数が規定数を越えている場合は削除する
				delFiles();
			}
			// Runs after trimming, so files already over the limit are not read.
			loadSearchSets();
		}
		/// <summary>
		/// 他のｸﾗｽから本ｸﾗｽのメンバにアクセスする為の手段の1つ
		/// </summary>
		public static CTodaySearch getInstance()
		{
			if( null == m_Instance ){
				// The first call scans the folder, trims the history and loads every file's
				// conditions.
				m_Instance = new CTodaySearch();
			}
			return m_Instance;
		}
	
		public void addSearchResult( CItemList objItemList )
		{
			// ファイル名生成
			string	file_name = GenerateFileName() ;

			// 検索結果ファイル作成
			objItemList.SaveDb(file_name);

			// ファイル名、ファイルの作成日をファイル管理用に配列で保持
			m_aryFileName.Insert( 0, file_name ) ;
			m_aryFileDate.Insert( 0, System.DateTime.Now ) ;

			// 検索諸元を管理用にハッシュ・テーブルで保持
			m_htSearchSet.Add( file_name, objItemList.getSearchSet());

			// 検索リストメモリー管理本数を超えていたら、古い順番に削除する
			delFiles() ;
		}
		/// <summary>
		/// 検索条件を返す
		/// </summary>
		public CSearchSet getSearchSet( string strFileName )
		{
			if(!m_htSearchSet.ContainsKey(strFileName))
			{
				// Returns null when no conditions were recorded for this file.
				return null;
			}
			return (CSearchSet)m_htSearchSet[strFileName];
		}

		/// <summary>
		/// 検索結果クラスを返す
		/// </summary>
		public CItemList getItemList( string strFileName )
		{
			if( System.IO.File.Exists(strFileName) )
			{
				return new CItemList(strFileName) ;
			}
			else{
				// Returns null when the file is no longer on disk.
				return null;
			}
		}
		/// <summary>
		/// 検索結果ﾌｧｲﾙを削除する
		/// </summary>
		/// <param name="strFileName">ﾌｧｲﾙ名(ﾌﾙﾊﾟｽ)</param>
		public void delItemList(string strFileName)
		{
			//ﾌｧｲﾙが存在する場合削除する
			if( System.IO.File.Exists(strFileName) )
			{
				try{
					System.IO.File.Delete(strFileName);
				}
				catch{
				}
			}
			//ﾌｧｲﾙ一覧、検索条件用配列から、該当ﾌｧｲﾙ名のものを削除する
			delFileNameAndDate(strFileName);
			if(m_htSearchSet.ContainsKey(strFileName))
			{
				m_htSearchSet.Remove(strFileName);
			}
		}

		// 検索条件用配列から、該当ﾌｧｲﾙ名のものを削除する
		private void delFileNameAndDate(string strFileName)
		{
			for( int i=0; i<m_aryFileName.Count; ++i )
			{
				if( strFileName == m_aryFileName[i].ToString() )
				{
					//ﾌｧｲﾙ名とﾌｧｲﾙ作成日付の配列にある
					//この検索結果ﾌｧｲﾙに該当するデータを削除する
					m_aryFileName.RemoveAt(i) ;
					// Both lists are removed at the same index so that names and dates stay
					// paired. Only the first match is removed.
					m_aryFileDate.RemoveAt(i) ;
					return;
				}
			}
		}
		/// <summary>
		/// 検索結果ファイル名を返す
		/// </summary>
		public string[] getFileNames()
		{
			if( 0 == m_aryFileName.Count )
			{
				// Returns null rather than an empty array when there is no history.
				return null;
			}
			string[] arrFileNames = new string[ m_aryFileName.Count ];
			for( int i=0; i<m_aryFileName.Count; ++i )
			{
				arrFileNames[i] = m_aryFileName[i].ToString();
			}
			return arrFileNames;
		}
		/// <summary>
		/// 検索結果ファイル作成日付を返す
		/// </summary>
		public System.DateTime[] getFileDates()
		{
			if( 0 == m_aryFileDate.Count )
			{
				// Returns null rather than an empty array when there is no history.
				return null;
			}
			System.DateTime[] arrFileDates = new System.DateTime[ m_aryFileDate.Count ];
			for( int i=0; i<m_aryFileDate.Count; ++i )
			{
				arrFileDates[i] = (System.DateTime)m_aryFileDate[i];
			}
			return arrFileDates;
		}
		/// <summary>
		/// 検索結果履歴数を返す
		/// </summary>
		public int COUNT
		{
			get{return m_aryFileName.Count;}
		}

		#region ファイル操作系メンバ

		// 検索リストメモリー数を超えているかを調べ、超えているなら削除する
		private void delFiles()
		{
			int i;
			// Walks from the end so that RemoveAt does not shift entries still to be visited.
			// Index 0 is the newest, so the oldest entries go first, and every entry at an index
			// of MAX_ITEM or above is dropped, leaving MAX_ITEM entries.
			for( i=m_aryFileName.Count-1; i>=MAX_ITEM; --i ){
				try{
					// A failed delete is ignored, but the entry is still removed from the lists
					// and the table.
					System.IO.File.Delete( m_aryFileName[i].ToString() ) ;
				}
				catch( Exception ){}

				//ﾌｧｲﾙと対応するのがあれば削除する
				m_htSearchSet.Remove( m_aryFileName[i].ToString() );

				// ﾌｧｲﾙ名とﾌｧｲﾙの作成日付もﾘｽﾄから削除する
				m_aryFileName.RemoveAt(i) ;
				m_aryFileDate.RemoveAt(i) ;
			}
		}

		// 検索リストメモリーが保存されているフォルダからファイル名リストを取得
		// このフォルダに保存されるファイルは「保存年月日時分秒.tmp」（同じ秒の２つ目からは「_連番」付き）で固定される
		private void getFileList()
		{
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(m_strFolder) ;
			System.IO.FileInfo [] fi = di.GetFiles("*" + FILE_EXT) ;
			fileTimeSort(ref fi);
			for (int i=0; i<fi.Length; ++i){
				m_aryFileName.Add(fi[i].FullName) ;
				// Loaded dates come from the file write time, while new entries use the time they
				// were added.
				m_aryFileDate.Add(fi[i].LastWriteTime) ;
			}
		}
		//時間の降順にソートする
		private void fileTimeSort( ref System.IO.FileInfo [] fi )
		{
			ArrayList	arrList = new ArrayList();
			int i,j;
			for( i=0; i<fi.Length; ++i )
			{
				for( j=0; j<arrList.Count; ++j )
				{
					// The strict comparison puts a file after any existing entry with the same
					// time. The result is newest first, which matches the order used by
					// addSearchResult.
					if( fi[i].LastWriteTime > ((System.IO.FileInfo)arrList[j]).LastWriteTime )
					{//時間が新しい
						break;
					}
				}
				if( j >= arrList.Count )//get in the last
				{
					arrList.Add( fi[i] );
				}
				else
				{
					arrList.Insert( j, fi[i] );
				}
			}
			for( i=0; i<arrList.Count; ++i )
			{
				fi[i] = (System.IO.FileInfo)arrList[i];
			}
		}

		// 各ﾌｧｲﾙに含まれる検索条件保持クラスを取得
		private void loadSearchSets()
		{
			CItemList	objItemList = null;
			// Runs backwards so that removing a failed entry keeps the remaining indices valid. A
			// file that cannot be read is dropped from the lists but stays on disk.
			for (int i = m_aryFileName.Count - 1; i >= 0; -- i)
			{
				try
				{
					objItemList  = new CItemList( m_aryFileName[i].ToString() ) ;
					m_htSearchSet.Add( m_aryFileName[i].ToString() , objItemList.getSearchSet() ) ;
				}
				catch( Exception )
				{
					m_aryFileName.RemoveAt(i);
					m_aryFileDate.RemoveAt(i);
				}
				objItemList = null;
			}
		}

		// ﾌｧｲﾙ名を生成
		private string GenerateFileName()
		{
			// The name resolves to the second; a save in a second that already has a file gets
			// a numbered suffix, so no result is overwritten and Hashtable.Add gets a new key.
			string	strName = m_strFolder + System.DateTime.Now.ToString("yyyyMMddHHmmss") ;
			string	strFileName = strName + FILE_EXT ;
			for( int i=1; System.IO.File.Exists(strFileName); ++i ){
				strFileName = strName + "_" + i + FILE_EXT ;
			}
			return strFileName ;
		}

		#endregion
}


}
