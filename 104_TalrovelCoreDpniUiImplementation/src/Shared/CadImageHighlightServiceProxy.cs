/*
 * Adapts a CadBitmapRenderer to the ICadImageHighlightService interface by forwarding each render
 * request to it.
 */
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Api.Upw.Ui;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  internal class CadImageHighlightServiceProxy : ICadImageHighlightService
  {
    private readonly CadBitmapRenderer _cadImageHighlightService;

    public CadImageHighlightServiceProxy(CadBitmapRenderer cadImageHighlightService)
    {
      this._cadImageHighlightService = cadImageHighlightService;
    }

    public Bitmap RenderHandlesToImage(
      IEnumerable<KeyValuePair<string, Color>> handlesAndColors,
      int maxPixelWidth,
      int maxPixelheight)
    {
      // The handles, colors and both pixel limits pass straight through, and the returned Bitmap
      // is the renderer's own result.
      return this._cadImageHighlightService.RenderHandlesToImage(handlesAndColors, maxPixelWidth, maxPixelheight);
    }
  }
}
