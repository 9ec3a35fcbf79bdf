/*
 * Performs one HTTP GET asynchronously and reports the outcome through public fields that
 * CRws.doQuery polls from another thread. doGet records the start time and begins the request.
 * RespCallback obtains the response stream and starts reading. ReadCallBack decodes each chunk as
 * UTF-8, appends it and reads again until the stream ends, then stores the text in strResult and
 * sets blEnd. Any exception in these steps is written to the console and sets blErr instead of
 * propagating, and one RequestState carries the request, buffer and accumulated text through the
 * callbacks.
 */
using System;
using System.Threading;
using System.Net;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace RakuBura
{
	/// <summary>
	/// 非同期でgetメソッドを投げるクラス
	/// </summary>
	internal class ClientGetAsync
	{
		//========================================================
		// 定数定義
		//========================================================

		private const int BUFFER_SIZE = 1024;

		//========================================================
		// メンバ変数
		//========================================================

		public ManualResetEvent allDone = new ManualResetEvent(false);

		// 結果文字列.
		public string strResult = null;

		// 終了したか
		public bool blEnd = false;

		// エラーだったか
		public bool blErr = false;

		// 送信処理開始時間.
		public DateTime dtStart;

		// 「RequestState」
		private RequestState rs = null;

		public ClientGetAsync()
		{
		}

		/// <summary>
		/// URIにgetメソッドを投げます.
		/// </summary>
		/// <param name="strURI">URI</param>
		/// <param name="intTimeOut">タイムアウト[ms]</param>
		public void doGet( string strURI , int intTimeOut )
		{
			try
			{
				Uri objURI = new Uri( strURI );
				WebRequest objWQ = WebRequest.Create( objURI );
				objWQ.Timeout = intTimeOut;
				rs = new RequestState();
				rs.Request = objWQ;
				// dtStart is set just before the request begins, and doQuery measures its wait
				// limit from it.
				dtStart = DateTime.Now;
				// Mono の WebRequest は開始したスレッドの SynchronizationContext（UI スレッド）へ
				// 続きの処理を戻すため、UI スレッドで待つ doQuery では応答が届かない。開始時だけ外す。
				SynchronizationContext ctxCaller = SynchronizationContext.Current;
				SynchronizationContext.SetSynchronizationContext( null );
				try
				{
					objWQ.BeginGetResponse( new AsyncCallback( RespCallback ) , rs );
				}
				finally
				{
					SynchronizationContext.SetSynchronizationContext( ctxCaller );
				}
			}
			catch( System.Net.WebException ex )
			{
				System.Console.WriteLine("WebException 発生!");
				System.Console.WriteLine( "\n{0}" , ex.Message );
				System.Console.WriteLine( "\n{0}" , ex.Status );
				// Errors raised while creating or starting the request are reported only through
				// blErr, so doGet itself does not throw them.
				blErr = true;
			}
			catch( Exception ex )
			{
				System.Console.WriteLine("Exception 発生!");
				System.Console.WriteLine("Source : " + ex.Source );
				System.Console.WriteLine("Message : " + ex.Message );
				blErr = true;
			}
		}

		/// <summary>
		/// 中止.
		/// </summary>
		public void Abort()
		{
			System.Console.WriteLine("中止！");
			// Uses the request stored by doGet, so it relies on doGet having got past creating the
			// RequestState.
			rs.Request.Abort();
		}

		//========================================================
		// メソッド
		//========================================================
		private void RespCallback( IAsyncResult ar )
		{
			try
			{
				RequestState rrs = (RequestState)ar.AsyncState;
				WebRequest req = rrs.Request;
				// EndGetResponse throws a WebException for a failed request. A request cancelled
				// through Abort also lands in one of these catch blocks with blErr set.
				WebResponse resp = req.EndGetResponse( ar );
				Stream ResStream = resp.GetResponseStream();
				rrs.ResponseStream = ResStream;
				// Each read asks for at most BUFFER_SIZE bytes into the state's buffer, which
				// RequestState sizes to the same 1024.
				ResStream.BeginRead( rrs.BufferRead ,0,BUFFER_SIZE ,new AsyncCallback(ReadCallBack) ,rrs );
			}
			catch( System.Net.WebException ex )
			{
				System.Console.WriteLine("WebException 発生2!");
				System.Console.WriteLine("\n{0}" , ex.Message );
				System.Console.WriteLine("\n{0}"  , ex.Status);
				blErr = true;
			}
			catch( Exception ex )
			{
				System.Console.WriteLine("Exception 発生2!");
				System.Console.WriteLine("Source : " + ex.Source );
				System.Console.WriteLine("Message : " + ex.Message );
				blErr = true;
			}
		}

		private void ReadCallBack( IAsyncResult asyncResult )
		{
			try
			{
				// デリゲートのRequestStateを取得します．
				RequestState myRequestState = (RequestState)asyncResult.AsyncState;
				Stream responseStream = myRequestState.ResponseStream;

				int read = responseStream.EndRead( asyncResult );

				if( read > 0 )
				{
					// The state's Decoder keeps any partial UTF-8 sequence cut at a chunk edge and
					// completes it with the next chunk's bytes.
					char[] charBuffer = new char[myRequestState.StreamDecode.GetCharCount(myRequestState.BufferRead, 0, read)];
					int len = myRequestState.StreamDecode.GetChars(myRequestState.BufferRead, 0, read, charBuffer, 0);
					String str = new String(charBuffer, 0, len);

					myRequestState.RequestData.Append(str);
					// Each callback starts the next read, so chunks are handled one after another
					// and never in parallel.
					responseStream.BeginRead(myRequestState.BufferRead, 0, BUFFER_SIZE,new AsyncCallback(ReadCallBack), myRequestState);
				}
				else
				{
					// A zero-byte read marks the end of the body. strResult is assigned before
					// blEnd, so the text is already in place when doQuery sees the flag.
					responseStream.Close();
					strResult = myRequestState.RequestData.ToString();
					// 終了.
					blEnd = true;
				}
			}
			catch( System.Net.WebException ex )
			{
				System.Console.WriteLine("WebException 発生3!");
				System.Console.WriteLine("\n{0}" , ex.Message );
				System.Console.WriteLine("\n{0}"  , ex.Status);
				blErr = true;
				// 読み込みに失敗した応答ストリームも閉じ、接続を解放する
				((RequestState)asyncResult.AsyncState).ResponseStream.Close();
			}
			catch( Exception ex )
			{
				System.Console.WriteLine("Exception 発生3!");
				System.Console.WriteLine("Source : " + ex.Source );
				System.Console.WriteLine("Message : " + ex.Message );
				blErr = true;
				// 読み込みに失敗した応答ストリームも閉じ、接続を解放する
				((RequestState)asyncResult.AsyncState).ResponseStream.Close();
			}
		}
   }
}
