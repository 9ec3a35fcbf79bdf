/*
 * Carries one request's state through the asynchronous callbacks as their AsyncState: the request,
 * its response stream, a 1024-byte read buffer, the text read so far, and a UTF-8 decoder that
 * persists across reads.
 */
using System;
using System.Net;
using System.Text;
using System.IO;

namespace RakuBura
{
	/// <summary>
	/// 状態保存オブジェクト.
	/// </summary>
	public class RequestState
	{
		//========================================================
		// 定数定義
		//========================================================
		const int BufferSize = 1024;

		//========================================================
		// メンバ変数
		//========================================================

		public StringBuilder	RequestData;
		public byte[]			BufferRead;
		public WebRequest		Request;
		public Stream			ResponseStream;

		// Create Decoder for appropriate enconding type.
		public Decoder StreamDecode = Encoding.UTF8.GetDecoder();

		//========================================================
		// コンストラクタ
		//========================================================

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RequestState()
		{
			// BeginRead in ClientGetAsync asks for up to 1024 bytes into this array, so it must be
			// at least that long.
			BufferRead = new byte[BufferSize];
			RequestData = new StringBuilder(String.Empty);
			Request = null;
			ResponseStream = null;
		}
	}
}
