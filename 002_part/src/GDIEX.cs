/*
 * Converts a GDI+ bitmap to a WPF BitmapSource by encoding it as PNG into memory and decoding it
 * back.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace Бокалы
{
    public static class GDIEX
    {
        public static BitmapSource ToBitmapSource(this System.Drawing.Bitmap bitmap)
        {
            var stream = new MemoryStream();
            using (stream)
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0;

                // OnLoad decodes every pixel now, before the stream is disposed, and Freeze makes
                // the result immutable.
                BitmapSource result = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                result.Freeze();

                return result;
            }
        }
    }
}
