/*
 * Shows ClockInfo.ProductTitle and the application's product version in a fixed dialog whose one
 * OK button both accepts and cancels.
 */
using System;
using System.Windows.Forms;

namespace Ralvanex.Product.Fclock
{
	/// <summary>
	/// バージョン情報のフォーム
	/// </summary>
	public partial class AboutForm : Form
	{
		///<summary>
		///コンストラクタ
		///</summary>
		public AboutForm()
		{
			InitializeComponent();
			// 製品名とバージョンを表示する
			this.labelProductTitle.Text = ClockInfo.ProductTitle;
			this.labelVersion.Text = string.Format("バージョン {0}", System.Windows.Forms.Application.ProductVersion);
		}
	}
}
