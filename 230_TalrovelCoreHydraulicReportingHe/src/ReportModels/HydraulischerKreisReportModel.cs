/*
 * Turns one hydraulic heating circuit into the rows of a pressure-loss report table. The
 * constructor runs once per circuit. It reads each figure twice: from the circuit itself
 * (inherited from the base view model) into Gesamtkreis, and from ÜbergabeAbschnitt into
 * Übergabekreis. It formats both as strings and files the rows into installed-part rows,
 * control-element rows, pipe rows and footer rows. The circuit drawing is built from the CAD
 * highlight service on the first read of HydraulischerKreisImage and cached. Each later read still
 * reports progress for this circuit.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Media;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.LayerColors;
using Talrovel.Core.Hydraulic.Reporting.Common.Extensions;
using Talrovel.Core.Hydraulic.Reporting.Heating.Properties;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    /// <summary>
    /// Report-side extension of the circuit view model; every row property is filled in the
    /// constructor and holds preformatted strings, so the report layer does no further calculation
    /// except through these rows.
    /// </summary>
    public class HydraulischerKreisReportModel : HydraulischerKreisViewModel
    {
        /// <summary>
        /// May be null; HydraulischerKreisImage then yields no image and skips the progress call.
        /// </summary>
        private readonly ICadImageHighlightService _cadImageHighlightService;
        private readonly IHeizungsReportProgressIncrementer _progressIncrementer;
        /// <summary>
        /// Lazily filled cache of the circuit drawing; once set it is never cleared, so later
        /// changes to the circuit's Teilstrecken do not redraw it.
        /// </summary>
        private Bitmap _hydraulischerKreisImage;

        public HydraulischerKreisReportModel(int? netzNummer, IHydraulischerKreis hydraulischerKreis,
            HeizungsTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory, Pumpe pumpe,
            HydraulischerAbschnittViewModel übergabeAbschnitt, IHeizungsReportProgressIncrementer progressIncrementer,
            ICadImageHighlightService cadImageHighlightService, IRaumRepository raumRepository, IMaterialRepository materialRepository)
            : base(netzNummer, hydraulischerKreis, teilstreckenBauteilViewModelFactory, pumpe,
                übergabeAbschnitt, raumRepository, materialRepository)
        {
            // The fields are assigned before SetTeilstreckenErgebnisViewModels runs, so that call
            // already sees them.
            _cadImageHighlightService = cadImageHighlightService;
            _progressIncrementer = progressIncrementer;
            SetTeilstreckenErgebnisViewModels();

            // Both lists are created empty here and only grow inside this constructor; the rows
            // below append to them in fixed order.
            EinbauteileZeileReportModels = new List<HeizungsFließwegdatenZeileReportModel>();
            RegelorganeZeileReportModels = new List<HeizungsFließwegdatenZeileReportModel>();

            // Stand-alone row kept outside the lists; OrderNo 10 here and 100 on the Restdruck row
            // place the required pump pressure before the residual pressure wherever these rows
            // are ordered together.
            PumpendruckZeileReportModel = new HeizungsFließwegdatenZeileReportModel
            {
                    Bezeichnung = Resources.HydraulischerKreisReportModel_Benötigte_Druckdifferenz,
                    Formelzeichen = "erf",
                    Übergabekreis = übergabeAbschnitt.PumpenDruck.InHPa.ToString("F0"),
                    Gesamtkreis = PumpenDruck.InHPa.ToString("F0"),
                    Einheit = "hPa",
                    OrderNo = 10
                };

            // Restdruck is read through .Value on both the section and the circuit, so a missing
            // residual pressure on either throws InvalidOperationException and the report model is
            // not created.
            RestdruckZeileReportModel = new HeizungsFließwegdatenZeileReportModel
            {
                Bezeichnung = Resources.HydraulischerKreisReportModel_Nicht_abgeglichener_Restdruck,
                Formelzeichen = "Rest",
                Übergabekreis = übergabeAbschnitt.Restdruck.Value.InHPa.ToString("F0"),
                Gesamtkreis = Restdruck.Value.InHPa.ToString("F0"),
                Einheit = "hPa",
                OrderNo = 100
            };

            // A Teilstrecke qualifies when one of its installed parts belongs to a heat meter and
            // is that meter's first representative, so a meter spread over several parts lists
            // just one Teilstrecke.
            var wärmemengenZählerTeilstrecken = Teilstrecken.Where(t =>
                t.Einbauteile.Any(e => e.HauptBauteil is WärmeMengenZähler && e.IstErsterRepräsentantVonHauptBauteil())).ToList();

            // TeilstreckenNummer joins the matching numbers with commas, e.g. meters in
            // Teilstrecken 3 and 7 give "3,7"; with no meter it is an empty string while the hPa
            // values are still printed.
            var sumDruckverlustWärmeMengenZählerUeGk = new HeizungsFließwegdatenZeileReportModel
            {
                    Übergabekreis = ÜbergabeAbschnitt.SummeDruckverlustWärmeMengenZähler.Value.InHPa.ToString("F0"),
                    Gesamtkreis = SummeDruckverlustWärmeMengenZähler.Value.InHPa.ToString("F0"),
                    Bezeichnung = Resources.HydraulischerKreisReportModel_Wärmemengenzähler,
                    Formelzeichen = "WMZ",
                    Einheit = "hPa",
                    OrderNo = 20,
                    TeilstreckenNummer = string.Join(",", wärmemengenZählerTeilstrecken.Select(t => t.Merkmale.TeilstreckenNummer))
            };

            EinbauteileZeileReportModels.Add(sumDruckverlustWärmeMengenZählerUeGk);

            // Same selection rule as for heat meters, applied to three-way mixers.
            var dreiWegeMischerTeilstrecken = Teilstrecken.Where(t =>
                t.Einbauteile.Any(e => e.HauptBauteil is DreiWegeMischer && e.IstErsterRepräsentantVonHauptBauteil())).ToList();

            var sumDruckverlustMischerUeGk = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = ÜbergabeAbschnitt.SummeDruckverlustMischer.Value.InHPa.ToString("F0"),
                Gesamtkreis = SummeDruckverlustMischer.Value.InHPa.ToString("F0"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_3_Wege_Armatur,
                Formelzeichen = "MISCH",
                Einheit = "hPa",
                OrderNo = 30,
                TeilstreckenNummer = string.Join(",", dreiWegeMischerTeilstrecken.Select(t => t.Merkmale.TeilstreckenNummer))
            };

            EinbauteileZeileReportModels.Add(sumDruckverlustMischerUeGk);

            var heizungsFilterTeilstrecken = Teilstrecken.Where(t =>
                t.Einbauteile.Any(e => e.HauptBauteil is HeizungsFilter && e.IstErsterRepräsentantVonHauptBauteil())).ToList();
            // Same pattern for filters and strainers, sorted in with OrderNo 40.
            var sumDruckverlustHeizungsFilterUeGk = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = ÜbergabeAbschnitt.SummeDruckverlustHeizungsFilter.Value.InHPa.ToString("F0"),
                Gesamtkreis = SummeDruckverlustHeizungsFilter.Value.InHPa.ToString("F0"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_Filter_Schmutzfänger,
                Formelzeichen = "FIL",
                Einheit = "hPa",
                OrderNo = 40,
                TeilstreckenNummer = string.Join(",", heizungsFilterTeilstrecken.Select(t => t.Merkmale.TeilstreckenNummer))
            };

            EinbauteileZeileReportModels.Add(sumDruckverlustHeizungsFilterUeGk);

            // The test is against the IThermischerVerbraucher interface, so any consumer type
            // implementing it counts.
            var thermischeVerbraucherTeilstrecken = Teilstrecken.Where(t =>
                t.Einbauteile.Any(e => e.HauptBauteil is IThermischerVerbraucher && e.IstErsterRepräsentantVonHauptBauteil())).ToList();

            var sumDruckverlustHeizungsVerbraucherUeGk = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = ÜbergabeAbschnitt.SummeDruckVerlustHeizungsVerbraucher.Value.InHPa.ToString("F0"),
                Gesamtkreis = SummeDruckVerlustHeizungsVerbraucher.Value.InHPa.ToString("F0"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_Verbraucher,
                Formelzeichen = "VERB",
                Einheit = "hPa",
                OrderNo = 50,
                TeilstreckenNummer = string.Join(",", thermischeVerbraucherTeilstrecken.Select(t => t.Merkmale.TeilstreckenNummer))
            };

            EinbauteileZeileReportModels.Add(sumDruckverlustHeizungsVerbraucherUeGk);
            // OrderBy is stable and sorts by OrderNo (20, 30, 40, 50), so the display order
            // follows OrderNo rather than the order of the Add calls above.
            EinbauteileZeileReportModels = EinbauteileZeileReportModels.OrderBy(e => e.OrderNo).ToList();

            // The footer total comes from the precomputed SummeDruckverlustAllerEinbauteile, not
            // from adding the four rows above.
            FooterEinbauteileZeileReportModel = new HeizungsFließwegdatenZeileReportModel
            {
                Bezeichnung = Resources.HydraulischerKreisReportModel_Gesamt,
                Formelzeichen = "",
                Übergabekreis = ÜbergabeAbschnitt.SummeDruckverlustAllerEinbauteile.Value.InHPa.ToString("F0"),
                Gesamtkreis = SummeDruckverlustAllerEinbauteile.Value.InHPa.ToString("F0"),
                Einheit = "hPa"
            };

            // Unlike the parts above, this matches the installed part itself (not its
            // HauptBauteil) and has no first-representative check; each Teilstrecke still appears
            // at most once because Where filters Teilstrecken.
            var thermostatVentilTeilstrecken = Teilstrecken.Where(t =>
                t.Einbauteile.Any(e => e is IThermostatventil)).ToList();

            var sumDruckverluthermoStatVentilUeGk = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = ÜbergabeAbschnitt.SummeDruckverlustThermostatVentil.Value.InHPa.ToString("F0"),
                Gesamtkreis = SummeDruckverlustThermostatVentil.Value.InHPa.ToString("F0"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_Thermostatventil,
                Formelzeichen = "THV",
                Einheit = "hPa",
                OrderNo = 10,
                TeilstreckenNummer = string.Join(",", thermostatVentilTeilstrecken.Select(t => t.Merkmale.TeilstreckenNummer))
            };

            RegelorganeZeileReportModels.Add(sumDruckverluthermoStatVentilUeGk);

            // Matched on the installed part itself, as for thermostat valves.
            var rückLaufVerschraubungTeilstrecken = Teilstrecken.Where(t =>
                t.Einbauteile.Any(e => e is Rücklaufverschraubung)).ToList();

            var sumDruckverlustRückLaufVerUeGk = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = ÜbergabeAbschnitt.SummeDruckverlustRücklaufVerschraubung.Value.InHPa.ToString("F0"),
                Gesamtkreis = SummeDruckverlustRücklaufVerschraubung.Value.InHPa.ToString("F0"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_Rücklaufverschraubung,
                Formelzeichen = "RLV",
                Einheit = "hPa",
                OrderNo = 20,
                TeilstreckenNummer = string.Join(",", rückLaufVerschraubungTeilstrecken.Select(t => t.Merkmale.TeilstreckenNummer))
            };

            RegelorganeZeileReportModels.Add(sumDruckverlustRückLaufVerUeGk);

            // Both regulating-valve kinds (IHeizungsStrangRegulierVentil and
            // RegulierVentilMitKvWert) share one row; only the first representative of each valve
            // counts.
            var strangVentilTeilstrecken = Teilstrecken.Where(t =>
                t.Einbauteile.Any(e => (e.HauptBauteil is IHeizungsStrangRegulierVentil || e.HauptBauteil is RegulierVentilMitKvWert)
                                       && e.IstErsterRepräsentantVonHauptBauteil())).ToList();

            var druckverluStrangRegulierVentileUeGk = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = ÜbergabeAbschnitt.DruckverlustStrangRegulierVentile.Value.InHPa.ToString("F0"),
                Gesamtkreis = DruckverlustStrangRegulierVentile.Value.InHPa.ToString("F0"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_Regelorgan,
                Formelzeichen = "RGV",
                Einheit = "hPa",
                OrderNo = 30,
                TeilstreckenNummer = string.Join(",", strangVentilTeilstrecken.Select(t => t.Merkmale.TeilstreckenNummer))
            };

            RegelorganeZeileReportModels.Add(druckverluStrangRegulierVentileUeGk);

            // Unlike the other footers, this total re-parses the already rounded row strings and
            // sums them. With rows of 1.4, 1.4 and 1.4 hPa the row strings are "1", "1", "1", so
            // the footer shows "3", not the "4" that rounding 4.2 would give. Parsing uses the
            // current culture, the same one that formatted the strings.
            FooterRegelorganeZeileReportModel = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = RegelorganeZeileReportModels.Sum(r => double.Parse(r.Übergabekreis)).ToString("F0"),
                Gesamtkreis = RegelorganeZeileReportModels.Sum(r => double.Parse(r.Gesamtkreis)).ToString("F0"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_Regelorgan,
                Formelzeichen = "REG",
                Einheit = "hPa",
                OrderNo = 30
            };

            // The available pressure loss may be absent; the cell then stays empty instead of
            // throwing. These rows use one decimal ("F1") where the pressure-loss rows use none.
            VerfügbarerDruckverlustZeileReportModel = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = ÜbergabeAbschnitt.VerfügbarerDruckVerlust == null ? "" : ÜbergabeAbschnitt.VerfügbarerDruckVerlust.Value.InHPa.ToString("F1"),
                Gesamtkreis = VerfügbarerDruckVerlust == null ? "" : VerfügbarerDruckVerlust.Value.InHPa.ToString("F1"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_verfügbarer_Druckverlust,
                Formelzeichen = "dp_verf",
                Einheit = "hPa",
                OrderNo = 10
            };

            // Length is shown in metres with one decimal, e.g. 12.345 m becomes "12.3".
            LeitungslängeZeileReportModel = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = ÜbergabeAbschnitt.Leitungslänge.InMeter.ToString("F1"),
                Gesamtkreis = Leitungslänge.InMeter.ToString("F1"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_Leitungslänge,
                Formelzeichen = "l",
                Einheit = "m",
                OrderNo = 20
            };

            // A gradient per metre, hence the unit "hPa/m" and one decimal.
            VerfügbaresRohrreibungsdruckgefälleZeileReportModel = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = ÜbergabeAbschnitt.VerfügbaresRohrreibungsgefälle.InHPa.ToString("F1"),
                Gesamtkreis = VerfügbaresRohrreibungsgefälle.InHPa.ToString("F1"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_verfügbares_Rohrreibungsdruckgefälle,
                Formelzeichen = "R_verf",
                Einheit = "hPa/m",
                OrderNo = 30
            };

            AnteilRohrreibungZeileReportModel = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis = ÜbergabeAbschnitt.SummeDruckverlustAusRohrreibung.Value.InHPa.ToString("F0"),
                Gesamtkreis = SummeDruckverlustAusRohrreibung.Value.InHPa.ToString("F0"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_Anteil_Rohrreibung,
                Formelzeichen = "lxR",
                Einheit = "hPa",
                OrderNo = 40
            };

            // The Zeta-value part of the losses; together with the pipe-friction row above it
            // makes up the "lxR + Z" footer below.
            AnteilEinbauteileZeileReportModel = new HeizungsFließwegdatenZeileReportModel
            {
                Übergabekreis =
                    ÜbergabeAbschnitt.SummeDruckverlustAusEinzelwiderständenMitZetawert.Value.InHPa.ToString("F0"),
                Gesamtkreis = SummeDruckverlustAusEinzelwiderständenMitZetawert.Value.InHPa.ToString("F0"),
                Bezeichnung = Resources.HydraulischerKreisReportModel_Anteil_Einzelwiderstände,
                Formelzeichen = "Z",
                Einheit = "hPa",
                OrderNo = 50
            };

            // Uses the precomputed combined sum instead of adding the two rows above, so rounding
            // of the single rows does not carry into this total.
            FooterRohrleitungZeileReportModel = new HeizungsFließwegdatenZeileReportModel
            {
                Bezeichnung = Resources.HydraulischerKreisReportModel_Gesamt,
                Formelzeichen = "lxR + Z",
                Übergabekreis =
                    ÜbergabeAbschnitt.SummeDruckverlustAusRohrreibungUndEinzelwiderständen.Value.InHPa.ToString("F0"),
                Gesamtkreis = SummeDruckverlustAusRohrreibungUndEinzelwiderständen.Value.InHPa.ToString("F0"),
                Einheit = "hPa"
            };

            DruckverlustOhneRegelorganeZeileReportModels = new HeizungsFließwegdatenZeileReportModel
            {
                Bezeichnung = Resources.HydraulischerKreisReportModel_Druckverlust_ohne_Regelorgane,
                Formelzeichen = "DeltaP_ohneReg",
                Übergabekreis = ÜbergabeAbschnitt.SummeDruckverlustOhneRegelorgane.Value.InHPa.ToString("F0"),
                Gesamtkreis = SummeDruckverlustOhneRegelorgane.Value.InHPa.ToString("F0"),
                Einheit = "hPa"
            };
        }

        public Bitmap HydraulischerKreisImage
        {
            // Reading the image is not side-effect free: each read, cached or not, advances the
            // report progress to this circuit unless the service is missing.
            get
            {
                if (_cadImageHighlightService == null)
                    return null;

                _progressIncrementer.SetzeProgressAufFließweg(HydraulischerKreis);

                // Only the first read renders; the Teilstrecken and colour are fixed at that
                // moment.
                if (_hydraulischerKreisImage == null)
                {
                    var csharpColor = GetFließwegMediumColor();
                    _hydraulischerKreisImage = _cadImageHighlightService.GetFließwegImage(HydraulischerKreis.Teilstrecken, csharpColor);
                }

                return _hydraulischerKreisImage;
            }
        }

        public List<HeizungsFließwegdatenZeileReportModel> RegelorganeZeileReportModels { get; set; }

        public List<HeizungsFließwegdatenZeileReportModel> EinbauteileZeileReportModels { get; set; }

        public HeizungsFließwegdatenZeileReportModel DruckverlustOhneRegelorganeZeileReportModels { get; set; }

        public HeizungsFließwegdatenZeileReportModel RestdruckZeileReportModel { get; set; }

        public HeizungsFließwegdatenZeileReportModel PumpendruckZeileReportModel { get; set; }

        public HeizungsFließwegdatenZeileReportModel FooterEinbauteileZeileReportModel { get; set; }

        public HeizungsFließwegdatenZeileReportModel FooterRohrleitungZeileReportModel { get; set; }

        public HeizungsFließwegdatenZeileReportModel FooterRegelorganeZeileReportModel { get; set; }

        public HeizungsFließwegdatenZeileReportModel VerfügbarerDruckverlustZeileReportModel { get; set; }

        public HeizungsFließwegdatenZeileReportModel LeitungslängeZeileReportModel { get; set; }

        public HeizungsFließwegdatenZeileReportModel VerfügbaresRohrreibungsdruckgefälleZeileReportModel { get; set; }

        public HeizungsFließwegdatenZeileReportModel AnteilRohrreibungZeileReportModel { get; set; }

        public HeizungsFließwegdatenZeileReportModel AnteilEinbauteileZeileReportModel { get; set; }

        /// <summary>
        /// Cast runs lazily at enumeration and throws InvalidCastException at the first element of
        /// TeilstreckenViewModels that is not a HeizungsTeilstreckeErgebnisViewModel.
        /// </summary>
        public IEnumerable<HeizungsTeilstreckeErgebnisViewModel> HeizungsTeilstreckeErgebnisViewModels => TeilstreckenViewModels.Cast<HeizungsTeilstreckeErgebnisViewModel>();

        /// <summary>
        /// Picks the drawing colour from the medium of the circuit's first return Teilstrecke. The
        /// LayerMappingService lookup yields a nullable colour, and when it has none for that
        /// medium the path is drawn red.
        /// </summary>
        private System.Windows.Media.Color GetFließwegMediumColor()
        {
            var idealColor = LayerMappingService.TryGetColorOfMedium(HydraulischerKreis.ErsteRücklaufTeilstrecke.Medium);

            return idealColor ?? System.Windows.Media.Colors.Red;
        }
    }
}
