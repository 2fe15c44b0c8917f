/*
 * Builds the complete data model for a KTS calculation report from a single selected calculation
 * result and the project cover sheet. CreateReportDataModel gathers tables from several smaller
 * report generators and fills a flat field list with chart bitmaps and cover-sheet data. The
 * private image getters are handed out as delegates, so other generators can ask for bitmaps while
 * their tables are built. Each chart getter first checks _bitmapsErzeugen. It then uses an
 * injected OxyPlot model factory if one was given, and otherwise falls back to the built-in
 * KtsChartFactory bitmap method. Charts are rendered at 2000×1000, except the pump curve at
 * 1600×1000.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.ProjectData.Model;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Extensions;
using Talrovel.KTS.Reporting.ReportModels;
using Talrovel.KTS.Reporting.ReportOptions;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.KTS.ViewModels;
using Talrovel.Kts.OxyPlot;
using Talrovel.Printing.Contracts.UniversalReportModel;
using IronSoftware.Drawing;
using OxyPlot;
using Field = Talrovel.Printing.Contracts.UniversalReportModel.Field;

namespace Talrovel.KTS.Reporting.ReportGenerators;

public class KtsReportGenerator
{
    private readonly BerechnungsErgebnis _selectedBerechnungsErgebnis;
    private readonly KtsImageGenerator _ktsImageGenerator;
    private readonly ProjektDeckblatt _projectDeckblatt;
    private readonly TryGetRalmeriaArticleUrl _tryGetRalmeriaArticleUrl;
    /// <summary>
    /// Maps the pump's DatanormLink, which _productFactory resolves from the ThermoBox, to a
    /// bitmap. The result is passed on as the pump argument to the pump-curve chart.
    /// </summary>
    private readonly Func<DatanormLink, AnyBitmap> _tryGetImage;
    private readonly IProductFactory _productFactory;
    /// <summary>
    /// The four plot-model factories are optional. When one is null, its image getter calls the
    /// matching KtsChartFactory bitmap method instead of rendering a custom PlotModel.
    /// </summary>
    private readonly Func<Bedarfsprofil, CultureInfo, PlotModel> _createBedarfsProfilPlotModel;
    private readonly Func<Talrovel.KTS.Services.Bedarfsermittlung.ZirkulationsProfil, CultureInfo, PlotModel> _createZirkulationsProfilPlotModel;
    private readonly Func<BerechnungsErgebnis, AnyBitmap, PlotModel> _createPumpenKennliniePlotModel;
    private readonly Func<BerechnungsErgebnis, PlotModel> _createSummenliniePlotModel;
    /// <summary>
    /// When false, every image getter and ErzeugePumpenKennlinie return null, so the report carries
    /// no bitmaps. This covers the Prinzipskizze image and the ThermoTank image too, because the
    /// flag or the getter is passed down to them.
    /// </summary>
    private readonly bool _bitmapsErzeugen;
    /// <summary>
    /// May be null when the caller omits it. It is forwarded unchanged to the chart factory and to
    /// the profile and ThermoTank generators.
    /// </summary>
    private readonly CultureInfo _cultureInfo;

    public KtsReportGenerator(
        BerechnungsErgebnis selectedBerechnungsErgebnis,
        ProjektDeckblatt projectDeckblatt,
        TryGetRalmeriaArticleUrl tryGetRalmeriaArticleUrl,
        Func<DatanormLink, AnyBitmap> tryGetImage,
        IProductFactory productFactory,
        Func<Bedarfsprofil, CultureInfo, PlotModel> createBedarfsProfilPlotModel = null,
        Func<Talrovel.KTS.Services.Bedarfsermittlung.ZirkulationsProfil, CultureInfo, PlotModel> createZirkulationsProfilPlotModel = null,
        Func<BerechnungsErgebnis, AnyBitmap, PlotModel> createPumpenKennliniePlotModel = null,
        Func<BerechnungsErgebnis, PlotModel> createSummenliniePlotModel = null,
        bool bitmapsErzeugen = true,
        CultureInfo cultureInfo = null)
    {
        _selectedBerechnungsErgebnis = selectedBerechnungsErgebnis;
        // Created here rather than injected. It is shared only with
        // ProjektÜbersichtReportGenerator for the assembly image.
        _ktsImageGenerator = new KtsImageGenerator(new ImageRepository());
        _projectDeckblatt = projectDeckblatt;
        _tryGetRalmeriaArticleUrl = tryGetRalmeriaArticleUrl;
        _tryGetImage = tryGetImage;
        _productFactory = productFactory;
        _createBedarfsProfilPlotModel = createBedarfsProfilPlotModel;
        _createZirkulationsProfilPlotModel = createZirkulationsProfilPlotModel;
        _createPumpenKennliniePlotModel = createPumpenKennliniePlotModel;
        _createSummenliniePlotModel = createSummenliniePlotModel;
        _bitmapsErzeugen = bitmapsErzeugen;
        _cultureInfo = cultureInfo;
    }
    
    /// <summary>
    /// Builds the tables first, then the images, then the fields. The result is wrapped in a
    /// KtsReportDataModel named "KtsReport" with the default options. Reads
    /// _projectDeckblatt.Bauherr, .Liegenschaft and .Planer without null checks, so all three must
    /// be set.
    /// </summary>
    public KtsReportDataModel CreateReportDataModel()
    {
        var berechnungsErgebnis = _selectedBerechnungsErgebnis;
        var berechnungsOptionen = _selectedBerechnungsErgebnis.BerechnungsOptionen;

        // The getters are passed as method groups. Bitmaps for profile tables are therefore only
        // produced when that generator invokes them, and they still honour _bitmapsErzeugen.
        var bedarfsUndZirkulationsprofileReportGenerator = new BedarfsUndZirkulationsprofileReportGenerator(this.BedarfsprofilImageGetter, this.ZirkulationsprofilImageGetter, _cultureInfo);
                
        var pumpenauslegungReportGenerator = new PumpenauslegungReportGenerator(berechnungsErgebnis);
        
        var bedarfsprofile = berechnungsOptionen.VerbrauchsProfile;
        
        var berechungsVorgabenReportGenerator = new BerechnugsVorgabenReportGenerator(berechnungsOptionen);

        // Each profile table receives only the profiles whose runtime type matches through OfType.
        // A profile of any other type ends up in none of the four tables. An empty sequence is
        // still passed to the generator.
        var tables = new List<Table>
        {
            bedarfsUndZirkulationsprofileReportGenerator.GenerateBedarfsprofileAusZusätzlichenEntnahmenTable(bedarfsprofile.OfType<BedarfsprofilZusätzlicheEntnahmen>()),
            bedarfsUndZirkulationsprofileReportGenerator.GenerateBedarfsprofileNachDin4708Table(bedarfsprofile.OfType<Talrovel.KTS.Services.Bedarfsermittlung.Din4708.BedarfsprofilNachDin4708Adapter>()),
            bedarfsUndZirkulationsprofileReportGenerator.GenerateSonderprofileTable(bedarfsprofile.OfType<SonderBedarfsprofil>()),
            bedarfsUndZirkulationsprofileReportGenerator.GenerateBedarfsprofileNachReferenzobjektTable(bedarfsprofile.OfType<ReferenzBedarfsprofil>()),
            bedarfsUndZirkulationsprofileReportGenerator.GenerateZirkulationsProfileTable(berechnungsOptionen.ZirkulationsProfil),
            berechungsVorgabenReportGenerator.GenerateBerechnungsvorgabenTable(),            
            pumpenauslegungReportGenerator.GeneratePumpenauslegungTable(),
            
            ProjektÜbersichtReportGenerator.GenerateProjektÜbersichtTable(_ktsImageGenerator, berechnungsErgebnis, _tryGetRalmeriaArticleUrl, _bitmapsErzeugen),
            ThermoTankReportGenerator.GenerateThermoTankTable(berechnungsErgebnis.KtsBaugruppe.ThermoTank, this.ThermoTankImageGetter, _cultureInfo),
            
            SummenlinieReportGenerator.GenerateSummenlinieTable(berechnungsErgebnis),
        };
        
        var pumpenKennlinie = this.ErzeugePumpenKennlinie(berechnungsErgebnis);
        // Both cumulative-line and consumption images depend on Summenlinie being present. When it
        // is null, both fields get null even if _bitmapsErzeugen is true.
        var bitmap = berechnungsErgebnis.Summenlinie != null
            ? GenerateSummenlinienImage(berechnungsErgebnis)
            : null;
        var verbrauchsBitmap = berechnungsErgebnis.Summenlinie != null
            ? GenerateWärmeverbrauchImage(berechnungsErgebnis)
            : null;

        var fields = new[]
        {
            new Field("DocumentName", typeof(string), "something"),
            new Field("IsCalculationResultValid", typeof(bool), true),
            new Field("Standort", typeof(string), "something"),
            new Field("KennlinienImage", typeof(AnyBitmap), pumpenKennlinie),
            new Field("SummenlinienImage", typeof(AnyBitmap), bitmap),
            new Field("WärmeverbrauchImage", typeof(AnyBitmap), verbrauchsBitmap),
            new Field("StrömungsKreiseImage", typeof(AnyBitmap), GetStrömungskreiseImage()),
            new Field("ProjektBezeichnung", typeof(string), _projectDeckblatt.ProjektBezeichnung),
            new Field("ProjektBeschreibung", typeof(string), _projectDeckblatt.ProjektBeschreibung2 + " " + _projectDeckblatt.ProjektBeschreibung3),
            new Field("Datum", typeof(DateTime), _projectDeckblatt.Datum),
            new Field("BauherrBezeichnung", typeof(string), _projectDeckblatt.Bauherr.UnternehmenZeile1 + " " + _projectDeckblatt.Bauherr.UnternehmenZeile2),
            new Field("BauherrStraße", typeof(string), _projectDeckblatt.Bauherr.Straße),
            new Field("BauherrOrt", typeof(string), _projectDeckblatt.Bauherr.Ort),
            new Field("BauherrPlz", typeof(string), _projectDeckblatt.Bauherr.Postleitzahl),
            new Field("BauherrLand", typeof(string), _projectDeckblatt.Bauherr.Land),
            new Field("LiegenschaftStraße", typeof(string), _projectDeckblatt.Liegenschaft.Straße),
            new Field("LiegenschaftOrt", typeof(string), _projectDeckblatt.Liegenschaft.Ort),
            new Field("LiegenschaftPlz", typeof(string), _projectDeckblatt.Liegenschaft.Postleitzahl),
            new Field("LiegenschaftLand", typeof(string), _projectDeckblatt.Liegenschaft.Land),
            new Field("LiegenschaftBezeichnung", typeof(string), _projectDeckblatt.LiegenschaftsName),
            new Field("ProjektBezeichnung", typeof(string), _projectDeckblatt.ProjektBezeichnung),
            new Field("ProjektNummer", typeof(string), _projectDeckblatt.ProjektNummer),
            new Field("ProjektOrt", typeof(string), _projectDeckblatt.Liegenschaft.Ort),
            new Field("ProjektPlz", typeof(string), _projectDeckblatt.Liegenschaft.Postleitzahl),
            new Field("ProjektLand", typeof(string), _projectDeckblatt.Liegenschaft.Land),
            new Field("PlanerBezeichnung", typeof(string), _projectDeckblatt.Planer.UnternehmenZeile1 + " " + _projectDeckblatt.Planer.UnternehmenZeile2),
            new Field("PlanerStraße", typeof(string), _projectDeckblatt.Planer.Straße),
            new Field("PlanerOrt", typeof(string), _projectDeckblatt.Planer.Ort),
            new Field("PlanerPlz", typeof(string), _projectDeckblatt.Planer.Postleitzahl),
            new Field("PlanerLand", typeof(string), _projectDeckblatt.Planer.Land)
        };

        var options = KtsReportOptions.CreateDefault();

        var dataModel = new KtsReportDataModel(fields, tables, "KtsReport", options, true);
        return dataModel;
    }

    /// <summary>
    /// The factory path passes on the culture it receives. The fallback uses the generator's own
    /// _cultureInfo instead, so the two paths can format with different cultures.
    /// </summary>
    private AnyBitmap? BedarfsprofilImageGetter(Bedarfsprofil bedarfsprofil, CultureInfo cultureInfo)
    {
        if (!_bitmapsErzeugen)
        {
            return null;
        }
        if (_createBedarfsProfilPlotModel != null)
        {
            var plotModel = _createBedarfsProfilPlotModel(bedarfsprofil, cultureInfo);
            // Renders the custom plot model to a 2000×1000 bitmap, matching the fallback's size,
            // so the report layout gets the same image dimensions either way.
            return new KtsChartFactory().Render(plotModel, 2000, 1000);
        }
        return new KtsChartFactory().GetBedarfsprofilBitmap(bedarfsprofil, 2000, 1000, _cultureInfo);
    }

    private AnyBitmap? ZirkulationsprofilImageGetter(Talrovel.KTS.Services.Bedarfsermittlung.ZirkulationsProfil zirkulationsProfil, CultureInfo cultureInfo)
    {
        if (!_bitmapsErzeugen)
        {
            return null;
        }
        if (_createZirkulationsProfilPlotModel != null)
        {
            var plotModel = _createZirkulationsProfilPlotModel(zirkulationsProfil, cultureInfo);
            return new KtsChartFactory().Render(plotModel, 2000, 1000);
        }
        // The circulation profile is drawn by the same bitmap method as demand profiles, at the
        // same 2000×1000 size.
        return new KtsChartFactory().GetBedarfsprofilBitmap(zirkulationsProfil, 2000, 1000, _cultureInfo);
    }

    private AnyBitmap? ThermoTankImageGetter(ThermoTank thermoTank)
    {
        if (!_bitmapsErzeugen)
        {
            return null;
        }
        // A fresh view model and visualization generator are created for each call. No state is
        // kept between ThermoTank images.
        var thermoTankVisualizationViewModel = new ThermotankVisualizationViewModel(new Services.Visualization.Thermotank.ThermoTankImageGenerator());
        return ThermoTankImageGenerator.GenerateThermoTankImage(thermoTankVisualizationViewModel, thermoTank);
    }
    
    /// <summary>
    /// The guard reads the field's PrimärkreisRohrnetzKennlinie but draws the parameter. These are
    /// the same object here, because CreateReportDataModel passes _selectedBerechnungsErgebnis.
    /// </summary>
    private AnyBitmap? ErzeugePumpenKennlinie(BerechnungsErgebnis berechnungsErgebnis)
    {
        if (!_bitmapsErzeugen || _selectedBerechnungsErgebnis.PrimärkreisRohrnetzKennlinie == null)
        {
            return null;
        }
        // The pump bitmap is looked up even when a custom factory is present, because both paths
        // take it as input.
        var pump = _tryGetImage(_productFactory.GetPump(berechnungsErgebnis.KtsBaugruppe.ThermoBox));
        if (_createPumpenKennliniePlotModel != null)
        {
            var plotModel = _createPumpenKennliniePlotModel(berechnungsErgebnis, pump);
            // Rendered at 1600×1000, narrower than the 2000×1000 used by every other chart here.
            return new KtsChartFactory().Render(plotModel, 1600, 1000);
        }
        return new KtsChartFactory().GetPumpenkennlinieBitmap(berechnungsErgebnis, pump, 1600, 1000, _cultureInfo);
    }
    
    private AnyBitmap? GetStrömungskreiseImage()
    {
        if (!_bitmapsErzeugen)
        {
            return null;
        }
        // Returns the preview image stored on the result as-is. No rendering happens here, and it
        // may itself be null.
        return _selectedBerechnungsErgebnis.PreviewImage;
    }

    private AnyBitmap? GenerateSummenlinienImage(BerechnungsErgebnis berechnungsErgebnis)
    {
        if (!_bitmapsErzeugen)
        {
            return null;
        }
        if (_createSummenliniePlotModel != null)
        {
            var plotModel = _createSummenliniePlotModel(berechnungsErgebnis);
            return new KtsChartFactory().Render(plotModel, 2000, 1000);
        }
        return new KtsChartFactory().GetSummenlinieBitmap(berechnungsErgebnis, 2000, 1000, _cultureInfo);
    }

    private AnyBitmap? GenerateWärmeverbrauchImage(BerechnungsErgebnis berechnungsErgebnis)
    {
        if (!_bitmapsErzeugen)
        {
            return null;
        }
        // A non-null cumulative-line factory only selects the OxyPlot path here; the delegate
        // itself is never called. The consumption diagram model is built statically with true as
        // its first argument and the generator's culture.
        if (_createSummenliniePlotModel != null)
        {
            // The given factory draws the cumulative line; the consumption chart has none of its own.
            var plotModel = Talrovel.Kts.OxyPlot.Factories.SummenlinienPlotModelFactory.CreatePlotModelVerbrauchsDiagramm(true, berechnungsErgebnis, _cultureInfo);
            return new KtsChartFactory().Render(plotModel, 2000, 1000);
        }
        return new KtsChartFactory().GetVerbrauchsBitmap(berechnungsErgebnis, 2000, 1000, _cultureInfo);
    }
}
