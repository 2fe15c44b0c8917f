/*
 * Renders characteristic curve charts to System.Drawing bitmaps without showing them on screen.
 * Each public Create overload builds a KennlinienBasisControl with ForReport set, renders it at
 * the requested size and converts the result. The helpers fill the control's KennlinienParameter
 * directly or, failing that, its KennlinienViewModel. The control's dependency properties are
 * never set here, so its deferred refresh plays no part and the content comes only from what these
 * helpers assign. The header and product image flags are applied either by rebuilding the
 * parameter without texts and images or by setting visibility flags on the view model.
 */
using System.Drawing;
using Talrovel.Common.WPF.Conversion;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.TechnicalData;
using Talrovel.Ui.Wpf.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Kennlinien
{
    public static class KennlinienBitmapFactory
    {
        /// <summary>
        /// Builds the chart for a component in its network context. The teilstrecke, betriebsFall
        /// and fließweg arguments may be null and are passed through to the factories unchanged.
        /// The default size is 700 by 350.
        /// </summary>
        public static Bitmap Create(
            IKennlinienDependencies dependencies,
            IRohrnetzBauteil bauteil, 
            Teilstrecke teilstrecke = null,
            BetriebsFall? betriebsFall = null,
            int width = 700, int height = 350,
            bool showChartHeader = true,
            bool showProductImage = true,
            IFließweg fließweg = null,
            UngünstigsterFließwegGetter ungünstigsterFließwegGetter=null,
            PwcStrömungsteilerAnalyseResultGetter pwcStrömungsteilerAnalyseResultGetter = null,
            bool showDashboardButton = true)
        {
            var kennlinienViewModel = CreateKennlinienViewControl(
                dependencies, 
                bauteil,
                teilstrecke,
                betriebsFall,
                fließweg,
                ungünstigsterFließwegGetter,
                pwcStrömungsteilerAnalyseResultGetter, showChartHeader, showProductImage, showDashboardButton);

            // The converted bitmap is disposed at the end of the using block, so it is copied into
            // a new Bitmap and only that copy is returned. The caller owns the copy and is
            // responsible for disposing it.
            using (var converted = Talrovel.Common.WPF.Conversion.Conversion.ConvertBitmapSourceToBitmap(kennlinienViewModel.CreateRenderedImage(width, height)))
            {
                return new Bitmap(converted);
            }

        }
        /// <summary>
        /// Overload for a bare product without network context. Here the operating case defaults to
        /// Auslegung rather than null.
        /// </summary>
        public static Bitmap Create(
            IKennlinienDependencies dependencies,
            IProdukt produkt,
            BetriebsFall betriebsFall = BetriebsFall.Auslegung,
            int width = 700, int height = 350,
            bool showChartHeader = true,
            bool showProductImage = true)
        {
            var kennlinienViewModel = CreateKennlinienViewControl(dependencies, produkt, betriebsFall,showChartHeader, showProductImage);

            using (var converted = kennlinienViewModel.CreateRenderedImage(width, height).ConvertBitmapSourceToBitmap())
            {
                return new Bitmap(converted);
            }

        }
        /// <summary>
        /// Renders a prepared parameter as it is, so no header or image flags apply.
        /// </summary>
        public static Bitmap Create(KennlinienParameter kennlinienParameter, int width = 700, int height = 350)
        {
            var kennlinienViewModel = CreateKennlinienViewControl(kennlinienParameter);

            using (var converted = kennlinienViewModel.CreateRenderedImage(width, height).ConvertBitmapSourceToBitmap())
            {
                return new Bitmap(converted);
            }
        }

        private static KennlinienBasisControl CreateKennlinienViewControl(
            IKennlinienDependencies dependencies, 
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke = null,
            BetriebsFall? betriebsFall = null,
            IFließweg fließweg = null,
            UngünstigsterFließwegGetter ungünstigsterFließwegGetter = null,
            PwcStrömungsteilerAnalyseResultGetter pwcStrömungsteilerAnalyseResultGetter = null, bool showChartHeader = true, bool showProductImage = true, bool showDashboardButton = true)
        {
            // ForReport is set before the factory call because view.ForReport is what gets passed
            // on.
            var view = new KennlinienBasisControl { ForReport = true};
            // This factory takes betriebsFall before teilstrecke, the reverse of this method's own
            // parameter order.
            var curveParameters = KennlinienParameterFactory.CreateKennlinienParameter(dependencies, bauteil, betriebsFall, teilstrecke, fließweg,  view.ForReport );
            if (curveParameters != null)
            {
                // The parameter is rebuilt rather than changed: the curve data is kept, and texts
                // or images are replaced by null when their flag is false. Example: with
                // showChartHeader false and showProductImage true, the product image and logo stay
                // but KurzText1 and KurzText2 become null.
                curveParameters = new KennlinienParameter(curveParameters.CurveParameters, showChartHeader? curveParameters.KurzText1 : null, showChartHeader ? curveParameters.KurzText2:null, showProductImage ?curveParameters.ProductImage:null, showProductImage? curveParameters.ManufacturerLogo:null);
            }
            view.KennlinienParameter = curveParameters;
            // The view model serves only as a fallback when no parameter could be built, which
            // matches the control's rule that only one of the two is set.
            if (view.KennlinienParameter == null)
            {
                var kennlinienViewModel = KennlinienViewModelFactory.Create(dependencies,  bauteil, betriebsFall, teilstrecke, fließweg, ungünstigsterFließwegGetter, pwcStrömungsteilerAnalyseResultGetter, showDashboardButton);
                if (kennlinienViewModel != null)
                {
                    // A null view model stays null, which leaves the control's HintLabelVisibility
                    // at Visible.
                    kennlinienViewModel.IsChartHeaderVisible = showChartHeader;
                    kennlinienViewModel.IsProduktbildVisible = showProductImage;
                }
                view.KennlinienViewModel = kennlinienViewModel;
            }
            return view;
        }
        private static KennlinienBasisControl CreateKennlinienViewControl(
            IKennlinienDependencies dependencies, 
            IProdukt produkt,
            BetriebsFall betriebsFall = BetriebsFall.Auslegung,
            bool showChartHeader = true, bool showProductImage = true)
        {
            var view = new KennlinienBasisControl { ForReport = true };
            // Follows the same pattern for a product. In this factory call ForReport comes before
            // betriebsFall.
            var curveParameters = KennlinienParameterFactory.Create(dependencies, produkt, view.ForReport, betriebsFall);
            if (curveParameters != null)
            {
                curveParameters = new KennlinienParameter(curveParameters.CurveParameters, showChartHeader ? curveParameters.KurzText1 : null, showChartHeader ? curveParameters.KurzText2 : null, showProductImage ? curveParameters.ProductImage : null, showProductImage ? curveParameters.ManufacturerLogo : null);
            }
            view.KennlinienParameter = curveParameters;
            if (view.KennlinienParameter == null)
            {
                // This view model overload receives no flow path getters and no dashboard flag.
                var kennlinienViewModel = KennlinienViewModelFactory.Create(dependencies, produkt, betriebsFall);
                if (kennlinienViewModel != null)
                {
                    kennlinienViewModel.IsChartHeaderVisible = showChartHeader;
                    kennlinienViewModel.IsProduktbildVisible = showProductImage;
                }
                view.KennlinienViewModel = kennlinienViewModel;
            }
            return view;
        }
        private static KennlinienBasisControl CreateKennlinienViewControl(KennlinienParameter kennlinienParameter)
        {
            // The object initializer sets ForReport before KennlinienParameter, although the
            // KennlinienParameter setter does not read ForReport.
            return new KennlinienBasisControl{ForReport = true, KennlinienParameter = kennlinienParameter};

        }
    }
}
