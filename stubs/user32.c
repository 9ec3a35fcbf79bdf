/*
 * 代役（スタブ）：Windows の user32.dll にある mouse_event の代わりです。
 * Mono は DllImport("user32.dll") を、実行ファイルの横に置いたこの libuser32.so に解決します。
 * MOUSEEVENTF_LEFTDOWN / MOUSEEVENTF_LEFTUP を受けると、X サーバーの XTest 拡張で
 * 現在のポインター位置に左ボタンの押下・解放を送ります（座標の指定は使いません）。
 */
#include <X11/Xlib.h>
#include <X11/extensions/XTest.h>

#define MOUSEEVENTF_LEFTDOWN 0x0002
#define MOUSEEVENTF_LEFTUP   0x0004

void mouse_event(unsigned int dwFlags, unsigned int dx, unsigned int dy, unsigned int dwData, void *dwExtraInfo)
{
	Display *display = XOpenDisplay(NULL);
	if (display == NULL)
		return;

	if (dwFlags & MOUSEEVENTF_LEFTDOWN)
		XTestFakeButtonEvent(display, 1, True, CurrentTime);
	if (dwFlags & MOUSEEVENTF_LEFTUP)
		XTestFakeButtonEvent(display, 1, False, CurrentTime);

	/* サーバーが処理し終えるまで待ってから戻る（呼び出し側は直後に DoEvents する） */
	XSync(display, False);
	XCloseDisplay(display);
}
