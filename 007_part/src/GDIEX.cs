/*
 * Converts a GDI+ Bitmap into a WPF BitmapSource by encoding it as PNG into a memory stream and
 * decoding it back as a frozen frame.
 */
using System.Windows.Media.Imaging;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;

namespace Пузыри
{
    public static class GDIEX
    {
        public static BitmapSource ToBitmapSource(this Bitmap bitmap)
        {
            var stream = new MemoryStream();
            using (stream)
            {
                bitmap.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                // OnLoad decodes all pixels right away, so the frame stays valid after the using
                // block disposes the stream.
                var bmpFrame = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                bmpFrame.Freeze();
                return bmpFrame;
            }
        }
    }
}
