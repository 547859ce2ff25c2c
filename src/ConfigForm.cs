/*
 * Edits the ClockInfo shared with the owner MainForm while the dialog is open: each control writes
 * its setting straight into that object and, for most settings, asks MainForm to redraw or
 * re-apply at once. A copy taken in the constructor lets the dialog undo everything. On OK,
 * UpdateAppConfig runs only if something changed; any other close copies the backup back and
 * re-applies. The owner must be a MainForm, because every handler calls through mainForm.
 */
using System;
using System.Windows.Forms;

namespace Ralvanex.Product.Fclock
{
	/// <summary>
	/// 設定のフォーム
	/// </summary>
	public partial class ConfigForm : Form
	{
		// アプリケーションの設定情報
		private ClockInfo clockInfo = null;
		// 開いた時点の設定情報（キャンセル時に戻す）
		private ClockInfo backupInfo = new ClockInfo();
		// 設定を表示に反映する時計（オーナー）
		private MainForm mainForm = null;

		///<summary>
		///コンストラクタ
		///</summary>
		public ConfigForm(ClockInfo clockInfo)
		{
			InitializeComponent();
			this.clockInfo = clockInfo;
			// The copy is taken before Load fills the controls, so the CheckedChanged events
			// raised by filling them cannot touch the backup.
			this.clockInfo.CopyTo(this.backupInfo);
		}

		private void ConfigForm_Load(object sender, EventArgs e)
		{
			// This must come before the assignments below, since each one raises a handler that
			// already calls through mainForm; the cast fails if the dialog is shown without a
			// MainForm owner.
			this.mainForm = (MainForm)this.Owner;
			// 設定情報を画面に反映する
			this.checkBoxPositionLocked.Checked = this.clockInfo.PositionLocked;
			this.checkBoxUseOpacity.Checked = this.clockInfo.UseOpacity;
			// The track bar's range of 0 to 255 matches the byte held in Opacity, so the cast back
			// in trackBarOpacity_ValueChanged cannot overflow.
			this.trackBarOpacity.Value = this.clockInfo.Opacity;
			this.checkBoxEventTransparent.Checked = this.clockInfo.EventTransparent;
			this.checkBoxTopMost.Checked = this.clockInfo.TopMost;
			this.checkBoxForceTopMost.Checked = this.clockInfo.ForceTopMost;
			this.checkBoxShowLogo.Checked = this.clockInfo.ShowLogo;
			this.checkBoxShowDate.Checked = this.clockInfo.ShowDate;
			this.textBoxLaunchAppPath.Text = this.clockInfo.LaunchAppPath;
		}

		/// <summary>
		/// 「位置を固定する」
		/// </summary>
		private void checkBoxPositionLocked_CheckedChanged(object sender, EventArgs e)
		{
			this.clockInfo.PositionLocked = this.checkBoxPositionLocked.Checked;
			this.mainForm.SetMenuLockLocation(this.clockInfo.PositionLocked);
		}

		/// <summary>
		/// 「半透明にする」
		/// </summary>
		private void checkBoxUseOpacity_CheckedChanged(object sender, EventArgs e)
		{
			// メニューの処理が設定情報と描画に反映する
			this.mainForm.SetMenuSetOpacity(this.checkBoxUseOpacity.Checked);
		}

		/// <summary>
		/// 不透明度
		/// </summary>
		private void trackBarOpacity_ValueChanged(object sender, EventArgs e)
		{
			this.clockInfo.Opacity = (byte)this.trackBarOpacity.Value;
			// The new value reaches the clock only while UseOpacity is on; otherwise it is just
			// stored for later.
			if (this.clockInfo.UseOpacity)
			{
				this.mainForm.CurrentOpacity = this.clockInfo.Opacity;
				this.mainForm.UpdateSurface();
			}
		}

		/// <summary>
		/// 「半透明の時はマウス操作を透過する」（OK時に反映する）
		/// </summary>
		private void checkBoxEventTransparent_CheckedChanged(object sender, EventArgs e)
		{
			this.clockInfo.EventTransparent = this.checkBoxEventTransparent.Checked;
		}

		/// <summary>
		/// 「常に最前面に表示する」
		/// </summary>
		private void checkBoxTopMost_CheckedChanged(object sender, EventArgs e)
		{
			this.clockInfo.TopMost = this.checkBoxTopMost.Checked;
			this.mainForm.SetTopMost(this.clockInfo.TopMost);
		}

		/// <summary>
		/// 「強制的に最前面に表示する」
		/// </summary>
		private void checkBoxForceTopMost_CheckedChanged(object sender, EventArgs e)
		{
			this.clockInfo.ForceTopMost = this.checkBoxForceTopMost.Checked;
		}

		/// <summary>
		/// 「ロゴを表示する」
		/// </summary>
		private void checkBoxShowLogo_CheckedChanged(object sender, EventArgs e)
		{
			this.clockInfo.ShowLogo = this.checkBoxShowLogo.Checked;
			this.mainForm.UpdateBackGround();
		}

		/// <summary>
		/// 「日付を表示する」
		/// </summary>
		private void checkBoxShowDate_CheckedChanged(object sender, EventArgs e)
		{
			this.clockInfo.ShowDate = this.checkBoxShowDate.Checked;
			this.mainForm.UpdateDigit();
		}

		/// <summary>
		/// ダブルクリックで起動するアプリケーション
		/// </summary>
		private void textBoxLaunchAppPath_TextChanged(object sender, EventArgs e)
		{
			this.clockInfo.LaunchAppPath = this.textBoxLaunchAppPath.Text;
		}

		private void ConfigForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing from the title bar or with Escape leaves a result other than OK, so it takes
			// the restore branch.
			if (this.DialogResult == DialogResult.OK)
			{
				// 変更があった場合だけ表示情報を更新する
				if (!this.clockInfo.CompareTo(this.backupInfo))
					this.mainForm.UpdateAppConfig();
			}
			else
			{
				// キャンセル（または閉じる）の場合は開いた時点の設定情報に戻す
				this.backupInfo.CopyTo(this.clockInfo);
				// Re-applying is needed even after the restore, because the handlers already
				// pushed the edited values to the clock.
				this.mainForm.UpdateAppConfig();
			}
		}
	}
}
