using System;
using System.Net;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace SolnoLio
{			
    /// <summary>
    /// Produces square avatar pictures: center-crops non-square images and scales them to the
    /// requested side length.
    /// </summary>
    public class MedallionResizer
    {
		private LogDelegateWindows logDel;
		private Image newMedallion = null;
		private int portalPicSize = 50;
		/// <summary>
		/// Shared default returned whenever no URL is given or a download or decode fails, so
		/// callers must not dispose it.
		/// </summary>
		public static Image defaultMedallion = SolnoLio.Properties.Resources.avatar_share;
    
		public MedallionResizer()
        {
			this.logDel = new LogDelegateWindows("MedallionResizer");
		}

		/// <summary>
		/// A null input returns whatever this instance produced last, or null on first use.
		/// </summary>
		public Image resizeMedallionIcon(Image rawMedallion, int portalSize)
        {
			if (rawMedallion != null)
			{
				this.portalPicSize = portalSize;
				this.newMedallion = rawMedallion;
				
				if (rawMedallion.Size.Height != rawMedallion.Size.Width)
				{
					Rectangle srcRect = calculateSrcMedallionSize(rawMedallion);
					Rectangle destRect = new Rectangle(0, 0, srcRect.Width, srcRect.Width);

					this.newMedallion = cropMedallionIcon(rawMedallion, destRect, srcRect);
				}

				// Always scales to a square, so a square source is only resized and never cropped.
				// The cropped copy is released once scaled; the caller's image is left alone.
				Image unscaled = this.newMedallion;
				this.newMedallion = new Bitmap(unscaled, new Size(this.portalPicSize, this.portalPicSize));
				if (unscaled != rawMedallion)
				{
					unscaled.Dispose();
				}
			}

			return this.newMedallion;
		}
        
		public Rectangle calculateSrcMedallionSize(Image rawMedallion)
		{
			Rectangle retRect;
			// For a 200x120 image min is 120 and max is 200, giving a 120x120 crop starting at x =
			// 40.
			int min = rawMedallion.Size.Width > rawMedallion.Size.Height ? rawMedallion.Size.Height : rawMedallion.Size.Width;
			int max = rawMedallion.Size.Width > rawMedallion.Size.Height ? rawMedallion.Size.Width : rawMedallion.Size.Height;
			if (max == rawMedallion.Size.Width)
			{	
				retRect = new Rectangle((max - min) / 2, 0, min, min);
			}
			else
			{
				retRect = new Rectangle(0, (max - min) / 2, min, min);
			}
			return retRect;
		}

		public Image cropMedallionIcon(Image rawMedallion, Rectangle destRect, Rectangle srcRect)
		{
			Bitmap newMedallion = new Bitmap(destRect.Width, destRect.Width, System.Drawing.Imaging.PixelFormat.Format64bppArgb);
			
			Graphics graphics;
			using (Bitmap firstMedallion = newMedallion)
			using (Graphics gfx = Graphics.FromImage(firstMedallion))
			{
				// The white fill lands on the first bitmap only, which is replaced below and
				// released, so it does not reach the returned image.
				gfx.FillRectangle(Brushes.White, 0, 0, destRect.Width, destRect.Width);
				newMedallion = new Bitmap(destRect.Width, destRect.Width, gfx);
			}

			graphics = Graphics.FromImage(newMedallion);

			graphics.DrawImage(rawMedallion, destRect, srcRect, GraphicsUnit.Pixel);
			graphics.Dispose();

			return newMedallion;
		}

		public Image getMedallionIcon(string url, int size)
		{
			Image retImg = defaultMedallion;

			// Only the empty string skips the download; a null URL still goes through and fails.
			if (url != string.Empty)
			{
				try
				{
					using (WebClient web = new WebClient())
					{
						IWebProxy systemWebProxy = WebRequest.GetSystemWebProxy();
						web.Proxy = systemWebProxy;
						this.logDel.logDebug(formatProxyMsg(web.Proxy, url));

						Stream stream = new MemoryStream(web.DownloadData(url));
						// The resized copy is a new bitmap, so the decoded image is released.
						using (Image myImage = Image.FromStream(stream))
						{
							retImg = new MedallionResizer().resizeMedallionIcon(myImage, size);
						}
					}
				}
				catch (Exception e)
				{
					// Other exception types are swallowed too and also leave the default in place.
					if (e is System.Net.WebException || e is System.ArgumentException)
					{
						retImg = defaultMedallion;
					}
				}
			}

			return retImg;
		}

		public string formatProxyMsg(IWebProxy proxy, string url)
		{
			Uri uri = new Uri(url);
			uri = proxy.GetProxy(uri);
			string retMsg = "getting medallion from: " + url + ", ";
			
			// The proxy lookup hands back the same address when no proxy applies, so equality
			// means a direct connection. Both are compared as addresses, not as text.
			if (uri == new Uri(url))
			{
				retMsg += "(no proxy)";
			}
			else
			{
				retMsg += "via proxy: " + uri;
			}

			return retMsg;
		}
	}
}
