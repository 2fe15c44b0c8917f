/*
 * Prepares all data and pictures for the printed KTS calculation report. The constructor takes the
 * selected BerechnungsErgebnis and the document's BerechnungsOptionen from the document state
 * controller and builds the profile results. It renders each chart once: it pushes data into a
 * shared view model, binds that view model to a freshly created control and captures a 96 DPI
 * image. The report then reads those images and a set of pass-through values from the pump-curve
 * view model. When no result is selected, the constructor stops early and leaves every image,
 * BedarfsprofilResults and Optionen unset.
 */
namespace Talrovel.KTS.UI.ReportModels
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows;
    using System.Windows.Media.Imaging;

    using Talrovel.Core.ProjectAndApplicationData.ApplicationData;

    using Talrovel.Common.WPF.Extensions;
    using Talrovel.KTS.Services.Visualization.Baugruppe;
    using Talrovel.KTS.UI.Contracts;
    using Talrovel.KTS.UI.ReportModels.BedarfsprofileResults;
    using Talrovel.KTS.UI.ViewModels;
    using Talrovel.KTS.UI.Views.Controls;
    using Talrovel.KTS.UI.Views.Controls.Bedarfsprofile;
    using Talrovel.Printing.Contracts;
    using Talrovel.Ui.Wpf.Graphics;

    using Common.ProjectData.Model;

    using Talrovel.Common.Services.Contracts.Configuration;
    using Talrovel.Common.WPF.Conversion;
    using Talrovel.KTS.Services.Berechnung;
    using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;

    [ReportModelRegistration("KTS Report", "Druckt KTS-Berechnungsergebnisse", ".KTS", true)]
    public class KtsSummaryReport : ReportModel
    {
        /// <summary>
        /// Holds the pump-curve state left by GenerateKennlinienImage; the Betriebspunkt and
        /// Maximal properties read it live.
        /// </summary>
        private readonly KennlinienChartViewModel _kennlinienChartViewModel;

        private readonly SummenlinienViewModel _summenlinienViewModel;

        private readonly KtsImageGenerator _ktsImageGenerator;

        private readonly ThermotankVisualizationViewModel _thermotankVisualizationViewModel;

        private readonly IConfigurationDataRepository _configurationDataRepository;

        /// <summary>
        /// Taken from the document data and used when composing the Baugruppen image, while
        /// GenerateZirkulationsprofilImage reads the result's own BerechnungsOptionen instead.
        /// </summary>
        private readonly BerechnungsOptionen _berechnungsOptionen;

        private System.Drawing.Image _ktsLogo;

        private System.Drawing.Image _stroemungskreiseImage;

        private KennlinienChartControl _kennlinienChartControl;

        private SummenlinienChartControl _summenlinienChartControl;

        private GraphischerBedarfsprofilViewerControl _zirkulationsprofilChartControl;

        /// <summary>
        /// Reloads SeitenLayoutOptionen from configuration; this class's constructor does not call
        /// it, so the property stays null until Refresh runs.
        /// </summary>
        public override void Refresh()
        {
            SeitenLayoutOptionen = _configurationDataRepository.GetObject<SeitenLayoutOptionen>(null);
        }

        public SeitenLayoutOptionen SeitenLayoutOptionen { get; protected set; }

        public KtsSummaryReport(IKtsDocumentStateController ktsDocumentStateController, KtsImageGenerator ktsImageGenerator, ThermotankVisualizationViewModel thermotankVisualizationViewModel, KennlinienChartViewModel kennlinienChartViewModel, GraphischerBedarfsprofilEditorViewModel graphischerBedarfsprofilEditorViewModel, SummenlinienViewModel summenlinienViewModel, IApplicationFolders applicationFolders, IConfigurationDataRepository configurationDataRepository)
        {
            _ktsImageGenerator = ktsImageGenerator;
            _thermotankVisualizationViewModel = thermotankVisualizationViewModel;
            _kennlinienChartViewModel = kennlinienChartViewModel;
            _summenlinienViewModel = summenlinienViewModel;
            _configurationDataRepository = configurationDataRepository;
            BerechnungsErgebnis = ktsDocumentStateController.SelectedBerechnungsErgebnis;
            _berechnungsOptionen = ktsDocumentStateController.KtsDocumentData.BerechnungsOptionen;

            if (BerechnungsErgebnis == null)
            {
                return;
            }

            BedarfsprofilResults = new BedarfsprofilResults(BerechnungsErgebnis, graphischerBedarfsprofilEditorViewModel, applicationFolders);

            // The first four steps all read BerechnungsErgebnis.KtsBaugruppe, so it must be set
            // whenever a result is selected.
            GenerateSummenlinienImage();
            GenerateThermoTankImage();
            GenerateBaugruppenImage();
            // Must run before the Betriebspunkt and Maximal properties are read, since they report
            // whatever this call leaves in the pump-curve view model.
            GenerateKennlinienImage();
            GenerateZirkulationsprofilImage();
            SetKtsLogo();
            SetStroemungskreiseImage();

            Optionen = new ReportOptionen();
        }

        private void SetStroemungskreiseImage()
        {
            // Stores the result's PreviewImage reference as is, without rendering anything.
            _stroemungskreiseImage = BerechnungsErgebnis.PreviewImage;
        }

        private void SetKtsLogo()
        {
            // Converts the embedded PNG resource, a WPF BitmapSource, to a GDI+ image by encoding
            // it to PNG in memory and decoding it with Bitmap.
            var sourceImage = ImageHelper.CreateBitmapImageFromResource(this, @"Images\KTS_64.png");
            using (var stream = new MemoryStream())
            {
                var encoder = new PngBitmapEncoder();

                encoder.Frames.Add(BitmapFrame.Create(sourceImage));
                encoder.Save(stream);

                // Jetzt können wir das bitmap-Objekt verwenden
                using (var bitmap = new Bitmap(stream))
                {
                    // A Bitmap read from a stream needs that stream for its lifetime, so a copy is
                    // taken before the stream and the temporary bitmap are disposed.
                    var diagramImage = new Bitmap(bitmap);
                    _ktsLogo = diagramImage;
                }
            }
        }

        private void GenerateBaugruppenImage()
        {
            // A throwaway 1×1 bitmap only serves to read the resolution a Graphics reports, turned
            // into a factor against 96 DPI.
            var test = new Bitmap(1, 1, PixelFormat.Format24bppRgb);

            double dpiX;
            double dpiY;
            using (var graphics = Graphics.FromImage(test))
            {
                dpiX = graphics.DpiX / 96d;
                dpiY = graphics.DpiY / 96d;
            }

            test.Dispose();

            var thermoBoxImage = _ktsImageGenerator.GenerateTrinkwassererwärmerImage(BerechnungsErgebnis.KtsBaugruppe.ThermoBox, _berechnungsOptionen);
            var heizkreisImage = _ktsImageGenerator.GenerateHeizkreisImage(_berechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil);
            var tankImage = _ktsImageGenerator.GenerateEnergiespeicherImage(BerechnungsErgebnis.KtsBaugruppe.ThermoTank, _berechnungsOptionen);
            var erzeugerImage = _ktsImageGenerator.GenerateWärmeerzeugerImage();

            // Canvas and offsets scale with that factor; at 120 DPI it is 1.25, giving 1637×625
            // pixels and x offsets 568, 856 and 1425.
            var desiredimageWidth = (int)(1310d * dpiX);
            var desiredimageHeight = (int)(500d * dpiY);

            var generatedImage = new Bitmap(desiredimageWidth, desiredimageHeight, PixelFormat.Format24bppRgb);
            generatedImage.MakeTransparent();

            // The four parts are drawn left to right along the top edge at fixed offsets, so a
            // part wider than the gap to the next offset overlaps it.
            using (var g = Graphics.FromImage(generatedImage))
            {
                g.DrawImage(thermoBoxImage, 0, 0);
                g.DrawImage(heizkreisImage, (int)(455d * dpiX), 0);
                g.DrawImage(tankImage, (int)(685d * dpiX), 0);
                g.DrawImage(erzeugerImage, (int)(1140d * dpiX), 0);
            }

            BaugruppenImage = generatedImage;
        }

        private void GenerateThermoTankImage()
        {
            // The view model builds the tank picture from the tank passed in, and its ThermoTank
            // property is taken as the image.
            _thermotankVisualizationViewModel.SetThermoTank(BerechnungsErgebnis.KtsBaugruppe.ThermoTank);
            ThermoTankImage = _thermotankVisualizationViewModel.ThermoTank;
        }

        private void GenerateKennlinienImage()
        {
            _kennlinienChartControl = new KennlinienChartControl();

            // Loads the curves and operating points into the shared view model before it is bound
            // to the new control.
            _kennlinienChartViewModel.ShowPumpenKennLinie(
                BerechnungsErgebnis.KtsBaugruppe.ThermoBox,
                BerechnungsErgebnis.PrimärkreisRohrnetzKennlinie,
                BerechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt,
                BerechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung,
                BerechnungsErgebnis.GeraeteKennlinie);

            _kennlinienChartControl.DataContext = _kennlinienChartViewModel;

            // Copied into a new Bitmap so KennlinienImage survives disposal of the converted
            // render.
            using (var kennlinienBitmap = _kennlinienChartControl.CreateRenderedImage(1000, 400, 96d, 96d).ConvertBitmapSourceToBitmap())
            {
                KennlinienImage = new Bitmap(kennlinienBitmap);
            }
        }

        private void GenerateZirkulationsprofilImage()
        {
            var zirkulationsProfil = BerechnungsErgebnis.BerechnungsOptionen.ZirkulationsProfil;

            // Drawn as bars and without a DataContext, unlike the profile results, at 800×400
            // instead of 1000×400.
            _zirkulationsprofilChartControl = new GraphischerBedarfsprofilViewerControl
            { Bedarfsprofil = zirkulationsProfil, AsBalken = true };

            using (var zirkulationsprofilBitmap = _zirkulationsprofilChartControl.CreateRenderedImage(800, 400, 96d, 96d).ConvertBitmapSourceToBitmap())
            {
                ZirkulationsprofilImage = new Bitmap(zirkulationsprofilBitmap);
            }
        }

        private void GenerateSummenlinienImage()
        {
            // Interaction behaviours and the grid splitter are switched off for this off-screen
            // render.
            _summenlinienChartControl = new SummenlinienChartControl
            {
                EnableBehaviours = false,
                ShowGridSplitter = false
            };

            _summenlinienViewModel.ShowSummenLinie(BerechnungsErgebnis.Summenlinie, BerechnungsErgebnis.KtsBaugruppe.ThermoBox, BerechnungsErgebnis);
            _summenlinienChartControl.DataContext = _summenlinienViewModel;
            // These display flags are set after ShowSummenLinie and before rendering, so the
            // square 1000×1000 capture hides the additional line series and shows no bar chart.
            _summenlinienViewModel.AdditionalLineSeries = Visibility.Collapsed;
            _summenlinienViewModel.ZeigeBalkenDiagramm = false;
            using (var summenlinieBitmap = _summenlinienChartControl.CreateRenderedImage(1000, 1000, 96d, 96d).ConvertBitmapSourceToBitmap())
            {
                SummenlinieImage = new Bitmap(summenlinieBitmap);
            }
        }

        /// <summary>
        /// DeckblattReportModel, Bedarfsprofile, Variables and ProjectDeckblatt are not filled by
        /// this class and stay null unless set from outside.
        /// </summary>
        public ReportModel DeckblattReportModel { get; set; }

        public BerechnungsErgebnis BerechnungsErgebnis { get; set; }

        /// <summary>
        /// These pass-throughs read the pump-curve view model on every access, so they change if
        /// that view model is later loaded with another result.
        /// </summary>
        public double BetriebspunktGeraetDruckverlustInHPa => _kennlinienChartViewModel.BetriebspunktGeraetDruckverlustInHPa;

        public double BetriebspunktGeraetVolumenstromInLtrProH => _kennlinienChartViewModel.BetriebspunktGeraetVolumenstromInLtrProH;

        public double BetriebspunktDruckdifferenz => _kennlinienChartViewModel.DruckverlustRohrnetzInHPa;

        public double MaximalVolumenstromInLtrProH
            => _kennlinienChartViewModel.MaximalBetriebsPunkt.Volumenstrom.InLtrProH;

        public double MaximalGeraetDruckverlustInHPa
            => _kennlinienChartViewModel.MaximalGeraetDruckverlust.InHPa;

        public double MaximalRohrnetzDruckVerlustInHPa => _kennlinienChartViewModel.MaximalRohrnetzDruckVerlust.InHPa;

        public double MaximalGesamtDruckverlustInHPa
            => _kennlinienChartViewModel.MaximalBetriebsPunkt.DruckVerlust.InHPa;

        public System.Drawing.Image KtsLogo => _ktsLogo;

        public System.Drawing.Image SummenlinieImage { get; private set; }

        public System.Drawing.Image StroemungskreiseImage => _stroemungskreiseImage;

        public List<BedarfsprofilImage> Bedarfsprofile { get; set; }

        public BedarfsprofilResults BedarfsprofilResults { get; set; }

        public IEnumerable<PrintVariable> Variables { get; set; }

        public System.Drawing.Image ThermoTankImage { get; private set; }

        public System.Drawing.Image BaugruppenImage { get; set; }

        public System.Drawing.Image KennlinienImage { get; private set; }

        public System.Drawing.Image ZirkulationsprofilImage { get; private set; }

        public ProjektDeckblatt ProjectDeckblatt { get; set; }
    }

    /// <summary>
    /// Name, description and picture of one profile for the Bedarfsprofile list, which this class
    /// never fills.
    /// </summary>
    public class BedarfsprofilImage
    {
        public System.Drawing.Image Image { get; set; }

        public string Name { get; set; }

        public string Beschreibung { get; set; }
    }
}
