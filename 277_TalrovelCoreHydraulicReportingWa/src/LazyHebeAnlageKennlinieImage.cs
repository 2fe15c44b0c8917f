/*
 * Supplies a lifting plant's pump characteristic chart as a report object whose bitmap is built
 * only when the report reads it. The constructor wraps a chart-building delegate in a
 * LazyChartImage, and each read of Object first counts one progress step on the report generator
 * and then returns that image's bitmap.
 */
using System.Drawing;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.Views.Kennlinien;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
    /// <summary>
    ///     Stellt ein LazyReportObject einer HebeAnlagenKennlinie für die Report-Modelle für Schmutz- und Regenwasser dar.
    /// </summary>
    internal class LazyHebeAnlageKennlinieImage : ILazyReportObject
    {
        private readonly WasteWaterReportGenerator _wasteWaterReportGenerator;
        private readonly LazyChartImage _lazyChartImage;

        public LazyHebeAnlageKennlinieImage(AbwasserHebeAnlageBase hebeAnlage,
                                            WasteWaterReportGenerator wasteWaterReportGenerator,
                                            IKennlinienDependencies kennlinienDependencies)
        {
            _wasteWaterReportGenerator = wasteWaterReportGenerator;
            // The delegate captures the plant and the dependencies; KennlinienBitmapFactory.Create
            // is not called here but only when LazyChartImage invokes the delegate.
            _lazyChartImage = new LazyChartImage(
                                                 () => KennlinienBitmapFactory.Create(
                                                                                      kennlinienDependencies,
                                                                                      hebeAnlage.PumpenAusgang));
        }

        #region Implementation of ILazyReportObject

        public object Object
        {
            // Every read counts a step, so reading Object twice advances the progress twice.
            get
            {
                // Report-Fortschritt zählen.
                _wasteWaterReportGenerator.IncrementProgress();

                return _lazyChartImage.Bitmap;
            }
        }

        #endregion
    }
}
