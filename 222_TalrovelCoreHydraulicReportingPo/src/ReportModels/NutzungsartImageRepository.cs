/*
 * Supplies one chart bitmap per usage-type id, building it on the first request and caching the
 * result. A request finds the matching usage type in the injected collection. It then renders a
 * WPF chart control bound to a chart view model made from that type and the whole collection, and
 * converts the rendered image to a System.Drawing bitmap. Ids with no matching usage type are
 * cached as null, so later requests for them skip the search.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Talrovel.Common.WPF.Conversion;
using Talrovel.Ui.Wpf.Extensions;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Nutzungsarten;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class NutzungsartImageRepository
    {
        private readonly ICollection<NutzungsartViewModel> _nutzungsartenRepository;
        private IDictionary<string, Bitmap> NutzungsartImages { get; set; } = new Dictionary<string, Bitmap>();

        public NutzungsartImageRepository(ICollection<NutzungsartViewModel> nutzungsartenRepository)
        {
            _nutzungsartenRepository = nutzungsartenRepository;
        }

        public Bitmap TryGetNutzungsartImage(string nutzungsartId)
        {
            // A cache hit returns at once, even when the cached value is null, without searching
            // the collection again.
            if (!NutzungsartImages.TryGetValue(nutzungsartId, out var nutzungsartImage))
            {
                var ausgewählteNutzungsart =
                    _nutzungsartenRepository.FirstOrDefault(na => na.NutzungsartId == nutzungsartId);
                nutzungsartImage = ausgewählteNutzungsart is null ? null : GenerateNutzungsartImage(ausgewählteNutzungsart, _nutzungsartenRepository);
                // The result is stored even when it is null, so an unknown id is searched for only
                // once.
                NutzungsartImages[nutzungsartId] = nutzungsartImage;
            }
            
            return nutzungsartImage;
        }

        private static Bitmap GenerateNutzungsartImage(NutzungsartViewModel ausgewählteNutzungsart, ICollection<NutzungsartViewModel> nutzungsartenRepository)
        {
            var lazyChartImage = new LazyChartImage(() =>
            {
                // The chart view model receives the full collection, not just the selected usage
                // type.
                var nutzungsartenChartViewModel = new NutzungsartenChartViewModel(ausgewählteNutzungsart, nutzungsartenRepository);
                
                // The chart is rendered at a fixed 1000 by 400 size on a white background.
                var imageSource = new NutzungsartenChartControl
                {
                    Background = new SolidColorBrush(Colors.White),
                    DataContext = nutzungsartenChartViewModel
                }.CreateRenderedImage(1000, 400);
                    
                // The converted bitmap is disposed when the using block ends. new Bitmap makes a
                // separate copy first, so the returned image remains usable after that disposal.
                using (var bitmap = imageSource.ConvertBitmapSourceToBitmap())
                    return new Bitmap(bitmap);
            });

            // Returns the bitmap exposed by LazyChartImage, which is built from the factory passed
            // above.
            return lazyChartImage.Bitmap;
        }
    }
}
