/*
 * Draws a small preview bitmap of a required area, filled with a texture, over the available sheet
 * area, then returns it as a WPF BitmapSource. The caller sets every input property first and then
 * calls GetPreviewImage. One scale factor fits MaxWidth × MaxHeight into a 300 × 150 pixel content
 * box, with a margin added on each side. When AllowSplitting is set, the available area is drawn
 * as a CountWidth × CountHeight grid of tiles; otherwise it is drawn as one centred rectangle. The
 * _canvas field is shared with the Draw helpers and is valid only during one GetPreviewImage call.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Talrovel.Ui.Wpf.Graphics;
using Image = System.Drawing.Image;

namespace Talrovel.Studio.PlotWizard.Calculators
{
  public class PreviewImageCalculator
  {
    /// <summary>
    /// Upper bounds for the content area, excluding the margin that is added on every side.
    /// </summary>
    private const int BitmapHeightMax = 150;
    private const int BitmapMarginInPixel = 10;
    private const int BitmapWidthMax = 300;

    private int _bitmapHeight;

    private int _bitmapWidth;
    /// <summary>
    /// Created and disposed inside GetPreviewImage; the Draw helpers draw onto it and must only be
    /// called while it is live.
    /// </summary>
    private Graphics _canvas;
    /// <summary>
    /// The getters are private, so callers can only set these inputs. MaxHeight and MaxWidth must
    /// be positive for the scale factor to make sense.
    /// </summary>
    public bool AllowSplitting { private get; set; }
    public int CountHeight { private get; set; }
    public int CountWidth { private get; set; }
    public double MaxHeight { private get; set; }
    public double MaxWidth { private get; set; }
    public Rect RectAvailable { private get; set; }
    public Rect RectNeeded { private get; set; }

    /// <summary>
    /// Frees the GDI bitmap handle returned by Bitmap.GetHbitmap, which the garbage collector does
    /// not release.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    private static extern bool DeleteObject(System.IntPtr hObject);

    public BitmapSource GetPreviewImage()
    {
      //Berechnung der BitMap-Hoehe
      _bitmapHeight = BitmapHeightMax;
      // Height is fitted first. For example, MaxHeight 600 and MaxWidth 1500 give scale 0.25 and
      // width 375; that exceeds 300, so the width becomes 300, the scale 0.2 and the height
      // (int)(0.2 × 600) = 120.
      var scaleFactor = _bitmapHeight / MaxHeight;

      //Berechnung der Bitmap-Breite
      _bitmapWidth = (int) (scaleFactor * MaxWidth);

      //Wenn Ergebnis Breite_Bitmap groesser als Obergrenze fuer Bitmap-Breite, dann ist Breite die Obergrenze
      if (_bitmapWidth > BitmapWidthMax)
      {
        _bitmapWidth = BitmapWidthMax;
        scaleFactor = BitmapWidthMax / MaxWidth;
        _bitmapHeight = (int) (scaleFactor * MaxHeight);
      }

      var widthNeeded = RectNeeded.Width;
      var widthAvailable = RectAvailable.Width;

      var heightNeeded = RectNeeded.Height;
      var heightAvailable = RectAvailable.Height;

      // With the example above, the bitmap is 320 × 140: the content size plus a 10-pixel margin
      // on both sides.
      var rectBitMap = new Bitmap(_bitmapWidth + 2 * BitmapMarginInPixel, _bitmapHeight + 2 * BitmapMarginInPixel);

      _canvas = Graphics.FromImage(rectBitMap);

      var rectBitMapF = new RectangleF(0, 0, rectBitMap.Width, rectBitMap.Height);
      // Both rectangles start at the margin corner and use the same scale, so their relative sizes
      // are kept.
      var rectNeeded = new RectangleF(BitmapMarginInPixel, BitmapMarginInPixel, (float) (widthNeeded * scaleFactor), (float) (heightNeeded * scaleFactor));
      var rectAvailable = new RectangleF(BitmapMarginInPixel, BitmapMarginInPixel, (float) (widthAvailable * scaleFactor), (float) (heightAvailable * scaleFactor));

      //Mittig zum Kasten verschieben
      MoveRectToMidPoint(ref rectNeeded, rectBitMapF);

      // In splitting mode the available rectangle stays at the top-left margin, and the tile grid
      // grows from there; only the single-sheet case is centred.
      if (AllowSplitting)
      {
        // The filled backgrounds come first so that the texture painted afterwards covers them.
        DrawRectanglePoster(rectAvailable, Color.FromArgb(251, 228, 166), true);
      }
      else
      {
        MoveRectToMidPoint(ref rectAvailable, rectBitMapF);
        DrawRectangleFilled(rectAvailable, Color.FromArgb(251, 228, 166));
      }

      // Drawn between the fill pass and the outline pass, so sheet outlines end up on top of the
      // texture.
      DrawRectangleAsTexture(rectNeeded, "texture");

      if (AllowSplitting)
      {
        DrawRectanglePoster(rectAvailable, Color.Black, false);
      }
      else
      {
        DrawRectangleDotted(rectAvailable, Color.Black);
      }

      _canvas.Save();

      // The handle is released in the finally block whether or not the conversion succeeds, and
      // the canvas and bitmap are disposed there too.
      var hBitmap = rectBitMap.GetHbitmap();
      try
      {
        // The requested output size is the content size without the margins.
        return Imaging.CreateBitmapSourceFromHBitmap(hBitmap, System.IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromWidthAndHeight(_bitmapWidth, _bitmapHeight));
      }
      finally
      {
        DeleteObject(hBitmap);
        _canvas.Dispose();
        rectBitMap.Dispose();
      }
    }

    /// <summary>
    /// Tiles the named embedded image across the rectangle and disposes the image and brush right
    /// away. It then adds a 0.1-width black outline.
    /// </summary>
    private void DrawRectangleAsTexture(RectangleF rectNeeded, string imageName)
    {
      using (var image = ImageHelper.CreateBitmapFromEmbeddedResource(this, imageName))
      using (var texture = new TextureBrush(image))
      {
        _canvas.FillRectangle(texture, rectNeeded);
      }

      using (var pen = new Pen(Color.Black, 0.1f))
      {
        _canvas.DrawRectangle(pen, rectNeeded.X, rectNeeded.Y, rectNeeded.Width, rectNeeded.Height);
      }
    }
    /// <summary>
    /// The size is reduced by one so that the right and bottom edges of the frame stay inside the
    /// bitmap.
    /// </summary>
    private void DrawRectangleBorder(RectangleF rectBitMap, Color color)
    {
      var pen = new Pen(color, 1);

      // Draw rectangle around border
      _canvas.DrawRectangle(pen, 0, 0, rectBitMap.Width - 1, rectBitMap.Height - 1);
    }

    /// <summary>
    /// Uses a 2-pixel pen with the default solid dash style.
    /// </summary>
    private void DrawRectangleDotted(RectangleF rectAvailable, Color color)
    {
      using (var pen = new Pen(color, 2))
      {
        _canvas.DrawRectangle(pen, rectAvailable.X, rectAvailable.Y, rectAvailable.Width, rectAvailable.Height);
      }
    }

    private void DrawRectangleFilled(RectangleF rectAvailable, Color color)
    {
      using (var brush = new SolidBrush(color))
      {
        _canvas.FillRectangle(brush, rectAvailable);
      }
    }

    /// <summary>
    /// Repeats the given rectangle's size in CountWidth columns of CountHeight rows, starting at
    /// its top-left corner; a count of zero draws nothing. For example, 100 × 50 tiles at (10,10)
    /// with counts 2 and 3 give columns at x 10 and 110, and rows at y 10, 60 and 110.
    /// </summary>
    private void DrawRectanglePoster(RectangleF rectAvailable, Color color, bool filled)
    {
      var rectPart = rectAvailable;
      for (var i = 0; i < CountWidth; i++)
      {
        // Resets Y at the start of every column so that each column starts at the top row again.
        rectPart.Y = rectAvailable.Y;
        for (var j = 0; j < CountHeight; j++)
        {
          if (filled)
          {
            DrawRectangleFilled(rectPart, color);
          }
          else
          {
            DrawRectangleDotted(rectPart, color);
          }

          rectPart.Y += rectPart.Height;
        }

        rectPart.X += rectPart.Width;
      }
    }

    /// <summary>
    /// Centres the rectangle in the target, on the assumption that it currently starts at the
    /// margin corner. For example, a 200 × 100 rectangle at (10,10) in a 320 × 140 bitmap gets the
    /// offset (160−100, 70−50) = (60,20). X becomes 10+60−10 = 60 and Y becomes 20, so it spans 60
    /// to 260.
    /// </summary>
    private void MoveRectToMidPoint(ref RectangleF rectToMove, RectangleF rectToMidPoint)
    {
      var midMidpointF = new PointF((float) (rectToMidPoint.Width / 2), (float) (rectToMidPoint.Height / 2));

      var midrectF = new PointF((float) (rectToMove.Width / 2), (float) (rectToMove.Height / 2));

      var vector = new Vector(midMidpointF.X - midrectF.X, midMidpointF.Y - midrectF.Y);
      rectToMove.X += (float) vector.X - BitmapMarginInPixel;
      rectToMove.Y += (float) vector.Y - BitmapMarginInPixel;
    }
  }
}
