using System.Drawing;

namespace ALROREN.Common.Reporting
{
  /// <summary>
  /// Images of the report builder.
  /// </summary>
  internal static class ImageResource
  {
    /// <summary>
    /// A fully transparent 1x1 pixel image: the blank cell of image columns.
    /// </summary>
    public static Image Transparent
    {
      get
      {
        var image = new Bitmap(1, 1);
        image.SetPixel(0, 0, Color.Transparent);
        return image;
      }
    }
  }
}
