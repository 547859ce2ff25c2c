/*
 * Opens the settings, version and help items from MainForm's menu and checks what each does. Modal
 * dialogs are driven from inside by Clock.WhenShown, whose callback runs once the dialog is shown
 * and ends it with OK or Cancel. PerformClick on the menu item therefore returns only after the
 * dialog has closed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Ralvanex.Product.Fclock.Tests
{
	/// <summary>
	/// The menu items that open something: 設定...., バージョン情報.... and ヘルプ.....
	/// </summary>
	public class DialogTests
	{
		static CheckBox Check(Form dialog, string name)
		{
			// Controls are found by their designer Name, so those names must stay as they are.
			return (CheckBox)dialog.Controls[name];
		}

		[Fact]
		public void SettingsDialogShowsChangesAtOnceAndOkKeepsThem()
		{
			Clock.DeleteSettingsFile();
			Clock.Run(form =>
			{
				ClockInfo info = Clock.Settings(form);
				bool shownAtOnce = false;
				int opacityAtOnce = 0;
				bool heldOff = false;
				Clock.WhenShown<ConfigForm>(dialog =>
				{
					// Read while the dialog is open; after it closes, the flag must be false
					// again.
					heldOff = Clock.Field<bool>(form, "isShowenConfigForm");
					Check(dialog, "checkBoxShowDate").Checked = true;
					Check(dialog, "checkBoxUseOpacity").Checked = true;
					// Checked inside the dialog to show the handlers apply changes before OK, not
					// only on close.
					shownAtOnce = info.ShowDate && Clock.Item(form, "ToolStripMenuItem_SetOpacity").Checked;
					((TrackBar)dialog.Controls["trackBarOpacity"]).Value = 60;
					// The track bar changes the live opacity at once only because UseOpacity was
					// switched on just before.
					opacityAtOnce = form.CurrentOpacity;
					((Button)dialog.Controls["buttonOK"]).PerformClick();
				});
				Clock.Item(form, "ToolStripMenuItem_Config").PerformClick();
				Assert.True(heldOff);
				Assert.True(shownAtOnce);
				Assert.Equal(60, opacityAtOnce);
				Assert.True(info.ShowDate);
				Assert.True(info.UseOpacity);
				Assert.Equal(60, info.Opacity);
				Assert.True(Clock.Item(form, "ToolStripMenuItem_SetOpacity").Checked);
				Assert.Equal(60, form.CurrentOpacity);
				Assert.False(Clock.Field<bool>(form, "isShowenConfigForm"));
			});
		}

		[Fact]
		public void SettingsDialogCancelRestoresTheSettings()
		{
			Clock.DeleteSettingsFile();
			Clock.Run(form =>
			{
				ClockInfo info = Clock.Settings(form);
				ClockInfo before = new ClockInfo();
				info.CopyTo(before);
				bool lockedAtOnce = false;
				bool topMostAtOnce = true;
				Clock.WhenShown<ConfigForm>(dialog =>
				{
					Check(dialog, "checkBoxPositionLocked").Checked = true;
					// The lock item and TopMost change while the dialog is open; Cancel must undo
					// both, together with the typed launch path.
					lockedAtOnce = Clock.Item(form, "ToolStripMenuItem_LockPsition").Checked;
					Check(dialog, "checkBoxTopMost").Checked = false;
					topMostAtOnce = form.TopMost;
					((TextBox)dialog.Controls["textBoxLaunchAppPath"]).Text = "/usr/bin/true";
					((Button)dialog.Controls["buttonCancel"]).PerformClick();
				});
				Clock.Item(form, "ToolStripMenuItem_Config").PerformClick();
				Assert.True(lockedAtOnce);
				Assert.False(topMostAtOnce);
				Assert.True(info.CompareTo(before));
				Assert.False(Clock.Item(form, "ToolStripMenuItem_LockPsition").Checked);
				Assert.True(form.TopMost);
			});
		}

		[Fact]
		public void VersionDialogShowsTheTitleAndVersionAndTheClockGoesOn()
		{
			Clock.Run(form =>
			{
				string title = null;
				string version = null;
				Clock.WhenShown<AboutForm>(about =>
				{
					title = about.Controls["labelProductTitle"].Text;
					version = about.Controls["labelVersion"].Text;
					((Button)about.Controls["buttonOK"]).PerformClick();
				});
				Clock.Item(form, "ToolStripMenuItem_About").PerformClick();
				Assert.Equal("F Clock", title);
				// These follow ClockInfo.ProductTitle and the application's product version.
				Assert.Equal("バージョン 1.0.0", version);
				string drawn = Clock.Field<string>(form, "lastTimeStr");
				Clock.Pump(1200);
				// A changed lastTimeStr after pumping shows the clock's timer still runs once the
				// dialog has closed.
				Assert.NotEqual(drawn, Clock.Field<string>(form, "lastTimeStr"));
			});
		}

		[Fact]
		public void HelpStartsTheHelpFileInTheProgramFolder()
		{
			// The build puts the help file beside the program.
			Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fclock.chm")));
			// Mono 6.8 cannot hand a document to the desktop's opener, and here the program's folder
			// is the test host's: the .chm that the menu finds there is a script that notes its start.
			string opened = Path.Combine(Clock.Folder, "help-opened.txt");
			// The script takes the name the menu opens and records $0, its own path, so the
			// assertion after Run can tell which file was started.
			string help = Clock.Script(Path.Combine(Application.StartupPath, "Fclock.chm"), "echo \"$0\" > '" + opened + "'");
			try
			{
				Clock.Run(form =>
				{
					Clock.Item(form, "ToolStripMenuItem_Help").PerformClick();
					Clock.WaitForFile(opened);
				});
			}
			finally
			{
				// Removed even if Run throws, so the script does not stay in the program folder.
				File.Delete(help);
			}
			Assert.Equal(help, File.ReadAllText(opened).Trim());
		}
	}
}
