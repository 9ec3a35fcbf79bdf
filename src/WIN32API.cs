/*
 * Declares the user32 mouse_event import with its left-button down and up flags, plus an empty
 * class whose private constructor blocks instances.
 */
using System;
using System.Runtime.InteropServices;

namespace RakuBura
{
    /// <summary>
    /// ユーザー定義クラス
    /// </summary>
    public class Classes
    {
        private Classes()
        {
        }
    }

    /// <summary>
    /// WIN32 API用クラス
    /// </summary>
    public class WIN32API
    {
        /// <summary>
        /// mouse_event 関数をラップしたメソッド．
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "mouse_event")]
        public static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint dwData, IntPtr dwExtraInfo);
        /// <summary>
        /// One left click is a LEFTDOWN call followed by a LEFTUP call.
        /// </summary>
        public const uint MOUSEEVENTF_LEFTDOWN = 0x0002;
        public const uint MOUSEEVENTF_LEFTUP = 0x0004;
    }
}
