using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace Игра_Баше {
    //"конвертер" из класса Bitmap в класс BitmapSource
    // конвертировать нужно, чтобы сделать image.Source = [BitmapSource экземпляр]
    public static class GDIEX {
        public static BitmapSource ToBitmapSource(this Bitmap bitmap) {
            var ms = new System.IO.MemoryStream();
            using (ms) {
                // Saved as PNG so the stream holds a format BitmapFrame can decode.
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                // OnLoad reads the whole stream now, which lets the using block dispose it right
                // after.
                var bitmapFrame = BitmapFrame.Create(ms, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                // Frozen so the image can be shared and read from any thread.
                bitmapFrame.Freeze();
                return bitmapFrame;
            }
        }
    }
}
