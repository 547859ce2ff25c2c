namespace Ralvanex.Product.Fclock
{
	partial class MainForm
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItem_SetOpacity = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_LockPsition = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItem_Quit = new System.Windows.Forms.ToolStripMenuItem();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.ToolStripMenuItem_Move = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_MoveUpLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_MoveUpRight = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_MoveDownLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_MoveDownRight = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Config = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripMenuItem_Move,
			this.toolStripSeparator1,
			this.ToolStripMenuItem_SetOpacity,
			this.ToolStripMenuItem_LockPsition,
			this.toolStripSeparator3,
			this.ToolStripMenuItem_Config,
			this.ToolStripMenuItem_Help,
			this.ToolStripMenuItem_About,
			this.toolStripSeparator2,
			this.ToolStripMenuItem_Quit});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(153, 198);
			this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
			// 
			// ToolStripMenuItem_SetOpacity
			// 
			this.ToolStripMenuItem_SetOpacity.CheckOnClick = true;
			this.ToolStripMenuItem_SetOpacity.Name = "ToolStripMenuItem_SetOpacity";
			this.ToolStripMenuItem_SetOpacity.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_SetOpacity.Text = "半透明にする";
			this.ToolStripMenuItem_SetOpacity.Click += new System.EventHandler(this.ToolStripMenuItem_SetOpacity_Click);
			// 
			// ToolStripMenuItem_LockPsition
			// 
			this.ToolStripMenuItem_LockPsition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolStripMenuItem_LockPsition.CheckOnClick = true;
			this.ToolStripMenuItem_LockPsition.Name = "ToolStripMenuItem_LockPsition";
			this.ToolStripMenuItem_LockPsition.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_LockPsition.Text = "位置を固定する";
			this.ToolStripMenuItem_LockPsition.Click += new System.EventHandler(this.ToolStripMenuItem_LockPsition_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
			// 
			// ToolStripMenuItem_Quit
			// 
			this.ToolStripMenuItem_Quit.Name = "ToolStripMenuItem_Quit";
			this.ToolStripMenuItem_Quit.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_Quit.Text = "終了";
			this.ToolStripMenuItem_Quit.Click += new System.EventHandler(this.ToolStripMenuItem_Quit_Click);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "UpLeft.png");
			this.imageList1.Images.SetKeyName(1, "UpRight.png");
			this.imageList1.Images.SetKeyName(2, "DownLeft.png");
			this.imageList1.Images.SetKeyName(3, "DownRight.png");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "notifyIcon1";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
			// 
			// ToolStripMenuItem_Move
			// 
			this.ToolStripMenuItem_Move.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ToolStripMenuItem_MoveUpLeft,
			this.ToolStripMenuItem_MoveUpRight,
			this.ToolStripMenuItem_MoveDownLeft,
			this.ToolStripMenuItem_MoveDownRight});
			this.ToolStripMenuItem_Move.Image = global::Ralvanex.Product.Fclock.Properties.Resources.move;
			this.ToolStripMenuItem_Move.Name = "ToolStripMenuItem_Move";
			this.ToolStripMenuItem_Move.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_Move.Text = "移動";
			// 
			// ToolStripMenuItem_MoveUpLeft
			// 
			this.ToolStripMenuItem_MoveUpLeft.Image = global::Ralvanex.Product.Fclock.Properties.Resources.UpLeft;
			this.ToolStripMenuItem_MoveUpLeft.Name = "ToolStripMenuItem_MoveUpLeft";
			this.ToolStripMenuItem_MoveUpLeft.Size = new System.Drawing.Size(128, 22);
			this.ToolStripMenuItem_MoveUpLeft.Text = "左上へ移動";
			this.ToolStripMenuItem_MoveUpLeft.Click += new System.EventHandler(this.ToolStripMenuItem_MoveUpLeft_Click);
			// 
			// ToolStripMenuItem_MoveUpRight
			// 
			this.ToolStripMenuItem_MoveUpRight.Image = global::Ralvanex.Product.Fclock.Properties.Resources.UpRight;
			this.ToolStripMenuItem_MoveUpRight.Name = "ToolStripMenuItem_MoveUpRight";
			this.ToolStripMenuItem_MoveUpRight.Size = new System.Drawing.Size(128, 22);
			this.ToolStripMenuItem_MoveUpRight.Text = "右上へ移動";
			this.ToolStripMenuItem_MoveUpRight.Click += new System.EventHandler(this.ToolStripMenuItem_MoveUpRight_Click);
			// 
			// ToolStripMenuItem_MoveDownLeft
			// 
			this.ToolStripMenuItem_MoveDownLeft.Image = global::Ralvanex.Product.Fclock.Properties.Resources.DownLeft;
			this.ToolStripMenuItem_MoveDownLeft.Name = "ToolStripMenuItem_MoveDownLeft";
			this.ToolStripMenuItem_MoveDownLeft.Size = new System.Drawing.Size(128, 22);
			this.ToolStripMenuItem_MoveDownLeft.Text = "左下へ移動";
			this.ToolStripMenuItem_MoveDownLeft.Click += new System.EventHandler(this.ToolStripMenuItem_MoveDownLeft_Click);
			// 
			// ToolStripMenuItem_MoveDownRight
			// 
			this.ToolStripMenuItem_MoveDownRight.Image = global::Ralvanex.Product.Fclock.Properties.Resources.DownRight;
			this.ToolStripMenuItem_MoveDownRight.Name = "ToolStripMenuItem_MoveDownRight";
			this.ToolStripMenuItem_MoveDownRight.Size = new System.Drawing.Size(128, 22);
			this.ToolStripMenuItem_MoveDownRight.Text = "右下へ移動";
			this.ToolStripMenuItem_MoveDownRight.Click += new System.EventHandler(this.ToolStripMenuItem_MoveDownRight_Click);
			// 
			// ToolStripMenuItem_Config
			// 
			this.ToolStripMenuItem_Config.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_Config.Image")));
			this.ToolStripMenuItem_Config.Name = "ToolStripMenuItem_Config";
			this.ToolStripMenuItem_Config.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_Config.Text = "設定....";
			this.ToolStripMenuItem_Config.Click += new System.EventHandler(this.ToolStripMenuItem_Config_Click);
			// 
			// ToolStripMenuItem_Help
			// 
			this.ToolStripMenuItem_Help.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_Help.Image")));
			this.ToolStripMenuItem_Help.Name = "ToolStripMenuItem_Help";
			this.ToolStripMenuItem_Help.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_Help.Text = "ヘルプ....";
			this.ToolStripMenuItem_Help.Click += new System.EventHandler(this.ToolStripMenuItem_Help_Click);
			// 
			// ToolStripMenuItem_About
			// 
			this.ToolStripMenuItem_About.Image = global::Ralvanex.Product.Fclock.Properties.Resources.clock;
			this.ToolStripMenuItem_About.Name = "ToolStripMenuItem_About";
			this.ToolStripMenuItem_About.Size = new System.Drawing.Size(152, 22);
			this.ToolStripMenuItem_About.Text = "バージョン情報....";
			this.ToolStripMenuItem_About.Click += new System.EventHandler(this.ToolStripMenuItem_About_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(128, 128);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Fclock";
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDoubleClick);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainForm_Paint);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseUp);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseDown);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Quit;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SetOpacity;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_LockPsition;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Move;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_MoveUpRight;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_MoveUpLeft;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_MoveDownRight;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_MoveDownLeft;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Config;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_About;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Help;
	}
}
