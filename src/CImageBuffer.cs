/*
 * Caches downloaded images by URL in one shared instance, holding at most MAX_ITEMS of them. The
 * hashtable stores the images, and m_aryDelete keeps the same URLs ordered from least to most
 * recently used. A hit moves its URL to the end of that list, and a full cache drops the URL at
 * the front.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Drawing;
using System.Net;
using System.Collections;

namespace RakuBura
{
    public class CImageBuffer
    {
        #region static
        private static CImageBuffer m_Instance = null;

        private const int MAX_ITEMS = 2000;
        #endregion

        #region クラス変数

        // 文字列、オブジェクトのハッシュテーブル
        private Hashtable m_htImages = null;
        /// <summary>
        /// URLs in use order, oldest first; it holds the same keys as m_htImages.
        /// </summary>
        private ArrayList m_aryDelete = null;
        #endregion

        #region コンストラクタ
        private CImageBuffer()
        {
            m_htImages = new Hashtable(MAX_ITEMS);
            m_aryDelete = new ArrayList(MAX_ITEMS);
        }
        public static CImageBuffer getInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new CImageBuffer();
            }

            return m_Instance;
        }
        #endregion

        #region 特殊キーワードプロパティ
        /// <summary>
        /// URLを指定してイメージを取得
        /// </summary>
        /// <param name="strURL">URL名</param>
        /// <returns>該当するイメージが存在するならこれを返します。
        /// 存在しないなら null</returns>
        public Image getImage(string strURL)
        {
            // バッファに存在するか調べる
            if (m_htImages.ContainsKey(strURL))
            {
                // Remove followed by Add moves the URL to the end of the recency list.
                m_aryDelete.Remove(strURL);
                m_aryDelete.Add(strURL);
                return m_htImages[strURL] as Image;
            }

            // ネット上から読込
            Image img = null;
            using (WebClient wc = new WebClient())
            {
                try
                {
                    // Any download or decode failure is rethrown with the URL, so callers get an
                    // exception rather than null.
                    // 応答は最後まで読み切り、接続を解放してから画像にする
                    img = Image.FromStream(new System.IO.MemoryStream(wc.DownloadData(strURL)));
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format("画像データの取得に失敗\nURL={0}\nErr={1}", strURL, e.Message));
                }
            }

            // バッファに記憶する
            if (img != null)
            {
                // At 2000 entries the least recently used image is dropped before the new one is
                // added, so the count stays at MAX_ITEMS; both collections lose the same URL.
                if (m_htImages.Count >= MAX_ITEMS)
                {
                    m_htImages.Remove(m_aryDelete[0]);
                    m_aryDelete.RemoveAt(0);
                }
                m_htImages.Add(strURL, img);
                m_aryDelete.Add(strURL);
            }

            return img;
        }
        #endregion
    }
}
