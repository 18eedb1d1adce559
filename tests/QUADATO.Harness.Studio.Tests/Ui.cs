using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace QUADATO.Harness.Studio.Tests
{
	/// <summary>
	/// Runs test code on one UI thread and answers the modal forms it opens, as a user would
	/// </summary>
	public static class Ui
	{
		/// <summary>
		/// Every Run action goes through this queue to one thread, so forms are always created and
		/// used on the same STA thread. The assembly attribute keeps tests from sharing it
		/// concurrently.
		/// </summary>
		private static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread(() =>
			{
				foreach (Action action in _queue.GetConsumingEnumerable())
				{
					action();
				}
			});
			// WinForms requires an STA thread. As a background thread it cannot keep the test
			// process alive.
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
		}

		public static void Run(Action action)
		{
			// Errors are caught on the UI thread so the queue keeps running. They are rethrown in
			// the caller with their original stack.
			Exception error = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim())
			{
				_queue.Add(() =>
				{
					try
					{
						action();
					}
					catch (Exception e)
					{
						error = e;
					}
					finally
					{
						done.Set();
					}
				});
				done.Wait();
			}
			if (error != null)
			{
				ExceptionDispatchInfo.Capture(error).Throw();
			}
		}

		/// <summary>
		/// Once a visible form of type T (and name, if given) is open, hands it to the user's action
		/// </summary>
		public static void WhenShown<T>(Action<T> act, string name = null) where T : Form
		{
			// A WinForms timer ticks on the UI thread, including inside a modal ShowDialog loop.
			// It polls every 50 ms until a match appears, and it must be started before the form
			// is shown.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// The last match is the most recently opened form, so nested dialogs are picked
				// over their owners.
				T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (name == null || f.Name == name));
				if (form != null)
				{
					timer.Stop();
					// Disposed before act runs, so each registration answers only one form.
					timer.Dispose();
					act(form);
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Answers the next message box with the button of that text, and keeps its message
		/// </summary>
		public static void AnswerMessage(string button, Action<string> message = null)
		{
			// Matches the form by its name. First throws if there is no label or no button with
			// that text.
			WhenShown<Form>(f =>
			{
				message?.Invoke(f.Controls.OfType<Label>().First().Text);
				f.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
			}, "FlexMessageBox");
		}

		public static T Field<T>(object owner, string name)
		{
			// Walks the base types, because GetField on a derived type does not return private
			// fields declared in a base class.
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
				{
					return (T)field.GetValue(owner);
				}
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}
	}
}
