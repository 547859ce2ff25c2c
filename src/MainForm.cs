/*
 * Draws a 96-pixel analog clock with a digital time and optional date readout, and shows it as a
 * borderless, click-draggable layered window with a tray icon and a context menu. Each layer
 * (glow, dial, hands, digits, glass highlight) has its own bitmap. DrawSurface stacks them into
 * offscreenBuffer in that order and passes the result with currentOpacity to the LayerdWindow
 * object. Load reads settings into clockInfo and calls InitApp, which rebuilds every layer and
 * starts the timer. Each tick redraws the hands and digits only when the HH:mm:ss text changes.
 * Menu and mouse handlers update clockInfo, which FormClosing writes back to the settings file.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security;
using System.IO;
using System.Reflection;

namespace Ralvanex.Product.Fclock
{
	/// <summary>
	/// メインのフォーム
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Negated position of the mouse-down point inside the window; MouseMove adds it to the
		/// screen cursor position, so the grabbed point stays under the cursor.
		/// </summary>
		private Point mouseOffset;
		/// <summary>
		/// Set only by a left-button press while the position is unlocked; while it is true,
		/// MouseMove drags the window.
		/// </summary>
		private bool isMouseDown = false;
		/// <summary>
		/// True from a right click on the tray icon until the shared context menu closes; while it
		/// is true, the timer does not force the window to the top over the menu.
		/// </summary>
		private bool isNotifyIconRightClicked = false;
		/// <summary>
		/// Guards against opening a second settings dialog, and stops the timer from forcing the
		/// window to the top while the dialog is open.
		/// </summary>
		private bool isShowenConfigForm = false;
		/// <summary>
		/// Keeps a second version dialog from opening while one is already shown.
		/// </summary>
		private bool isShowenAboutForm = false;
		/// <summary>
		/// True only while the launch error message box is shown; the timer checks it before
		/// forcing the window to the top.
		/// </summary>
		private bool isShowenDialog = false;

		/// <summary>
		/// Index that GetWindowLong and SetWindowLong use to read and write the extended window
		/// style.
		/// </summary>
		private const int GWL_EXSTYLE = -20;
		/// <summary>
		/// Extended style bit that makes mouse input pass through the window to whatever lies
		/// beneath it.
		/// </summary>
		private const int WS_EX_TRANSPARENT = 0x20;

		// ダブルバッファリング用
		private Bitmap offscreenBuffer = null;
		// ベース部分
		private Bitmap backFaceImage = null;
		// すかし部分
		private Bitmap shadowImage = null;
		// 針部分
		private Bitmap arrowImage = null;
		// デジタル部分
		private Bitmap digitImage = null;
		// 前面部分
		private Bitmap frontFaceImage = null;
		/// <summary>
		/// Last "HH:mm:ss" text that was drawn; the timer redraws only when the current text
		/// differs from it.
		/// </summary>
		private string lastTimeStr = null;
		// ロゴ画像
		private Bitmap logoImage = null;
		// アプリケーションの設定情報
		private ClockInfo clockInfo = null;
		// レイヤードウィンドウ
		private LayerdWindow layerdWindow = null;

		/// <summary>
		/// 汎用レイアウトサイズ
		/// </summary>
		private Rectangle baseRect = Rectangle.Empty;
		// 現在描画中の不透明度
		private byte currentOpacity = 255;
		/// <summary>
		/// Lets other classes in the assembly read or replace the opacity that DrawSurface passes
		/// to the layered window; a new value shows only at the next DrawSurface call.
		/// </summary>
		internal byte CurrentOpacity
		{
			get
			{
				return this.currentOpacity;
			}
			set
			{
				this.currentOpacity = value;
			}
		}

		// WS_EX_LAYERED を付加する（レイヤードウィンドウにする）
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Adds 0x80000 to the extended style when the window handle is created, so the
				// window is layered and its shape and alpha come from the bitmap given to
				// LayerdWindow, not from normal painting.
				cp.ExStyle |= 0x80000;
				return cp;
			}
		}

		///<summary>
		///コンストラクタ
		///</summary>
		public MainForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Set again here so that the InitApp bitmap sizes and the fallback position below are
			// based on 128×128.
			this.ClientSize = new Size(128, 128);
			// 初期設定情報
			if (this.clockInfo == null)
				this.clockInfo = new ClockInfo();
			// 設定情報をもとにデータを取得する。
			if (!this.clockInfo.ReadConfigFile())
			{
				// 設定情報をファイルから取得できなかった場合用
				int screenW = Screen.PrimaryScreen.Bounds.Width;
				// With no readable settings file, the clock goes to the top right of the primary
				// screen: on a 1920-pixel-wide screen, X = 1920 − 128 = 1792 and Y is one caption
				// height.
				clockInfo.Position = new Point(screenW - this.ClientSize.Width, SystemInformation.CaptionHeight);
			}

			// 初期化
			this.InitApp();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void InitApp()
		{
			// Stopped first so that no tick draws into bitmaps while they are disposed and
			// replaced; it is started again at the end.
			this.timer1.Stop();

			// 再初期化時は前回のbitmapを解放する
			foreach (Bitmap old in new Bitmap[] {
				this.offscreenBuffer, this.backFaceImage, this.shadowImage, this.arrowImage,
				this.digitImage, this.frontFaceImage, this.logoImage })
				if (old != null) old.Dispose();

			// 描画位置
			this.baseRect = new Rectangle(0, 0, 96, 96);
			// ダブルバッファリング用bitmap
			this.offscreenBuffer = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
			// ベース部分
			this.backFaceImage = new Bitmap(this.baseRect.Width + 6, this.baseRect.Height + 6);
			// すかし部分のbitmap
			this.shadowImage = new Bitmap(
				(int)(this.backFaceImage.Width * 1.1),
				(int)(this.backFaceImage.Height * 1.1)
			);
			// 針部分のbitmap
			this.arrowImage = new Bitmap(this.baseRect.Width, this.baseRect.Height);
			// デジタル部分
			this.digitImage = new Bitmap(this.baseRect.Width, this.baseRect.Height);
			// 前面部分
			this.frontFaceImage = new Bitmap(this.baseRect.Width, this.baseRect.Height);

			// ロゴ画像
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			// Declared outside the try so that the finally block can close it.
			Stream myStream = null;
			try
			{
				myStream = myAssembly.GetManifestResourceStream(
					"Ralvanex.Product.Fclock.images.ralvanex_logo_small.png"
				);
				// Loads the embedded logo from the assembly's manifest resources.
				this.logoImage = new Bitmap(myStream);
			}
			catch
			{
				this.logoImage = null;
			}
			finally
			{
				// If the resource is missing, the stream is null, the Bitmap constructor throws,
				// logoImage stays null and the logo is skipped; the null Close is swallowed.
				try { myStream.Close(); } catch { }
			}

			// 描画エリア計算
			// フォームのボーダーが無い場合の処理
			// GraphicsPathを使ってエリア計算をする。
			GraphicsPath visibleAreaPath = new GraphicsPath();
			Rectangle visibleArea;
			if (this.FormBorderStyle != FormBorderStyle.None)
			{
				visibleArea = new Rectangle(
					SystemInformation.FrameBorderSize.Width,
					SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight,
					this.ClientSize.Width,
					this.ClientSize.Height
				);
			}
			else
			{
				visibleArea = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height);
			}
			// グラフィクスパスに描画エリアを加える
			visibleAreaPath.AddEllipse(visibleArea);
			visibleAreaPath.Dispose();

			// 表示位置、常時最前面表示を設定情報に合わせる
			this.Left = clockInfo.Position.X;
			this.Top = clockInfo.Position.Y;
			this.TopMost = clockInfo.TopMost;
			this.currentOpacity = clockInfo.UseOpacity ? clockInfo.Opacity : (byte)255;
			// Matches both check marks to the loaded settings, because CheckOnClick would
			// otherwise keep whatever state the menu had before.
			this.ToolStripMenuItem_LockPsition.Checked = clockInfo.PositionLocked;
			this.ToolStripMenuItem_SetOpacity.Checked = clockInfo.UseOpacity;

			// ノーティファイアイコンの初期テキスト
			this.notifyIcon1.Text = System.Windows.Forms.Application.ProductName;

			// ベース部分の描画
			this.DrawBackGround();

			// レイヤードウィンドウオブジェクト生成
			if (this.layerdWindow == null)
			{
				// Created only on the first InitApp call; later calls from UpdateAppConfig keep
				// this object and give it new bitmaps through DrawSurface.
				this.layerdWindow = new LayerdWindow(this, this.backFaceImage);
				// Makes a first call with no arguments before the later layers are drawn.
				this.layerdWindow.SelectBitmap();
			}

			// すかし部分の描画
			this.DrawShadow();

			// 針の描画
			DateTime dt = DateTime.Now;
			// One DateTime is used for both the hands and the digits, so the two show the same
			// second.
			this.DrawArrows(dt);

			// デジタルの描画
			this.DrawDigit(dt);

			// 前面部の描画
			this.DrawFace();

			// 描画結果を形にする（バッファード）
			this.DrawSurface();

			// フォーム全体がマウスイベントを透過するかどうかの設定
			if (this.clockInfo.UseOpacity && this.clockInfo.EventTransparent)
			{
				// Click-through is turned on only when translucency and event transparency are
				// both enabled.
				this.SetMouseEventTransParent(true);
			}
			else if (!this.clockInfo.EventTransparent)
			{
				// When EventTransparent is on but UseOpacity is off, neither branch runs and the
				// current style stays as it is.
				this.SetMouseEventTransParent(false);
			}

			// タイマースタート
			this.timer1.Start();
		}
		#region メニュー処理

		/// <summary>
		/// 「終了」選択
		/// </summary>
		private void ToolStripMenuItem_Quit_Click(object sender, EventArgs e)
		{
			// Stopped before the tray icon is disposed so that no tick runs between these steps.
			this.timer1.Stop();
			this.notifyIcon1.Visible = false;
			// Hidden and disposed here so that the icon leaves the notification area at once;
			// Application.Exit then closes the form, which saves the settings in FormClosing.
			this.notifyIcon1.Dispose();
			this.notifyIcon1 = null;
			// アプリケーションの終了
			System.Windows.Forms.Application.Exit();
		}
		

		/// <summary>
		/// 「半透明」選択
		/// </summary>
		private void ToolStripMenuItem_SetOpacity_Click(object sender, EventArgs e)
		{
			// CheckOnClick has already flipped Checked before Click fires, so item.Checked is the
			// new state.
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			// チェック状態を取得して、その状態を設定情報にも反映する。
			clockInfo.UseOpacity = item.Checked;

			if (item.Checked)
			{
				currentOpacity = clockInfo.Opacity;
				// Click-through goes with translucency, and only when the user enabled it in the
				// settings.
				if (clockInfo.EventTransparent)
					this.SetMouseEventTransParent(true);
			}
			else
			{
				// Fully opaque; click-through is always cleared when translucency is off.
				currentOpacity = 255;
				this.SetMouseEventTransParent(false);
			}
			// 描画結果を形にする（バッファード）
			this.DrawSurface();
		}

		/// <summary>
		/// 「位置をロックする」選択
		/// </summary>
		private void ToolStripMenuItem_LockPsition_Click(object sender, EventArgs e)
		{
			// チェック状態を取得して、その状態を設定情報にも反映する。
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			// Only the flag changes; MouseDown reads it on the next press to decide whether
			// dragging may start.
			clockInfo.PositionLocked = item.Checked;
		}

		/// <summary>
		/// 「右上移動」選択
		/// </summary>
		private void ToolStripMenuItem_MoveUpRight_Click(object sender, EventArgs e)
		{
			// ディスプレイ幅
			int screenW = Screen.PrimaryScreen.Bounds.Width;
			// 移動位置
			this.Left = screenW - this.baseRect.Width - 1;
			// The window's right edge is placed by the 96-pixel dial width, not the 128-pixel
			// client width: on a 1920-pixel screen, Left = 1920 − 96 − 1 = 1823.
			this.Top = 0;
			// Stores the new corner in clockInfo so that it is saved on exit.
			this.SetCurrnetPositionToPropaty();
		}

		/// <summary>
		/// 「左上移動」選択
		/// </summary>
		private void ToolStripMenuItem_MoveUpLeft_Click(object sender, EventArgs e)
		{
			// 移動位置
			this.Left = 0;
			this.Top = 0;
			// Stores the new corner in clockInfo so that it is saved on exit.
			this.SetCurrnetPositionToPropaty();
		}

		/// <summary>
		/// 「右下移動」選択
		/// </summary>
		private void ToolStripMenuItem_MoveDownRight_Click(object sender, EventArgs e)
		{
			// ディスプレイ幅
			int screenW = Screen.PrimaryScreen.Bounds.Width;
			// Both offsets use the 96×96 dial size: on a 1920×1080 screen the window goes to
			// (1823, 983).
			int screenH = Screen.PrimaryScreen.Bounds.Height;
			// 移動位置
			this.Left = screenW - this.baseRect.Width - 1;
			this.Top = screenH - this.baseRect.Height - 1;
			// Stores the new corner in clockInfo so that it is saved on exit.
			this.SetCurrnetPositionToPropaty();
		}
		
		/// <summary>
		/// 「左下移動」選択
		/// </summary>
		private void ToolStripMenuItem_MoveDownLeft_Click(object sender, EventArgs e)
		{
			// ディスプレイ高
			int screenH = Screen.PrimaryScreen.Bounds.Height;
			// 移動位置
			this.Left = 0;
			// On a 1080-pixel-high screen, Top = 1080 − 96 − 1 = 983.
			this.Top = screenH - this.baseRect.Height - 1;
			this.SetCurrnetPositionToPropaty();
		}

		/// <summary>
		/// 「環境設定」選択
		/// </summary>
		private void ToolStripMenuItem_Config_Click(object sender, EventArgs e)
		{
			// Returns at once if the dialog is already open, for example when the menu is reached
			// again from the tray icon.
			if (this.isShowenConfigForm)
				return;
			// The dialog gets the same clockInfo instance, so the changes it makes act on the live
			// settings.
			ConfigForm config = new ConfigForm(this.clockInfo);
			// Set before ShowDialog so that the timer stops forcing the window to the top while
			// the modal dialog is open.
			this.isShowenConfigForm = true;
			config.ShowDialog(this);
			config.Dispose();
			// Cleared only after ShowDialog returns, that is, once the dialog has closed.
			this.isShowenConfigForm = false;
		}

		/// <summary>
		/// 半透明をOn, Offする。
		/// ConfigFormから利用される
		/// </summary>
		internal void SetMenuSetOpacity(bool check)
		{
			this.ToolStripMenuItem_SetOpacity.Checked = check;
			// Runs the click handler directly, so settings, opacity and click-through are updated
			// the same way as by a menu click.
			this.ToolStripMenuItem_SetOpacity_Click(ToolStripMenuItem_SetOpacity, new EventArgs());
		}

		/// <summary>
		/// 「位置固定表示」をOn, Offする。
		/// ConfigFormから利用される
		/// </summary>
		internal void SetMenuLockLocation(bool locked)
		{
			// Changes only the check mark; clockInfo.PositionLocked is not touched here.
			this.ToolStripMenuItem_LockPsition.Checked = locked;
		}

		/// <summary>
		/// 「バージョン情報」選択
		/// </summary>
		private void ToolStripMenuItem_About_Click(object sender, EventArgs e)
		{
			// Returns at once if the version dialog is already open.
			if (this.isShowenAboutForm)
				return;
			this.isShowenAboutForm = true;
			AboutForm about = new AboutForm();
			about.ShowDialog(this);
			about.Dispose();
			// Cleared only after the modal dialog has closed.
			this.isShowenAboutForm = false;
		}
		
		/// <summary>
		/// 「ヘルプ」選択
		/// </summary>
		private void ToolStripMenuItem_Help_Click(object sender, EventArgs e)
		{
			DirectoryInfo dir = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
			// Opens the first .chm file that GetFiles returns from the startup folder; when there
			// is none, nothing happens.
			FileInfo[] filename = dir.GetFiles("*.chm");
			if (filename.Length > 0)
			{
				try
				{
					// Any failure to open the help file is ignored.
					Process.Start(filename[0].FullName);
				}
				catch { }
			}
		}
		
		#endregion
		
		#region 再描画処理
		
		/// <summary>
		/// 背景意匠を再描画します。
		/// ConfigFormから利用する
		/// </summary>
		internal void UpdateBackGround()
		{
			// Redraws the dial bitmap and then recomposes it so that the change shows at once.
			this.DrawBackGround();
			this.DrawSurface();
		}
		
		/// <summary>
		/// デジタル意匠を再描画する
		/// ConfigFormから利用する
		/// </summary>
		internal void UpdateDigit()
		{
			// The hands are not redrawn, so only the digital layer changes until the next second.
			DrawDigit(DateTime.Now);
			this.DrawSurface();
		}
		
		/// <summary>
		/// 表面意匠を再描画する（再計算しない）
		/// ConfigFormから呼ばれる
		/// </summary>
		internal void UpdateSurface()
		{
			// Recomposes the existing layers with the current opacity without drawing any layer
			// again.
			this.DrawSurface();
		}
		
		/// <summary>
		/// 常に最前面に表示するかどうかをセットする
		/// </summary>
		internal void SetTopMost(bool topMost)
		{
			// Changes only the window; clockInfo.TopMost, which the timer checks, is not updated
			// here.
			this.TopMost = topMost;
		}
		
		/// <summary>
		/// アプリケーションの設定情報が更新されて、それらの情報から表示情報を更新する。
		/// ConfigFormから利用する
		/// </summary>
		internal void UpdateAppConfig()
		{
			// 再初期化
			this.InitApp();
		}
		
		#endregion
		
		#region マウスイベント処理
		
		/// <summary>
		/// マウス左ボタンダウンを取る
		/// </summary>
		private void MainForm_MouseDown(object sender, MouseEventArgs e)
		{
			// 左クリックの場合でかつ位置が固定されていない場合に動作
			if (e.Button == System.Windows.Forms.MouseButtons.Left && !this.clockInfo.PositionLocked)
			{
				// Values are negated so that MouseMove can use Offset to turn the cursor's screen
				// position into the window's new top-left corner.
				int offsetX;
				int offsetY;
				// プロパティで.FormBorderStyle.Noneに設定した場合を考慮して処理する
				if (this.FormBorderStyle != FormBorderStyle.None)
				{
					// With a border, the click point is measured from the client area, so the
					// frame width and caption height are also taken off to reach the window's
					// outer corner.
					offsetX = -e.X - SystemInformation.FrameBorderSize.Width;
					offsetY = -e.Y
						- SystemInformation.CaptionHeight
						- SystemInformation.FrameBorderSize.Height;
				}
				else
				{
					// With no border, client and window coordinates match: a press at (30, 40)
					// stores (−30, −40).
					offsetX = -e.X;
					offsetY = -e.Y;
				}
				// Saved so that MouseMove can place the window from the current cursor position
				// during the drag.
				this.mouseOffset = new Point(offsetX, offsetY);
				// マウスクリックされている
				this.isMouseDown = true;
			}
		}
		
		/// <summary>
		/// マウス移動時
		/// </summary>
		private void MainForm_MouseMove(object sender, MouseEventArgs e)
		{
			// マウスクリックが前提
			if (this.isMouseDown)
			{
				// Uses the current cursor position on screen: with the cursor at (500, 300) and
				// offset (−30, −40), the window moves to (470, 260).
				Point mpos = System.Windows.Forms.Control.MousePosition;
				mpos.Offset(this.mouseOffset.X, this.mouseOffset.Y);
				this.Location = mpos;
				// While dragging, opacity is capped at 127: a configured 200 draws at 127, and a
				// configured 80 stays at 80.
				this.currentOpacity = this.clockInfo.Opacity < 127 ? this.clockInfo.Opacity : (byte)127;
				// Recomposes at once so that the lowered opacity shows during the drag.
				this.DrawSurface();
			}
		}
		
		/// <summary>
		/// マウスボタンから指を離した時
		/// </summary>
		private void MainForm_MouseUp(object sender, MouseEventArgs e)
		{
			// Any left-button release, even without a drag, restores opacity and saves the current
			// position.
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.isMouseDown = false;
				// Restores the same opacity that InitApp and the translucency menu would set.
				this.currentOpacity = this.clockInfo.UseOpacity ? this.clockInfo.Opacity : (byte)255;
				this.clockInfo.Position = new Point(this.Left, this.Top);
				this.DrawSurface();
			}
		}
		
		/// <summary>
		/// マウスダブルクリック時に設定されたアプリケーション（またはファイル、URL）を起動する
		/// </summary>
		private void MainForm_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// An empty LaunchAppPath falls back to ClockInfo.DefaultLaunchAppPath.
			string path = clockInfo.LaunchAppPath == string.Empty ? ClockInfo.DefaultLaunchAppPath : clockInfo.LaunchAppPath;
			ProcessStartInfo pStartInfo = new ProcessStartInfo(path);
			try
			{
				// Process.Start opens the path through the shell, so a document or URL opens in
				// the program associated with it.
				Process.Start(pStartInfo);
			}
			catch
			{
				// Set while the message box is open so that the timer does not force the clock on
				// top of it.
				this.isShowenDialog = true;
				string appName = string.Format("{0}:アプリケーション起動エラー", System.Windows.Forms.Application.ProductName);
				string message = string.Format("アプリケーション（またはファイル、URL）の起動に失敗しました。\r\n\r\n{0}\r\n\r\n上記パスが正しいか確認してください。", path);
				MessageBox.Show(this, message, appName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.isShowenDialog = false;
			}
		}
		#endregion
		
		/// <summary>
		/// 現在の移動位置を設定情報にセットする
		/// </summary>
		private void SetCurrnetPositionToPropaty()
		{
			// Stores the window's current corner in clockInfo so that it is saved on exit.
			clockInfo.Position = new Point(this.Left, this.Top);
		}
		
		/// <summary>
		/// タイマー処理
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Stopped while it runs so that ticks cannot stack up if drawing is slow, and started
			// again at the end.
			this.timer1.Stop();
			DateTime dt = DateTime.Now;
			// Drawing is keyed to this second-precision text, so ticks at the Timer's default
			// interval redraw only once per second.
			string nowTm = dt.ToString("HH:mm:ss");

			// トレイアイコンで右クリックされていない場合で、
			// 設定画面もダイアログも表示されていない場合で、
			// 「常に最前面」と「強制的に最前面」が有効な場合
			if (!this.isNotifyIconRightClicked && !this.isShowenConfigForm &&
				!this.isShowenDialog && this.clockInfo.TopMost &&
				this.clockInfo.ForceTopMost)
			{
				// 常に最前面に表示する
				this.TopMost = true;
			}

			// 秒が変わったら表示を更新する
			if (this.lastTimeStr != nowTm)
			{
				// Redraws the hands and digits and recomposes the window.
				this.DrawClock(dt);
			}
			// Recorded whether or not a redraw took place, so the next tick compares with this
			// second.
			this.lastTimeStr = nowTm;
			this.timer1.Start();
		}
		
		/// <summary>
		/// 描画処理
		/// </summary>
		private void MainForm_Paint(object sender, PaintEventArgs e)
		{
			DateTime dt = DateTime.Now;
			// Stores the text of the second being drawn, so the timer does not draw the same
			// second again.
			this.lastTimeStr = dt.ToString("HH:mm:ss");
			this.DrawClock(dt);
		}
		
		/// <summary>
		/// 描画項目の描画プログラムを呼び出す
		/// </summary>
		private void DrawClock(DateTime dTime)
		{
			// The glow, dial and glass layers do not change over time, so only the hands and
			// digits are redrawn before composing.
			this.DrawArrows(dTime);
			this.DrawDigit(dTime);
			this.DrawSurface();
		}
		
		/// <summary>
		/// デジタルエリアの描画
		/// </summary>
		private void DrawDigit(DateTime dTime)
		{
			if (this.digitImage == null)
				return;

			// Uses the same lock as DrawArrows and DrawSurface, so the digit bitmap is not
			// composed while it is half drawn.
			lock (this)
			{
				// Hours and minutes use the larger font and seconds the smaller one, drawn as
				// "12:34" followed by "56".
				string tMin = dTime.ToString("HH:mm");
				string tSec = dTime.ToString("ss");

				Graphics g = Graphics.FromImage(this.digitImage);
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

				g.Clear(Color.Transparent);

				// テキストを表示する
				Brush textBrush = new SolidBrush(Color.Gray);

				// フォント（ノーマル）
				float fontSizeNormal = 10f;
				// フォント（スモール）
				float fontSizeSmall = 8f;
				Font digitFont = new System.Drawing.Font(
					"MS Gothic",
					fontSizeNormal,
					FontStyle.Bold
				);
				Font digitFontSmall = new System.Drawing.Font(
					"MS Gothic",
					fontSizeSmall,
					FontStyle.Bold
				);

				// 時間の文字列のサイズ分文字列分のスクリーンサイズを取得する
				SizeF timeStrSize = GetStringLength(g, "00:00", digitFont);
				// 秒の文字列のサイズ分文字列分のスクリーンサイズを取得する
				SizeF secStrSize = GetStringLength(g, "00", digitFontSmall);
				// Space between the minutes and the seconds: 8 / 3 ≈ 2.67 pixels.
				float decimalPointOffset = (fontSizeSmall / 3);
				// The width now covers "00:00", the gap and "00", so the whole readout is centered
				// as one block.
				timeStrSize.Width += secStrSize.Width + decimalPointOffset;  // 秒の文字列と区切りの分

				// Centered on the 96×96 bitmap horizontally and placed 23 pixels below the
				// vertical center, in the lower half of the dial.
				PointF textPos = new PointF(
					(digitImage.Width - timeStrSize.Width) / 2,
					(digitImage.Height - timeStrSize.Height) / 2 + 23
				);

				// A half-transparent gray box behind the digits, 2 pixels wider on the left and
				// starting 1 pixel higher than the text.
				RectangleF vanishRect = new RectangleF(
					textPos.X - 2,
					textPos.Y - 1,
					timeStrSize.Width + 2, timeStrSize.Height
				);

				// Alpha 128 lets the dial show faintly through the backing box.
				Brush b = new SolidBrush(Color.FromArgb(128, Color.Gray));
				g.FillRectangle(b, vanishRect);

				// Changes textPos from the top of the text box to its baseline, which is the point
				// DrawOnBaseline expects.
				textPos.Y += GetFontBaseLineOffset(g, digitFont);
				// 時間部分の描画
				DrawOnBaseline(tMin, g, digitFont, textBrush, textPos);

				// 秒間部分の描画
				float expandLen = GetStringLength(g, "00:00", digitFont).Width;
				// Moves the seconds half a pixel down from the shared baseline.
				float smallFixH = 0.5f;
				// The seconds are drawn on the same baseline as "HH:mm", so the smaller digits sit
				// on the same bottom line and do not hang from the top.
				DrawOnBaseline(tSec, g, digitFontSmall, textBrush, new PointF(
					textPos.X + expandLen + decimalPointOffset,
					textPos.Y + smallFixH
				));

				// 文字を同じ位置で書くと読みにくいので「影」を描画する
				Brush shadowBrush = new SolidBrush(Color.Black);
				// The black copy is drawn 1 pixel up and left of the gray text, and on top of it.
				DrawOnBaseline(tMin, g, digitFont, shadowBrush, new PointF(textPos.X - 1, textPos.Y - 1));
				DrawOnBaseline(tSec, g, digitFontSmall, shadowBrush, new PointF(
					textPos.X - 1 + expandLen + decimalPointOffset,
					textPos.Y - 1 + smallFixH
				));

				// The date is placed 8 pixels below the center, above the time readout, with its
				// own backing box.
				if (this.clockInfo.ShowDate)
				{
					// Gives text such as "2024.05.17 Fri"; the weekday name follows the current
					// culture.
					string tDate = dTime.ToString("yyyy.MM.dd ddd");
					SizeF dateStrSize = GetStringLength(g, tDate, digitFontSmall);
					PointF datePos = new PointF(
						(digitImage.Width - dateStrSize.Width) / 2,
						(digitImage.Height - dateStrSize.Height) / 2 + 8
					);

					RectangleF dateVanishRect = new RectangleF(
						datePos.X - 2,
						datePos.Y - 1,
						dateStrSize.Width + 2, dateStrSize.Height
					);

					g.FillRectangle(b, dateVanishRect);

					datePos.Y += GetFontBaseLineOffset(g, digitFontSmall);

					// Here the gray text is drawn 1 pixel down and right of datePos, and the black
					// copy at datePos itself.
					DrawOnBaseline(tDate, g, digitFontSmall, textBrush, new PointF(
						datePos.X + 1,
						datePos.Y + 1
					));
					DrawOnBaseline(tDate, g, digitFontSmall, shadowBrush, datePos);
				}

				digitFont.Dispose();
				digitFontSmall.Dispose();
				textBrush.Dispose();
				shadowBrush.Dispose();
				b.Dispose();
				g.Dispose();
			}
		}

		/// <summary>
		/// 文字列の描画領域を取得する
		/// </summary>
		/// <returns></returns>
		private SizeF GetStringLength(Graphics g, string s, Font f)
		{
			// A copy is made so that setting the flag below does not change the shared
			// GenericTypographic instance.
			StringFormat stringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
			// 末尾の空白文字を含めて計測するための設定。
			stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			// Measures with no line wrap up to 1024 pixels, which is wide enough for the short
			// time and date strings.
			SizeF stringSize = g.MeasureString(s, f, 1024, stringFormat);
			return stringSize;
		}

		/// <summary>
		/// Treats pos.Y as the baseline and moves up by the font's ascent, because DrawString
		/// places text by the top of its box.
		/// </summary>
		private void DrawOnBaseline(string s, Graphics g, Font f, Brush b, PointF pos)
		{
			float fontCellAscent = GetFontBaseLineOffset(g, f);
			g.DrawString(s, f, b,
				new PointF(pos.X, pos.Y - fontCellAscent + 0.5f),
				StringFormat.GenericTypographic
			);
		}

		private float GetFontBaseLineOffset(Graphics g, Font f)
		{
			// The cell ascent in points is the font size times ascent over em height, taken from
			// the font family's metrics.
			float fontCellAscent = ((f.SizeInPoints / f.FontFamily.GetEmHeight(f.Style)) *
				f.FontFamily.GetCellAscent(f.Style));
			// Points are converted to device pixels at 72 points per inch: at 96 DPI a 10-point
			// ascent ratio is scaled by 96 / 72 ≈ 1.33.
			float baseLineOffset = (g.DpiY / 72.0f) * fontCellAscent;
			return baseLineOffset;
		}

		/// <summary>
		/// 針エリアの描画
		/// </summary>
		private void DrawArrows(DateTime dTime)
		{
			if (this.arrowImage == null)
				return;

			// Uses the same lock as DrawDigit and DrawSurface, so DrawSurface does not compose a
			// half-drawn set of hands.
			lock (this)
			{
				int second = dTime.Second;
				int minute = dTime.Minute;
				int hour = dTime.Hour;

				// The hand lengths are fractions of the shorter side, 96 pixels: the hour hand is
				// 0.3 × 96 = 28.8 pixels long.
				float length = this.arrowImage.Width < this.arrowImage.Height ? this.arrowImage.Width : this.arrowImage.Height;

				Graphics g = Graphics.FromImage(this.arrowImage);
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

				// 前に描いた分が残らないように透明色でクリアする
				g.Clear(Color.Transparent);

				// 時針
				hour = (hour > 12) ? hour - 12 : hour;
				// 43,200 seconds per 12 hours divided by 360° gives 1/120 degree per second: at
				// 3:30:00, (10800 + 1800) / 120 = 105°. Hour 12 gives 360°, the same point as hour
				// 0.
				double degree = 1.0 / 120.0 * ((hour * 3600) + (minute * 60) + second);
				// Subtracting 90° moves 0° from three o'clock to twelve o'clock, and dividing by
				// 180/π converts to radians; screen Y grows downward, so the angle turns
				// clockwise.
				double rad = (degree - 90) / (180 / System.Math.PI);
				// Integer division: 96 / 2 gives a center of (48, 48).
				float centerX = this.arrowImage.Width / 2;
				float centerY = this.arrowImage.Height / 2;
				float x1 = centerX + length * 0.3f * (float)System.Math.Cos(rad);
				float y1 = centerY + length * 0.3f * (float)System.Math.Sin(rad);
				// The short tail goes the other way from the center, 0.05 × 96 = 4.8 pixels.
				float x2 = centerX - length * 0.05f * (float)System.Math.Cos(rad);
				float y2 = centerY - length * 0.05f * (float)System.Math.Sin(rad);
				Pen hourPen = new Pen(Color.DarkBlue, 3.0f);
				g.DrawLine(hourPen, new PointF(centerX, centerY), new PointF(x1, y1));
				g.DrawLine(hourPen, new PointF(centerX, centerY), new PointF(x2, y2));

				// 分針
				degree = 0.1 * ((minute * 60) + second);
				rad = (degree - 90) / (180 / System.Math.PI);
				x1 = centerX + length * 0.4f * (float)System.Math.Cos(rad);
				y1 = centerY + length * 0.4f * (float)System.Math.Sin(rad);
				x2 = centerX - length * 0.05f * (float)System.Math.Cos(rad);
				y2 = centerY - length * 0.05f * (float)System.Math.Sin(rad);
				Pen minutePen = new System.Drawing.Pen(Color.DarkBlue, 2.0f);
				g.DrawLine(minutePen, new PointF(centerX, centerY), new PointF(x1, y1));
				g.DrawLine(minutePen, new PointF(centerX, centerY), new PointF(x2, y2));

				// 秒針
				rad = (6 * second - 90) / (180 / System.Math.PI);
				x1 = centerX + length * 0.35f * (float)System.Math.Cos(rad);
				y1 = centerY + length * 0.35f * (float)System.Math.Sin(rad);
				x2 = centerX - length * 0.1f * (float)System.Math.Cos(rad);
				y2 = centerY - length * 0.1f * (float)System.Math.Sin(rad);
				Pen secondPen = new Pen(Color.Black, 1F);
				g.DrawLine(secondPen, new PointF(centerX, centerY), new PointF(x1, y1));
				g.DrawLine(secondPen, new PointF(centerX, centerY), new PointF(x2, y2));

				// センター
				Brush b = new SolidBrush(Color.Black);
				// A center cap 4.8 pixels across, drawn last so that it covers where the hands
				// meet.
				float brushSizeW = length * 0.05f;
				float brushSizeH = length * 0.05f;
				RectangleF brushRect = new RectangleF(
					centerX - brushSizeW / 2,
					centerY - brushSizeH / 2,
					brushSizeW,
					brushSizeH
				);
				g.FillEllipse(b, brushRect);

				secondPen.Dispose();
				minutePen.Dispose();
				hourPen.Dispose();
				b.Dispose();
				g.Dispose();
			}
		}
		
		/// <summary>
		/// 背景意匠を描画する
		/// </summary>
		private void DrawBackGround()
		{
			if (this.backFaceImage == null)
				return;

			// The dial is 96×96, drawn at the top left of the 102×102 bitmap.
			Rectangle bmpRect = new Rectangle(0, 0, baseRect.Width, baseRect.Height);
			Rectangle edgeRect = new Rectangle(bmpRect.X, bmpRect.Y, bmpRect.Width, bmpRect.Height);

			Color outColor = Color.WhiteSmoke;
			Color inColor = Color.MidnightBlue;
			Graphics g = Graphics.FromImage(this.backFaceImage);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// 前に描いた分が残らないように透明色でクリアする
			g.Clear(Color.Transparent);

			// 外側
			// 外側の外線のクリッピングを作る
			GraphicsPath path1 = new GraphicsPath();
			// One pixel larger than the ellipse, so the gradient covers its whole edge.
			path1.AddRectangle(new Rectangle(edgeRect.X, edgeRect.Y, edgeRect.Width + 1, edgeRect.Height + 1));
			// クリッピング
			PathGradientBrush pgb1 = new PathGradientBrush(path1);
			// 予め色を指定しておく
			pgb1.CenterColor = Color.White;
			// One surround color for each of the rectangle's four corners: white smoke at the top
			// left and midnight blue at the other three.
			pgb1.SurroundColors = new Color[] { outColor, inColor, inColor, inColor };
			// 塗りつぶす
			g.FillEllipse(pgb1, edgeRect);
			// 外線
			g.DrawEllipse(new Pen(Color.MidnightBlue, 1.5f), edgeRect);

			// 中側
			// 外枠から3px内側に描画する
			edgeRect = new Rectangle(bmpRect.X + 3, bmpRect.Y + 3, bmpRect.Width - 6, bmpRect.Height - 6);
			LinearGradientBrush lgb2 = new LinearGradientBrush(edgeRect, inColor, outColor, 45f);
			//塗りつぶす
			g.FillEllipse(lgb2, edgeRect);

			// 目盛り
			edgeRect = new Rectangle(5, 5, bmpRect.Width - 10, bmpRect.Height - 10);
			// Eight points around the square; the gradient brush built from them gives the dial
			// its radial silver and white pattern.
			Point[] points = {
				new Point(0, 0),
				new Point(bmpRect.Width / 3, 0),
				new Point(bmpRect.Width, 0),
				new Point(bmpRect.Width, bmpRect.Height / 3),
				new Point(bmpRect.Width, bmpRect.Height),
				new Point(bmpRect.Width / 3 * 2, bmpRect.Height),
				new Point(0, bmpRect.Height),
				new Point(0, bmpRect.Height / 3 * 2)
			};
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(points);
			PathGradientBrush pgb = new PathGradientBrush(path);
			// 予め色を指定しておく
			pgb.CenterColor = Color.WhiteSmoke;
			pgb.SurroundColors = new Color[] { Color.White, Color.Silver, Color.White, Color.Silver, Color.White, Color.Silver, Color.White, Color.Silver }; // 周辺色配列の長さはポリゴンの頂点数と同じ
			// 塗りつぶす
			g.FillEllipse(pgb, edgeRect);

			// 時刻メモリの描画
			// 四角形の時刻メモリ
			PointF[] points2 = { new PointF(), new PointF(), new PointF(), new PointF() }; // 時刻メモリの座標配列
			Brush bb = new SolidBrush(Color.Black);
			float length = bmpRect.Width < bmpRect.Height ? bmpRect.Width : bmpRect.Height; // 線の長さ
			// Runs 15 times, from −90° to 330°; marks at 0°, 90°, 180° and 270°, including −90°,
			// are 4×4 squares and the rest are 2×2 squares.
			for (float j = -90; j < 360; j = j + 30) // -90始動になっているのは、0が3時になっているから
			{
				// 描画エリア
				double rad = j / (180 / System.Math.PI);
				float centerX = bmpRect.Width / 2;
				float centerY = bmpRect.Height / 2;
				// The marks sit on a circle of radius 0.41 × 96 ≈ 39.4 pixels around (48, 48).
				float x = centerX + length * 0.41f * (float)System.Math.Cos(rad);
				float y = centerY + length * 0.41f * (float)System.Math.Sin(rad);
				if (j == 0)
				{
					points2[0] = new PointF(x - 2, y - 2);
					points2[1] = new PointF(x + 2, y - 2);
					points2[2] = new PointF(x + 2, y + 2);
					points2[3] = new PointF(x - 2, y + 2);
				}
				else if (j % 90 == 0)
				{
					points2[0] = new PointF(x - 2, y - 2);
					points2[1] = new PointF(x + 2, y - 2);
					points2[2] = new PointF(x + 2, y + 2);
					points2[3] = new PointF(x - 2, y + 2);
				}
				else
				{
					points2[0] = new PointF(x - 1, y - 1);
					points2[1] = new PointF(x + 1, y - 1);
					points2[2] = new PointF(x + 1, y + 1);
					points2[3] = new PointF(x - 1, y + 1);
				}
				g.FillPolygon(bb, points2);
			}

			// ロゴ
			if (this.logoImage != null && this.clockInfo.ShowLogo)
			{
				// 調整しやすいように幅基準で縮小する。
				float width = bmpRect.Width * 0.4f;
				// The height is scaled by the same factor as the width, so the logo keeps its
				// aspect ratio: 38.4 pixels wide, centered, with its top at 19.2 pixels.
				float height = logoImage.Height * (width / logoImage.Width);
				RectangleF logoRectF = new RectangleF(
					(bmpRect.Width - width) / 2, bmpRect.Height * 0.2f, width, height
				);
				g.DrawImage(logoImage, logoRectF);
			}

			// 後始末
			pgb1.Dispose();
			lgb2.Dispose();
			pgb.Dispose();
			bb.Dispose();
			g.Dispose();
		}
		
		/// <summary>
		/// 表面意匠を描画する
		/// </summary>
		private void DrawFace()
		{
			if (this.frontFaceImage == null)
				return;
				
			Graphics g = Graphics.FromImage(frontFaceImage);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// 描画データクリア
			g.Clear(Color.Transparent);
			// The glass area is inset 5 pixels from the 96×96 bitmap, giving 86×86 at (5, 5).
			Rectangle rectFace = new Rectangle(5, 5, frontFaceImage.Width - 10, frontFaceImage.Height - 10);

			// ガラス面の光彩
			GraphicsPath p1 = new GraphicsPath();
			p1.AddEllipse(rectFace);
			LinearGradientBrush lgb1 = new LinearGradientBrush(
				rectFace,
				Color.FromArgb(255, Color.White),
				Color.FromArgb(0, Color.White),
				60f
				);
			ColorBlend cb = new ColorBlend();
			cb.Colors = new Color[] {
				Color.FromArgb(0, Color.White),
				Color.FromArgb(198, Color.White),
				Color.FromArgb(0, Color.White),
				Color.FromArgb(0, Color.White)
			};
			// The color stops run transparent, then 198 alpha at 30%, then back to transparent
			// from the middle onward.
			cb.Positions = new float[] { 0, 0.3f, 0.5f, 1 };
			lgb1.InterpolationColors = cb;

			// 短い刺し傷みたいな白い光彩
			int wd = (int)(rectFace.Width * 0.5);
			int ht = rectFace.Top + (int)(rectFace.Height * 0.03);
			int lf = rectFace.Left + (rectFace.Width - wd) / 2;
			int hg = rectFace.Height / 4;
			// For the 86×86 area: width 43, top 5 + 2 = 7, left 5 + 21 = 26 and height 21, so a
			// flat highlight near the top.
			rectFace = new Rectangle(lf, ht, wd, hg);
			GraphicsPath p2 = new GraphicsPath();
			p2.AddEllipse(rectFace);
			PathGradientBrush pgb1 = new PathGradientBrush(p2);
			pgb1.CenterColor = Color.FromArgb(255, Color.White);
			// One surround color for the whole ellipse edge, half-transparent white, with opaque
			// white at the center.
			pgb1.SurroundColors = new Color[] { Color.FromArgb(128, Color.White) };
			g.FillEllipse(pgb1, rectFace);

			// 描画データ破棄
			pgb1.Dispose();
			lgb1.Dispose();
			g.Dispose();
		}

		/// <summary>
		///  描画結果を均す（すかし部を先に描画する）
		/// </summary>
		private void DrawSurface()
		{
			if (this.offscreenBuffer == null)
				return;

			// Uses the same lock as DrawArrows and DrawDigit, so no layer changes while it is
			// copied into the buffer.
			lock (this)
			{
				// Each call starts from a clear buffer and paints the layers in order, back to
				// front.
				Graphics g = Graphics.FromImage(this.offscreenBuffer);

				// 描画データをクリア
				g.Clear(Color.Transparent);
				// 各パーツを描く
				g.DrawImageUnscaled(this.shadowImage, new Point(0, 0));
				// The glow bitmap is larger (112×112) than the 96-pixel dial; all layers share the
				// origin (0, 0), so the glow spreads past the dial at the right and bottom.
				g.DrawImageUnscaled(this.backFaceImage, new Point(0, 0));
				g.DrawImageUnscaled(this.arrowImage, new Point(0, 0));
				g.DrawImageUnscaled(this.digitImage, new Point(0, 0));
				g.DrawImageUnscaled(this.frontFaceImage, new Point(0, 0));
				// bitmapイメージの情報をレイヤードウィンドウに設定更新する
				this.layerdWindow.SelectBitmap(this.offscreenBuffer, this.currentOpacity);
				g.Dispose();
			}
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.timer1.Stop();
			// Runs whenever the form closes, including through Quit, so position and menu choices
			// are saved.
			this.clockInfo.WriteToConfigFile();
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			// 移動しないで終了したときの保存時対策（環境設定ファイルに前回設置時の情報を書き込むときに使用する）
			this.clockInfo.Position = new Point(this.Left, this.Top);
		}

		private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// Right clicks open the shared context menu; the flag stays set until that menu's
				// Closed event.
				this.isNotifyIconRightClicked = true;
			}
		}

		private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// The menu is shared by the form and the tray icon, so closing either one clears the
			// flag.
			this.isNotifyIconRightClicked = false;
		}

		/// <summary>
		///  すかし部（自分の下が光っているイメージ）の描画
		/// </summary>
		private void DrawShadow()
		{
			if (this.shadowImage == null)
				return;

			Graphics g = Graphics.FromImage(this.shadowImage);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			g.Clear(Color.Transparent);

			// 薄いシャドー（光彩みたいな）
			Rectangle shadowRect = new Rectangle(
				0, 0, (int)(this.baseRect.Width * 1.09), (int)(this.baseRect.Height * 1.09)
			);
			GraphicsPath p1 = new GraphicsPath();
			p1.AddEllipse(shadowRect);
			PathGradientBrush pgb1 = new PathGradientBrush(p1);
			// The gradient goes from opaque black at the center to transparent at the rim.
			pgb1.CenterColor = Color.FromArgb(255, Color.Black);
			pgb1.SurroundColors = new Color[] { Color.FromArgb(0, Color.Black) };
			// A bell-shaped falloff centered at 30% of the way out, so the glow fades softly and
			// has no sharp edge.
			pgb1.SetSigmaBellShape(0.3f, 1f);
			g.FillEllipse(pgb1, shadowRect);

			pgb1.Dispose();
			p1.Dispose();
			g.Dispose();
		}

		/// <summary>
		/// ウィンドウにマウスイベントの透過を設定する
		/// </summary>
		/// <param name="isSet">trueの場合に透過する</param>
		private void SetMouseEventTransParent(bool isSet)
		{
			// Reads the current extended style so that only the click-through bit changes and the
			// layered bit is kept.
			int exStyle = GetWindowLong(this.Handle, GWL_EXSTYLE);
			if (isSet)
			{
				exStyle |= WS_EX_TRANSPARENT;
			}
			else
			{
				// Uses XOR only when the bit is set, so clearing an already clear bit changes
				// nothing.
				if ((exStyle & WS_EX_TRANSPARENT) == WS_EX_TRANSPARENT)
					exStyle ^= WS_EX_TRANSPARENT;
			}
			// The new style applies to the existing window handle at once, without creating the
			// window again.
			SetWindowLong(this.Handle, GWL_EXSTYLE, exStyle);
		}

		[DllImport("user32.dll", SetLastError = true)]
		private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
		[DllImport("user32.dll", SetLastError = true)]
		private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

	}
}
