/*
 * Converts a GDI+ bitmap into a WPF image by encoding it as PNG in memory and decoding it into a
 * frozen frame.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace Deutsch
{
    public static class GDIEX
    {
        public static BitmapSource ToBitmapSource(this Bitmap bitmap)
        {
            var ms = new MemoryStream();
            using (ms)
            {
                bitmap.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                // OnLoad decodes the image at once, so the frame stays usable after the stream is
                // disposed.
                BitmapFrame bitmapFrame = BitmapFrame.Create(ms, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                bitmapFrame.Freeze();

                return bitmapFrame;
            }
        }
    }
}
