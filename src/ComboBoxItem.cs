namespace RakuBura
{
	/// <summary>
	/// コンボボックス内アイテム.
	/// </summary>
	class ComboBoxItem
	{
		//========================================================
		// メンバ変数
		//========================================================

		// テキスト.
		private string m_strText = "";

		// 値.
		private string m_strValue = "";

		//========================================================
		// コンストラクタ
		//========================================================

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private ComboBoxItem()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strText">テキスト.</param>
		/// <param name="strValue">値</param>
		public ComboBoxItem(string strText,string strValue)
		{
			// Both strings are stored as passed; null is not replaced with an empty string.
			m_strText = strText;
			m_strValue = strValue;
		}
				
		//========================================================
		// プロパティ
		//========================================================

		public string Text
		{
			get{return m_strText;}
		}

		public string Value
		{
			get{return m_strValue;}
		}

		/// <summary>
		/// Returns Text, so a combo box that falls back to ToString shows the readable item text.
		/// </summary>
		public override string ToString()
		{
			return m_strText;
		}
	}
}
