/*
 * Exposes a flow path's highlighted CAD image as a lazily produced report object. The first read
 * of Object renders all of the path's Teilstrecken in the colour of its medium, and later reads
 * return the cached bitmap. Every read of Object also advances the report generator's progress by
 * one, even when the image already exists.
 */
using System.Windows.Media;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.LayerColors;
using Talrovel.Core.Hydraulic.Reporting.Common.Extensions;
using Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Image = System.Drawing.Bitmap;
using Color = System.Windows.Media.Color;

namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public class LazyFließwegImage : ILazyReportObject
    {
        private readonly IFließweg _fließweg;
        private readonly IReportGenerator _reportGenerator;
        private readonly ICadImageHighlightService _cadImageHighlightService;
        private readonly System.Lazy<Image> _image;

        public LazyFließwegImage(IFließweg fließweg, IReportGenerator reportGenerator, ICadImageHighlightService cadImageHighlightService)
        {
            _fließweg = fließweg;
            _reportGenerator = reportGenerator;
            _cadImageHighlightService = cadImageHighlightService;
            _image = new System.Lazy<Image>(CreateBitmap);
        }


        private Image CreateBitmap()
        {
            // Without a highlight service the null-conditional call yields a null image instead of
            // throwing, and the medium colour is then not computed.
            return _cadImageHighlightService?.GetFließwegImage(
                _fließweg.Teilstrecken, GetFließwegMediumColor(_fließweg)
            );
        }

        public static Color GetFließwegMediumColor(IFließweg fließweg)
        {
            var colorOfMedium = LayerMappingService.TryGetColorOfMedium(fließweg.Medium);
            // When the layer mapping returns no colour for the medium, red is used.
            return colorOfMedium ?? Colors.Red;
        }

        public object Object
        {
            get
            {
                _reportGenerator.IncrementProgress();
                return _image.Value;
            }
        }
    }
}
