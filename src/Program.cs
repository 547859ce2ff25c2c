using System;
using System.Windows.Forms;

namespace Ralvanex.Product.Fclock
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
