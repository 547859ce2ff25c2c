using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ralvanex.Product.Fclock.Tests
{
	/// <summary>
	/// Runs the clock as Program does (Application.Run(new MainForm())) on its own UI thread, with
	/// LocalApplicationData under a temporary folder, and reaches its parts as a user would.
	/// </summary>
	static class Clock
	{
		public static readonly string Folder = Path.Combine(Path.GetTempPath(), "fclock-tests-" + Process.GetCurrentProcess().Id);

		static Clock()
		{
			// Mono maps LocalApplicationData to $XDG_DATA_HOME.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Folder);
			Directory.CreateDirectory(Folder);
		}

		public static string ConfigPath
		{
			get { return Path.Combine(Folder, "Ralvanex", "Fclock", "Application.config"); }
		}

		// A failure inside a dialog's modal loop, kept for Run to throw.
		static Exception dialogError;

		/// <summary>Runs steps once the clock is shown, then quits it with 終了 if it is still open.</summary>
		public static void Run(Action<MainForm> steps)
		{
			Exception error = null;
			dialogError = null;
			Thread thread = new Thread(() =>
			{
				MainForm form = new MainForm();
				bool closed = false;
				form.FormClosed += delegate { closed = true; };
				// An exception in the clock's own event handlers fails the test.
				System.Threading.ThreadExceptionEventHandler failed = (o, e) => error = error ?? e.Exception;
				Application.ThreadException += failed;
				form.Shown += delegate
				{
					form.BeginInvoke(new Action(() =>
					{
						try { steps(form); }
						catch (Exception e) { error = e; }
						if (!closed)
							Item(form, "ToolStripMenuItem_Quit").PerformClick();
					}));
				};
				Application.Run(form);
				Application.ThreadException -= failed;
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(60000), "the clock did not quit");
			if (dialogError != null)
				ExceptionDispatchInfo.Capture(dialogError).Throw();
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
		}

		public static void DeleteSettingsFile()
		{
			if (File.Exists(ConfigPath))
				File.Delete(ConfigPath);
		}

		public static ToolStripMenuItem Item(MainForm form, string name)
		{
			ToolStripMenuItem move = (ToolStripMenuItem)form.ContextMenuStrip.Items["ToolStripMenuItem_Move"];
			return (ToolStripMenuItem)(form.ContextMenuStrip.Items[name] ?? move.DropDownItems[name]);
		}

		public static ClockInfo Settings(MainForm form)
		{
			return Field<ClockInfo>(form, "clockInfo");
		}

		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		/// <summary>Raises a protected On... event method, as the window system would.</summary>
		public static void Raise(object target, string method, EventArgs e)
		{
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
				.Invoke(target, new object[] { e });
		}

		public static MouseEventArgs Mouse(MouseButtons button, int x, int y)
		{
			return new MouseEventArgs(button, 1, x, y, 0);
		}

		/// <summary>Processes messages for the given time, so the clock's timer can tick.</summary>
		public static void Pump(int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Runs action on the first open form of type T once it is shown (from inside the modal loop
		/// that shows it), then lets the caller go on with the code that opens it.
		/// </summary>
		public static void WhenShown<T>(Func<Form, bool> isIt, Action<T> action) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && isIt(f));
				if (shown == null)
					return;
				timer.Stop();
				timer.Dispose();
				try { action((T)shown); }
				catch (Exception e)
				{
					dialogError = e;
					shown.Close();
				}
			};
			timer.Start();
		}

		public static void WhenShown<T>(Action<T> action) where T : Form
		{
			WhenShown<T>(f => f is T, action);
		}

		/// <summary>Writes an executable shell script.</summary>
		public static string Script(string path, string body)
		{
			File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
			Process.Start(new ProcessStartInfo("chmod", "+x \"" + path + "\"") { UseShellExecute = false }).WaitForExit();
			return path;
		}

		public static void WaitForFile(string path)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!File.Exists(path) && watch.ElapsedMilliseconds < 10000)
				Pump(50);
			Assert.True(File.Exists(path), path + " was not written");
		}
	}
}
