/*
 * Drives a real MainForm through Clock.Run and checks its start position, menu items, drag,
 * opacity, double-click launch, tray menu and quitting. Mouse input is injected by raising the
 * form's protected On... handlers with Clock.Raise, while the real cursor is moved by hand.
 * Settings are checked on the live ClockInfo from Clock.Settings or on the file the clock writes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Ralvanex.Product.Fclock.Tests
{
	/// <summary>
	/// The clock's own features, through MainForm as Program starts it: start, menu items, mouse, tray and quit.
	/// </summary>
	public class ClockTests
	{
		static void Drag(MainForm form, Point grab, Point to)
		{
			// Down and move carry the same grab point while only the real cursor moves, so the new
			// location is the cursor position minus the grab offset.
			Clock.Raise(form, "OnMouseDown", Clock.Mouse(MouseButtons.Left, grab.X, grab.Y));
			Cursor.Position = to;
			Clock.Raise(form, "OnMouseMove", Clock.Mouse(MouseButtons.Left, grab.X, grab.Y));
		}

		static void Release(MainForm form)
		{
			Clock.Raise(form, "OnMouseUp", Clock.Mouse(MouseButtons.Left, 0, 0));
		}

		[Fact]
		public void StartsAtTheRightScreenEdgeWithoutASettingsFile()
		{
			Clock.DeleteSettingsFile();
			Clock.Run(form =>
			{
				Assert.True(form.Visible);
				Assert.Equal(new Point(Screen.PrimaryScreen.Bounds.Width - 128, SystemInformation.CaptionHeight), form.Location);
				Assert.True(form.TopMost);
				// The private bitmap the clock draws into is read directly, so pixels are checked
				// without capturing the screen.
				Bitmap drawn = Clock.Field<Bitmap>(form, "offscreenBuffer");
				// The logo (a plain light steel blue) is drawn on the face, and the glass highlight over its top.
				Assert.Equal(Color.LightSteelBlue.ToArgb(), drawn.GetPixel(48, 31).ToArgb());
				Assert.True(drawn.GetPixel(47, 20).R > 230);
			});
		}

		[Fact]
		public void StartAppliesTheSettingsFile()
		{
			ClockInfo saved = new ClockInfo();
			saved.Position = new Point(100, 200);
			saved.TopMost = false;
			saved.UseOpacity = true;
			saved.Opacity = 90;
			saved.PositionLocked = true;
			// Written with no path, so the clock finds it in its own default place when it starts.
			Assert.True(saved.WriteToConfigFile());
			Clock.Run(form =>
			{
				Assert.Equal(new Point(100, 200), form.Location);
				Assert.False(form.TopMost);
				Assert.Equal(90, form.CurrentOpacity);
				Assert.True(Clock.Item(form, "ToolStripMenuItem_SetOpacity").Checked);
				Assert.True(Clock.Item(form, "ToolStripMenuItem_LockPsition").Checked);
			});
		}

		[Fact]
		public void MoveItemsPutTheClockInEachCornerAndQuitKeepsIt()
		{
			Clock.DeleteSettingsFile();
			Size screen = Screen.PrimaryScreen.Bounds.Size;
			string[] items = { "ToolStripMenuItem_MoveUpLeft", "ToolStripMenuItem_MoveUpRight", "ToolStripMenuItem_MoveDownLeft", "ToolStripMenuItem_MoveDownRight" };
			Point[] corners = { new Point(0, 0), new Point(screen.Width - 97, 0), new Point(0, screen.Height - 97), new Point(screen.Width - 97, screen.Height - 97) };
			Clock.Run(form =>
			{
				for (int i = 0; i < items.Length; i++)
				{
					Clock.Item(form, items[i]).PerformClick();
					Assert.Equal(corners[i], form.Location);
					Assert.Equal(corners[i], Clock.Settings(form).Position);
				}
			});
			// Read after Run returns, so finding the last corner in the file shows that ending the
			// clock saves its settings.
			ClockInfo saved = new ClockInfo();
			Assert.True(saved.ReadConfigFile());
			Assert.Equal(corners[3], saved.Position);
		}

		[Fact]
		public void LeftDragMovesTheClockHalfOpaqueAndKeepsThePosition()
		{
			Clock.Run(form =>
			{
				Clock.Settings(form).Opacity = 200;
				Drag(form, new Point(30, 40), new Point(500, 300));
				// Cursor (500,300) minus grab (30,40) gives the location (470,260); during the
				// drag the opacity is 127 even though the stored Opacity is 200.
				Assert.Equal(new Point(470, 260), form.Location);
				Assert.Equal(127, form.CurrentOpacity);
				Release(form);
				// Release brings the opacity back to 255 and stores the dropped location as
				// Position.
				Assert.Equal(255, form.CurrentOpacity);
				Assert.Equal(new Point(470, 260), Clock.Settings(form).Position);
			});
		}

		[Fact]
		public void LockedClockDoesNotDrag()
		{
			Clock.Run(form =>
			{
				ToolStripMenuItem lockItem = Clock.Item(form, "ToolStripMenuItem_LockPsition");
				lockItem.PerformClick();
				Assert.True(Clock.Settings(form).PositionLocked);
				Point before = form.Location;
				Drag(form, new Point(30, 40), new Point(before.X + 200, before.Y + 100));
				Release(form);
				Assert.Equal(before, form.Location);
				lockItem.PerformClick();
				Assert.False(Clock.Settings(form).PositionLocked);
			});
		}

		static int ExStyle(MainForm form)
		{
			// GetWindowLong is a private static import on MainForm, so it is reached by reflection
			// with index -20.
			MethodInfo getWindowLong = typeof(MainForm).GetMethod("GetWindowLong", BindingFlags.Static | BindingFlags.NonPublic);
			return (int)getWindowLong.Invoke(null, new object[] { form.Handle, -20 });
		}

		[Fact]
		public void SemiTransparentTogglesTheOpacityAndMouseThrough()
		{
			Clock.Run(form =>
			{
				ClockInfo info = Clock.Settings(form);
				// Set before the click, because the 0x20 bit checked below appears when
				// semi-transparency is switched on.
				info.EventTransparent = true;
				ToolStripMenuItem item = Clock.Item(form, "ToolStripMenuItem_SetOpacity");
				item.PerformClick();
				Assert.True(info.UseOpacity);
				Assert.Equal(info.Opacity, form.CurrentOpacity);
				Assert.Equal(0x20, ExStyle(form) & 0x20);
				item.PerformClick();
				Assert.False(info.UseOpacity);
				Assert.Equal(255, form.CurrentOpacity);
				Assert.Equal(0, ExStyle(form) & 0x20);
			});
		}

		[Fact]
		public void DoubleClickStartsTheLaunchAppPath()
		{
			string started = Path.Combine(Clock.Folder, "started.txt");
			// The launch target is a shell script that writes started.txt, so the test can wait
			// for that file.
			string program = Clock.Script(Path.Combine(Clock.Folder, "launch.sh"), "echo started > '" + started + "'");
			Clock.Run(form =>
			{
				Clock.Settings(form).LaunchAppPath = program;
				Clock.Raise(form, "OnMouseDoubleClick", Clock.Mouse(MouseButtons.Left, 40, 40));
				Clock.WaitForFile(started);
			});
		}

		[Fact]
		public void DoubleClickOnAPathThatCannotStartShowsTheErrorAndGoesOn()
		{
			string path = Path.Combine(Clock.Folder, "no-such-program");
			Clock.Run(form =>
			{
				Clock.Settings(form).LaunchAppPath = path;
				string message = null;
				bool heldOff = false;
				// The message box is modal, so this callback runs while the double-click is still
				// in its error path; it reads the text and whether isShowenDialog is raised.
				Clock.WhenShown<Form>(f => f.GetType().Name == "MessageBoxForm", box =>
				{
					message = Clock.Field<string>(box, "msgbox_text");
					heldOff = Clock.Field<bool>(form, "isShowenDialog");
					box.Close();
				});
				Clock.Raise(form, "OnMouseDoubleClick", Clock.Mouse(MouseButtons.Left, 40, 40));
				Assert.Contains(path, message);
				Assert.True(heldOff);
				Assert.False(Clock.Field<bool>(form, "isShowenDialog"));
				Assert.True(form.Visible);
			});
		}

		[Fact]
		public void TrayMenuHoldsOffTheForcedTopMostWhileItIsOpen()
		{
			Clock.Run(form =>
			{
				NotifyIcon tray = Clock.Field<NotifyIcon>(form, "notifyIcon1");
				Assert.Equal("Fclock", tray.Text);
				Assert.Same(form.ContextMenuStrip, tray.ContextMenuStrip);
				// The right click goes through the tray's own handler first; the shared menu is
				// then opened at the cursor by hand.
				Clock.Raise(tray, "OnMouseClick", Clock.Mouse(MouseButtons.Right, 0, 0));
				tray.ContextMenuStrip.Show(Cursor.Position);
				form.TopMost = false;
				Clock.Pump(300);
				// While the menu is open, TopMost stays false; once it closes, the default forced
				// top-most sets it back within the pump.
				Assert.False(form.TopMost);
				tray.ContextMenuStrip.Close();
				Clock.Pump(300);
				Assert.True(form.TopMost);
			});
		}

		[Fact]
		public void QuitEndsTheClockAndWritesTheSettings()
		{
			Clock.DeleteSettingsFile();
			MainForm clock = null;
			Clock.Run(form =>
			{
				clock = form;
				Clock.Settings(form).ShowDate = true;
				Clock.Item(form, "ToolStripMenuItem_Quit").PerformClick();
			});
			// After quit the tray icon field is null and the timer is stopped.
			Assert.Null(Clock.Field<NotifyIcon>(clock, "notifyIcon1"));
			Assert.False(Clock.Field<Timer>(clock, "timer1").Enabled);
			ClockInfo saved = new ClockInfo();
			Assert.True(saved.ReadConfigFile());
			Assert.True(saved.ShowDate);
		}
	}
}
