using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SPACommon
{
  public static class ImageExtensions
  {
    /// <summary>
    /// The element as drawn on screen, at 96 dpi and its rendered size.
    /// </summary>
    public static BitmapSource ToRenderTargetBitmap(this FrameworkElement element)
    {
      RenderTargetBitmap bitmap = new RenderTargetBitmap((int)element.ActualWidth, (int)element.ActualHeight, 96, 96, PixelFormats.Pbgra32);
      bitmap.Render(element);
      return bitmap;
    }

    public static Bitmap ToSystemDrawingBitmap(this BitmapSource source)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        BitmapEncoder encoder = new PngBitmapEncoder();
        encoder.Frames.Add(BitmapFrame.Create(source));
        encoder.Save(stream);
        return new Bitmap(new Bitmap(stream));
      }
    }
  }
}
