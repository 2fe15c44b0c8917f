/*
 * Builds the report view of one circulation loop by extending the loop's view model with
 * report-only outputs. These outputs are a highlighted schematic of the loop, pressure and
 * temperature profile charts, the pressure-level number, and the summed pressure loss of apparatus
 * and regulating devices. Each image is produced only when the matching "Zirkulation" option is
 * checked. Otherwise the image is null. The schematic and the pressure-loss sum are cached in
 * fields after their first computation. The two charts are handed to LazyChartImage as generator
 * delegates. Each chart renders a WPF control to a bitmap and copies it into a fresh GDI+ Bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.WPF.Conversion;
using Talrovel.Ui.Wpf.Extensions;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.Common.Extensions;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class ZirkulationskreisReportModel : ZirkulationsKreisViewModel
    {
        #region Felder

        private readonly ITrinkwasserReportOptionenProvider _optionenProvider;
        private readonly ITrinkwasserReportProgressIncrementer _progressIncrementer;
        private readonly INormVolumenstromRepository _normVolumenstromRepository;
        private readonly Model.IAuslegungsErgebnis _auslegungsErgebnis;
        private readonly IMaterialRepository _materialRepository;
        private readonly ICadImageHighlightService _cadImageHighlightService;
        private readonly TrinkwasserOptionen _trinkwasserOptionen;

        /// <summary>
        /// Stays null until the schematic option is checked and a highlight service is present.
        /// After that, it caches the first generated image.
        /// </summary>
        private Bitmap _zirkulationskreisImage;
        private readonly LazyChartImage _lazyDruckverlaufChartImage;
        private readonly LazyChartImage _lazyTemperaturverlaufChartImage;
        /// <summary>
        /// Null means the sum has not been computed yet. The first read of
        /// DruckVerlustApparateUndReguliereinrichtungen fills it.
        /// </summary>
        private DruckVerlust? _druckVerlustApparateUndReguliereinrichtungen;

        #endregion


        public ZirkulationskreisReportModel(ITrinkwasserZirkulationsKreis zirkulationsKreis, ITrinkwasserZirkulationsAnlage zirkulationsAnlage, IEnumerable<Ringleitung> ringleitungen, TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory, TrinkwasserOptionen trinkwasserOptionen, ITrinkwasserReportOptionenProvider optionenProvider, ITrinkwasserReportProgressIncrementer progressIncrementer, INormVolumenstromRepository normVolumenstromRepository, Model.IAuslegungsErgebnis auslegungsErgebnis, IMaterialRepository materialRepository, IRaumRepository raumRepository, ICadImageHighlightService cadImageHighlightService = null)
            : base(zirkulationsKreis, zirkulationsAnlage, ringleitungen, teilstreckenBauteilViewModelFactory, raumRepository, materialRepository)
        {
            _trinkwasserOptionen = trinkwasserOptionen;
            _optionenProvider = optionenProvider;
            _progressIncrementer = progressIncrementer;
            _normVolumenstromRepository = normVolumenstromRepository;
            _auslegungsErgebnis = auslegungsErgebnis;
            _materialRepository = materialRepository;
            _cadImageHighlightService = cadImageHighlightService;
            // The section view models start as an empty array rather than null.
            TeilstreckenViewModels = Array.Empty<TrinkwasserTeilstreckeErgebnisViewModel>();
            // The generator methods are passed as delegates, and the constructor does not call
            // them.
            _lazyDruckverlaufChartImage = new LazyChartImage(GenerateDruckverlaufsDiagrammImage);
            _lazyTemperaturverlaufChartImage = new LazyChartImage(GenerateTemperaturverlaufDiagrammImage);
        }


        public Bitmap ZirkulationskreisImage
        {
            get
            {
                // The highlight service is an optional constructor argument, so without it the
                // loop has no schematic.
                if (_cadImageHighlightService == null)
                {
                    return null;
                }


                // This runs on every read, including reads that return the cached image, so report
                // progress is moved to the loop's return flow path each time.
                _progressIncrementer.SetzeProgressAufFließweg(ZirkulationsKreis.RücklaufFließweg);

                // An unchecked option leaves the field null, so the option is checked again on
                // each later read.
                if (_zirkulationskreisImage == null && _optionenProvider.Optionen.IsVariableChecked("Zirkulation", "Schemaübersicht"))
                {
                    var color = System.Windows.Media.Colors.DarkMagenta;
                    _zirkulationskreisImage = _cadImageHighlightService.GetFließwegImage(ZirkulationsKreis.Teilstrecken, color);
                }

                return _zirkulationskreisImage;
            }
        }

        public string Druckstufe => ZirkulationsKreis.RücklaufFließweg.Druckstufe.Nummer.ToString();

        public Bitmap DruckverlaufsDiagrammImage => _lazyDruckverlaufChartImage.Bitmap;

        public Bitmap TemperaturverlaufDiagrammImage => _lazyTemperaturverlaufChartImage.Bitmap;

        /// <summary>
        /// The sum is computed once and then served from the nullable field. A component without a
        /// pressure loss counts as zero. For example, losses of 120 Pa, null and 80 Pa give 200 Pa.
        /// </summary>
        public DruckVerlust DruckVerlustApparateUndReguliereinrichtungen => _druckVerlustApparateUndReguliereinrichtungen ?? (_druckVerlustApparateUndReguliereinrichtungen = TeilstreckenBauteilErgebnisZeilen.Sum(t => t.Druckverlust ?? DruckVerlust.Zero)).Value;


        private Bitmap GenerateDruckverlaufsDiagrammImage()
        {
            // Unchecked means no control is built and the chart is null.
            if (!_optionenProvider.Optionen.IsVariableChecked("Zirkulation", "Druckverlauf"))
            {
                return null;
            }

            // The control is rendered at 780 by 390 pixels at 96 dpi, converted to a GDI+ Bitmap,
            // and then copied so that the intermediate image can be disposed.
            return CopyAndDispose(new DruckVerlaufContainerControl
            {
                Background = new SolidColorBrush(Colors.White),
                RaumRepository = RaumRepository,
                NormVolumenstromRepository = _normVolumenstromRepository,
                TrinkwasserOptionenFactory = () => _trinkwasserOptionen,
                MaterialRepository = _materialRepository,
                AuslegungsErgebnis = _auslegungsErgebnis,
                SelectedFließweg = ZirkulationsKreis
            }.CreateRenderedImage(780, 390, 96, 96).ConvertBitmapSourceToBitmap());
        }

        private Bitmap GenerateTemperaturverlaufDiagrammImage()
        {
            // Unchecked means no control is built and the chart is null.
            if (!_optionenProvider.Optionen.IsVariableChecked("Zirkulation", "Temperaturverlauf"))
            {
                return null;
            }

            // This uses the same size and resolution as the pressure chart but gets no room
            // repository or design result.
            return CopyAndDispose(new TemperaturVerlaufContainerControl
            {
                Background = new SolidColorBrush(Colors.White),
                NormVolumenstromRepository = _normVolumenstromRepository,
                MaterialRepository = _materialRepository,
                TrinkwasserOptionenFactory = () => _trinkwasserOptionen,
                SelectedFließweg = ZirkulationsKreis
            }.CreateRenderedImage(780, 390, 96, 96).ConvertBitmapSourceToBitmap());
        }

        /// <summary>
        /// new Bitmap(Image) draws the source into an independent bitmap, so the returned copy
        /// stays usable after the source is disposed at the end of the using block.
        /// </summary>
        private static Bitmap CopyAndDispose(Image source)
        {
            using (source)
            {
                return new Bitmap(source);
            }
        }
    }
}
