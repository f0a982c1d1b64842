/*
 * Converts a System.Drawing bitmap to a frozen WPF image by encoding it as PNG into memory and
 * decoding it back.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace Закраска
{
    public static class GDIEX
    {
        public static BitmapSource ToBitmapSource(this System.Drawing.Bitmap bitmap)
        {
            MemoryStream stream = new MemoryStream();
            using (stream)
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0;
                // OnLoad reads every pixel right away, so the frame stays usable after the stream
                // is disposed on return.
                var compressedBitmap = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                compressedBitmap.Freeze();

                return compressedBitmap;
            }
        }
    }
}
