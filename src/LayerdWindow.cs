/*
 * Pushes a 32bpp ARGB bitmap onto a form as its layered-window image through
 * Win32.UpdateLayeredWindow. The image is placed at the form's current Left and Top, with
 * per-pixel alpha scaled by a constant opacity. The shorter overloads fall back to the
 * constructor's bitmap and to opacity 255.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Ralvanex.Product.Fclock
{
	class LayerdWindow
	{
		public LayerdWindow(Form form, Bitmap bitmap)
		{
			this.bitmap = bitmap;
			this.form = form;

		}

		public void SelectBitmap()
		{
			SelectBitmap( bitmap );
		}
		
		public void SelectBitmap( Bitmap bitmap )
		{
			SelectBitmap( bitmap, 255);
		}
		
		public void SelectBitmap( Bitmap bitmap , byte opacity)
		{
			if (bitmap.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb)
				throw new ApplicationException("The bitmap must be 32bpp with alpha-channel.");

			IntPtr screenDc = Win32.GetDC( IntPtr.Zero );
			IntPtr memDc = Win32.CreateCompatibleDC( screenDc );
			IntPtr hBitmap = IntPtr.Zero;
			IntPtr oldBitmap = IntPtr.Zero;

			try
			{
				hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));  // grab a GDI handle from this GDI+ bitmap
				oldBitmap = Win32.SelectObject(memDc, hBitmap);

				Win32.Size size = new Win32.Size(bitmap.Width, bitmap.Height);
				Win32.Point pointSource = new Win32.Point(0, 0);
				Win32.Point topPos = new Win32.Point(form.Left, form.Top);
				Win32.BLENDFUNCTION blend = new Win32.BLENDFUNCTION();
				blend.BlendOp				= 0;
				blend.BlendFlags			= 0;
				blend.SourceConstantAlpha	= opacity;
				blend.AlphaFormat			= 1;

				Win32.UpdateLayeredWindow(
					form.Handle, 
					screenDc, 
					ref topPos, 
					ref size, 
					memDc, 
					ref pointSource, 
					0, 
					ref blend, 
					(int)Win32.UPDATE_LAYERED_WINDOW_INFO.ULW_ALPHA);
			}
			finally
			{
				// Cleanup order matters: the original bitmap is selected back into memDc before
				// hBitmap is deleted, because a GDI bitmap still selected into a DC cannot be
				// deleted. memDc is deleted last.
				Win32.ReleaseDC(IntPtr.Zero, screenDc);
				if (hBitmap != IntPtr.Zero)
				{
					Win32.SelectObject(memDc, oldBitmap);
					Win32.DeleteObject(hBitmap);
				}
				Win32.DeleteDC(memDc);
			}

		}


		private Bitmap	bitmap;
		private Form	form;
	}
}
