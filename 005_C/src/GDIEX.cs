/*
 * Turns a GDI+ bitmap into a WPF image source by a PNG round trip through a memory stream.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace Охота_на_Cкалоедов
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
                // OnLoad decodes the image at once, so the frame outlives the disposed stream.
                BitmapFrame bp = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                bp.Freeze();
                return bp;
            }
        }
    }
}
