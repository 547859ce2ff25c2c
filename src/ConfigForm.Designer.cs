namespace Ralvanex.Product.Fclock
{
	partial class ConfigForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxPositionLocked = new System.Windows.Forms.CheckBox();
			this.checkBoxUseOpacity = new System.Windows.Forms.CheckBox();
			this.checkBoxEventTransparent = new System.Windows.Forms.CheckBox();
			this.checkBoxTopMost = new System.Windows.Forms.CheckBox();
			this.checkBoxForceTopMost = new System.Windows.Forms.CheckBox();
			this.checkBoxShowLogo = new System.Windows.Forms.CheckBox();
			this.checkBoxShowDate = new System.Windows.Forms.CheckBox();
			this.labelOpacity = new System.Windows.Forms.Label();
			this.trackBarOpacity = new System.Windows.Forms.TrackBar();
			this.labelLaunchAppPath = new System.Windows.Forms.Label();
			this.textBoxLaunchAppPath = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).BeginInit();
			this.SuspendLayout();
			// 
			// checkBoxPositionLocked
			// 
			this.checkBoxPositionLocked.AutoSize = true;
			this.checkBoxPositionLocked.Location = new System.Drawing.Point(12, 12);
			this.checkBoxPositionLocked.Name = "checkBoxPositionLocked";
			this.checkBoxPositionLocked.Text = "位置を固定する";
			this.checkBoxPositionLocked.CheckedChanged += new System.EventHandler(this.checkBoxPositionLocked_CheckedChanged);
			// 
			// checkBoxUseOpacity
			// 
			this.checkBoxUseOpacity.AutoSize = true;
			this.checkBoxUseOpacity.Location = new System.Drawing.Point(12, 36);
			this.checkBoxUseOpacity.Name = "checkBoxUseOpacity";
			this.checkBoxUseOpacity.Text = "半透明にする";
			this.checkBoxUseOpacity.CheckedChanged += new System.EventHandler(this.checkBoxUseOpacity_CheckedChanged);
			// 
			// checkBoxEventTransparent
			// 
			this.checkBoxEventTransparent.AutoSize = true;
			this.checkBoxEventTransparent.Location = new System.Drawing.Point(30, 100);
			this.checkBoxEventTransparent.Name = "checkBoxEventTransparent";
			this.checkBoxEventTransparent.Text = "半透明の時はマウス操作を透過する";
			this.checkBoxEventTransparent.CheckedChanged += new System.EventHandler(this.checkBoxEventTransparent_CheckedChanged);
			// 
			// checkBoxTopMost
			// 
			this.checkBoxTopMost.AutoSize = true;
			this.checkBoxTopMost.Location = new System.Drawing.Point(12, 126);
			this.checkBoxTopMost.Name = "checkBoxTopMost";
			this.checkBoxTopMost.Text = "常に最前面に表示する";
			this.checkBoxTopMost.CheckedChanged += new System.EventHandler(this.checkBoxTopMost_CheckedChanged);
			// 
			// checkBoxForceTopMost
			// 
			this.checkBoxForceTopMost.AutoSize = true;
			this.checkBoxForceTopMost.Location = new System.Drawing.Point(30, 150);
			this.checkBoxForceTopMost.Name = "checkBoxForceTopMost";
			this.checkBoxForceTopMost.Text = "強制的に最前面に表示する";
			this.checkBoxForceTopMost.CheckedChanged += new System.EventHandler(this.checkBoxForceTopMost_CheckedChanged);
			// 
			// checkBoxShowLogo
			// 
			this.checkBoxShowLogo.AutoSize = true;
			this.checkBoxShowLogo.Location = new System.Drawing.Point(12, 176);
			this.checkBoxShowLogo.Name = "checkBoxShowLogo";
			this.checkBoxShowLogo.Text = "ロゴを表示する";
			this.checkBoxShowLogo.CheckedChanged += new System.EventHandler(this.checkBoxShowLogo_CheckedChanged);
			// 
			// checkBoxShowDate
			// 
			this.checkBoxShowDate.AutoSize = true;
			this.checkBoxShowDate.Location = new System.Drawing.Point(12, 200);
			this.checkBoxShowDate.Name = "checkBoxShowDate";
			this.checkBoxShowDate.Text = "日付を表示する";
			this.checkBoxShowDate.CheckedChanged += new System.EventHandler(this.checkBoxShowDate_CheckedChanged);
			// 
			// labelOpacity
			// 
			this.labelOpacity.AutoSize = true;
			this.labelOpacity.Location = new System.Drawing.Point(30, 66);
			this.labelOpacity.Name = "labelOpacity";
			this.labelOpacity.Text = "不透明度";
			// 
			// trackBarOpacity
			// 
			this.trackBarOpacity.Location = new System.Drawing.Point(90, 58);
			this.trackBarOpacity.Maximum = 255;
			this.trackBarOpacity.Name = "trackBarOpacity";
			this.trackBarOpacity.Size = new System.Drawing.Size(278, 45);
			this.trackBarOpacity.TickFrequency = 16;
			this.trackBarOpacity.ValueChanged += new System.EventHandler(this.trackBarOpacity_ValueChanged);
			// 
			// labelLaunchAppPath
			// 
			this.labelLaunchAppPath.AutoSize = true;
			this.labelLaunchAppPath.Location = new System.Drawing.Point(12, 228);
			this.labelLaunchAppPath.Name = "labelLaunchAppPath";
			this.labelLaunchAppPath.Text = "ダブルクリックで起動するアプリケーション（またはファイル、URL）";
			// 
			// textBoxLaunchAppPath
			// 
			this.textBoxLaunchAppPath.Location = new System.Drawing.Point(12, 246);
			this.textBoxLaunchAppPath.Name = "textBoxLaunchAppPath";
			this.textBoxLaunchAppPath.Size = new System.Drawing.Size(356, 19);
			this.textBoxLaunchAppPath.TextChanged += new System.EventHandler(this.textBoxLaunchAppPath_TextChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(212, 280);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(293, 280);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "キャンセル";
			// 
			// ConfigForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(380, 315);
			this.Controls.Add(this.checkBoxPositionLocked);
			this.Controls.Add(this.checkBoxUseOpacity);
			this.Controls.Add(this.checkBoxEventTransparent);
			this.Controls.Add(this.checkBoxTopMost);
			this.Controls.Add(this.checkBoxForceTopMost);
			this.Controls.Add(this.checkBoxShowLogo);
			this.Controls.Add(this.checkBoxShowDate);
			this.Controls.Add(this.labelOpacity);
			this.Controls.Add(this.trackBarOpacity);
			this.Controls.Add(this.labelLaunchAppPath);
			this.Controls.Add(this.textBoxLaunchAppPath);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "設定";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigForm_FormClosed);
			this.Load += new System.EventHandler(this.ConfigForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.trackBarOpacity)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.CheckBox checkBoxPositionLocked;
		private System.Windows.Forms.CheckBox checkBoxUseOpacity;
		private System.Windows.Forms.CheckBox checkBoxEventTransparent;
		private System.Windows.Forms.CheckBox checkBoxTopMost;
		private System.Windows.Forms.CheckBox checkBoxForceTopMost;
		private System.Windows.Forms.CheckBox checkBoxShowLogo;
		private System.Windows.Forms.CheckBox checkBoxShowDate;
		private System.Windows.Forms.Label labelOpacity;
		private System.Windows.Forms.TrackBar trackBarOpacity;
		private System.Windows.Forms.Label labelLaunchAppPath;
		private System.Windows.Forms.TextBox textBoxLaunchAppPath;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
