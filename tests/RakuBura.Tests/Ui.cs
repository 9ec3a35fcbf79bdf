/*
 * Makes every test class share one fixture and one user-interface thread. AppFixture runs once,
 * removing files and folders saved by an earlier run and making one download. Ui queues actions
 * onto a single background STA thread. Run blocks the test until its action finishes and rethrows
 * that action's exception there. The other helpers read private fields and call private handlers
 * through reflection, and answer dialogs by polling the open forms with a timer.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RakuBura.Tests
{
	/// <summary>
	/// すべてのテストを一つの集まりで順に動かす（保存ファイルと単一インスタンスを共有するため）
	/// </summary>
	[CollectionDefinition("app")]
	public class AppCollection : ICollectionFixture<AppFixture>
	{
	}

	/// <summary>
	/// 前回の保存ファイルを消し、通信部品を一度温めておく
	/// </summary>
	public class AppFixture
	{
		/// <summary>
		/// File.Delete does not throw for a missing file, but Directory.Delete does, hence the
		/// existence check for folders only. If the download throws, the fixture fails to
		/// construct.
		/// </summary>
		public AppFixture()
		{
			string strBase = AppDomain.CurrentDomain.BaseDirectory;
			foreach (string strName in new string[] {"設定情報.xin", "BookMarks.xml", "気になる商品.dat", "検索履歴.xml"})
				File.Delete(Path.Combine(strBase, strName));
			foreach (string strName in new string[] {"検索結果メモリー", "検索結果"})
				if (Directory.Exists(Path.Combine(strBase, strName)))
					Directory.Delete(Path.Combine(strBase, strName), true);
			using (WebClient wc = new WebClient())
				wc.DownloadData("http://thumbnail.image.rakuten.co.jp/warmup.jpg");
		}
	}

	/// <summary>
	/// フォームを一つの STA スレッドで動かし、非公開のメンバーとダイアログを扱う補助
	/// </summary>
	internal static class Ui
	{
		/// <summary>
		/// Unbounded queue read by the single thread below, so actions run in the order they were
		/// added.
		/// </summary>
		private static readonly BlockingCollection<Action> s_queue = new BlockingCollection<Action>();

		static Ui()
		{
			// 多重起動用 Mutex を持つスレッドを一つにするため、フォームは常に同じスレッドで動かす
			Thread thread = new Thread(() => { foreach (Action act in s_queue.GetConsumingEnumerable()) act(); });
			// A background thread does not keep the test process alive; STA is required by Windows
			// Forms dialogs.
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		/// <summary>
		/// Callers pass form work here, and the call returns only after the body has run on the UI
		/// thread. Reflection calls wrap exceptions in TargetInvocationException, so the inner one
		/// is rethrown, with its original stack trace, for the assertion to see. After a
		/// three-minute timeout the body may still be running, and later actions wait behind it.
		/// </summary>
		public static void Run(Action body)
		{
			ExceptionDispatchInfo error = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			s_queue.Add(() =>
			{
				try { body(); }
				catch (Exception e) { error = ExceptionDispatchInfo.Capture(e is TargetInvocationException ? e.InnerException : e); }
				finally { done.Set(); }
			});
			if (!done.Wait(TimeSpan.FromMinutes(3))) throw new TimeoutException("UI thread did not finish");
			if (error != null) error.Throw();
		}

		/// <summary>
		/// 設定済み（デベロッパーＩＤあり）でメインウィンドウを開く
		/// </summary>
		public static Form1 Open()
		{
			// Both settings are written before the form is constructed.
			CParams.getInstance().setIppan("SET_UP", "DONE");
			CParams.getInstance().setIppan("DEVELOPER_ID", "developer-test-id");
			Form1 form = new Form1();
			// Pumping after Show lets the messages queued by showing the form be handled before
			// the form is returned.
			form.Show();
			Pump();
			return form;
		}

		/// <summary>
		/// Twenty rounds of DoEvents with a 5 ms sleep, about 100 ms in all, to drain queued
		/// messages.
		/// </summary>
		public static void Pump()
		{
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		public static T Get<T>(object obj, string strName)
		{
			// Looks only at non-public instance fields of the object's own runtime type; a wrong
			// name gives a null FieldInfo and a NullReferenceException, a wrong T an
			// InvalidCastException.
			return (T)obj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
		}

		/// <summary>
		/// イベント処理メソッドを呼ぶ（ボタンのクリックなどと同じ入口）
		/// </summary>
		public static void Click(Form form, string strHandler)
		{
			// The handler receives the form as sender and EventArgs.Empty; its exceptions arrive
			// wrapped in TargetInvocationException.
			form.GetType().GetMethod(strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] {form, EventArgs.Empty});
			Pump();
		}

		/// <summary>
		/// ボタンを押す（表示中でないタブページのボタンも、クリックと同じ OnClick を通す）
		/// </summary>
		public static void Press(Button button)
		{
			// The protected OnClick is taken from Control and dispatched to the button's override,
			// raising Click without PerformClick's check on whether the button can be selected.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] {EventArgs.Empty});
			Pump();
		}

		/// <summary>
		/// 次の起動と同じく、単一インスタンスを捨ててファイルから読み直させる
		/// </summary>
		public static void Restart(Type type, string strField)
		{
			// Sets a private static field to null; strField must name it exactly.
			type.GetField(strField, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		/// <summary>
		/// 次に開く型名 strType のダイアログに act を行う（モーダルの間も動くタイマーで探す）
		/// </summary>
		public static void OnDialog(string strType, Action<Form> act)
		{
			// A Windows Forms timer ticks through the message loop of the thread that starts it,
			// so it keeps firing inside a modal dialog's loop. It must be started on the UI thread
			// before the action that opens the dialog. It runs until a visible form with that type
			// name appears.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += (s, e) =>
			{
				foreach (Form dialog in Application.OpenForms)
				{
					if (dialog.Visible && dialog.GetType().Name == strType)
					{
						// Stopped before act, so a later tick cannot act on the same dialog a
						// second time.
						timer.Stop();
						act(dialog);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// メッセージボックスに答え、その見出しを返す入れ物を渡す
		/// </summary>
		public static string[] AnswerMessageBox(DialogResult result)
		{
			string[] caption = new string[1];
			// Setting DialogResult on a modal form closes it; the caption array is filled only
			// when the box appears, so read it after the call that showed it returns.
			OnDialog("MessageBoxForm", box => { caption[0] = box.Text; box.DialogResult = result; });
			return caption;
		}

		/// <summary>
		/// ファイル選択ダイアログにファイル名を入れて開く・保存を押す
		/// </summary>
		public static void AnswerFileDialog(string strPath)
		{
			OnDialog("DialogForm", dialog =>
			{
				// Only controls exactly of type ComboBox with an editable drop-down receive the
				// path.
				foreach (Control c in All(dialog))
					if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
						c.Text = strPath;
				// Then presses each button whose text contains "Open" or "Save".
				foreach (Control c in All(dialog))
					if (c is Button && (c.Text.Contains("Open") || c.Text.Contains("Save")))
						((Button)c).PerformClick();
			});
		}

		/// <summary>
		/// Depth-first, yielding each control before its children.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control child in All(c))
					yield return child;
			}
		}

		/// <summary>
		/// 検索フォームに条件を入れて「検索！」を押す
		/// </summary>
		public static ListBox Search(Form1 form, string strKeyword, bool blNarrow, int intSort, int intCount)
		{
			// The indices must exist in the combo boxes, or setting SelectedIndex throws
			// ArgumentOutOfRangeException.
			Get<TextBox>(form, "txtKeyword").Text = strKeyword;
			Get<CheckBox>(form, "chkBound").Checked = blNarrow;
			Get<ComboBox>(form, "cmbSort").SelectedIndex = intSort;
			Get<ComboBox>(form, "cmbGetItemNum").SelectedIndex = intCount;
			Click(form, "cmbSearch_Click");
			return Get<ListBox>(form, "lstSyoHin");
		}
	}
}
