namespace Ralvanex.Product.Fclock.Properties
{
	/// <summary>
	/// ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
		/// </summary>
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("Ralvanex.Product.Fclock.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap move
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("move"); }
		}

		internal static System.Drawing.Bitmap UpLeft
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UpLeft"); }
		}

		internal static System.Drawing.Bitmap UpRight
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("UpRight"); }
		}

		internal static System.Drawing.Bitmap DownLeft
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DownLeft"); }
		}

		internal static System.Drawing.Bitmap DownRight
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DownRight"); }
		}

		internal static System.Drawing.Bitmap clock
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("clock"); }
		}
	}
}
