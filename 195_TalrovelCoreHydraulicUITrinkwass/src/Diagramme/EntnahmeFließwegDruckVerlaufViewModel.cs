/*
 * Builds the chart data for the pressure profile along one extraction flow path, plus the fitting
 * characteristic curve shown beside it. The constructor walks the path's section view models in
 * order: `BerechneDruckverlusteInHPa` and `AddTeilstrecke` fill one stepped line per loss
 * category, each drawn below the one before, starting from the minimum supply pressure. They also
 * fill a per-position table that `UpdateTooltipData` reads back by x position. The Y-axis maximum
 * depends on the geodetic line, so the walk must run first. The category totals it accumulates
 * feed the slice list rebuilt whenever `ChartPalette` is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.WPF.Controls.Charting;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.WpfConverter.Services;
using Talrovel.Common.DomainTypes.WpfConverter.Model;
using Talrovel.Common.Physics.Kennlinien;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme
{
    public class EntnahmeFließwegDruckVerlaufViewModel : DruckVerlaufViewModel
    {
        /// <summary>
        /// Callback received by the constructor; this class only stores and exposes it.
        /// </summary>
        public System.Action<Teilstrecke> SetSelectedTeilstrecke { get; }
        /// <summary>
        /// Read through the result view model on every access, so it always reflects that object's
        /// current path.
        /// </summary>
        private IEntnahmeFließweg Fließweg => _entnahmeFließwegErgebnisViewModel.Fließweg;

        /// <summary>
        /// Formats the caption with the unit of the global length globalizer, so the label follows
        /// the chosen length unit.
        /// </summary>
        public string XAchsenBeschriftung => string.Format(Resources.Druckverlauf_AbgewickelteFließweglänge, LängeMGlobalizer.Global.Unit);

        public EntnahmeFließwegDruckVerlaufViewModel(
            EntnahmeFließwegErgebnisViewModel entnahmeFließwegErgebnisViewModel,
            Druck maximalerRuheDruck,
            INormVolumenstromRepository normVolumenstromRepository,
            bool normVolumenströmeVerwenden,
            Func<double> getDiagramWidth,
            Action<Teilstrecke> setSelectedTeilstrecke) : base(maximalerRuheDruck, entnahmeFließwegErgebnisViewModel.Teilstrecken)
        {
            // Fields are assigned first because `Fließweg`, `MindestVersorgungsdruck` and the
            // later calculation steps read through `_entnahmeFließwegErgebnisViewModel`.
            SetSelectedTeilstrecke = setSelectedTeilstrecke;
            _entnahmeFließwegErgebnisViewModel = entnahmeFließwegErgebnisViewModel;
            _getDiagramWidth = getDiagramWidth;
            var startbauteil = Fließweg.GetStartBauteil();
            // Compares against the warm-water medium, so any other medium yields false; the
            // constructor never leaves this null.
            this.IstWarmwasser = (Fließweg.Medium == Medium.Warmwasser);
            // Upper pressure the characteristic curve needs, taken from the minimum supply
            // pressure and the geodetic loss of the whole path.
            var ruhedruckProjektionsgeradenSchnittPunktDruckInHPa = ArmaturenKennlinieViewModel.BerechneMaximalAnzuzeigendenDruck(MindestVersorgungsdruck, entnahmeFließwegErgebnisViewModel.Fließweg.GetGeodätischenDruckverlust());
            // The x axis spans zero to the path's pipe length in the global length unit.
            XAxisPropertiesDruckverlustDiagramm = new ChartAxisProperties { Minimum = 0, Maximum = entnahmeFließwegErgebnisViewModel.Leitungslänge.GetGlobalValueInM() };
            YAchsenBeschriftung = string.Format(Resources.Druckverlauf_Y_Achsenbeschriftung, DruckHPaGlobalizer.Global.Unit);

            // Must run before the next line, because `Max` needs the geodetic series; that series
            // always holds at least its start point, so `Max` has data.
            BerechneDruckverlusteInHPa(startbauteil);
            var maxDruckverlustAusGeodHöhe = DruckverlustAusGeodätischerHöhe.Max(y => y.YValue);
            // Takes the largest of the curve's upper pressure, the highest geodetic point and the
            // maximum static pressure, then adds 5 % of the curve's upper pressure. Example: 5000,
            // 4000 and 6000 hPa give 6000 + 250 = 6250 hPa.
            _maximumYAchse = Druck.FromHPa(Math.Max(ruhedruckProjektionsgeradenSchnittPunktDruckInHPa.InHPa,
                Math.Max(maxDruckverlustAusGeodHöhe.Value, maximalerRuheDruck.InHPa)) + ruhedruckProjektionsgeradenSchnittPunktDruckInHPa.InHPa * 0.05);
            // The maximum is computed once here; `MaximumYAchse` and the selection rectangle reuse
            // it.
            YAxisProperties = new ChartAxisProperties { Minimum = 0, Maximum = _maximumYAchse.GetGlobalValueInHPa() };
            var verbraucher = Fließweg.GetVerbraucher();

            // Stays null unless both flow rates below are known and differ, and then only if the
            // product has a flow limiter value.
            Volumenstrom? normVolumenstrom = null;
            var normVolumenstromRepo = normVolumenstromRepository;
            // The repository is queried by the text of the consumer variant; a null result leaves
            // `berechnungsVolumenstrom` null through `?.`.
            var volumenstromUndDruck = normVolumenstromRepo.TryGetVolumenstromUndFließdruck(
                verbraucher.Merkmale.VerbraucherVariante.ToString());
            var berechnungsVolumenstrom = volumenstromUndDruck?.BerechnungsDurchfluss;
            // Null when the consumer has no product, which also keeps `normVolumenstrom` null.
            var volumenstrom = verbraucher.Produkt?.GetVolumenstromAusProduktZuweisung(Fließweg.Medium, verbraucher.Merkmale.VerbraucherVariante, normVolumenstromRepository, normVolumenströmeVerwenden, verbraucher.HauptBauteil);

            // The lifted `!=` compares the two nullable flows by value. Only a real difference
            // replaces the flow with the product's limiter value.
            if (berechnungsVolumenstrom != null && volumenstrom != null && berechnungsVolumenstrom != volumenstrom)
            {
                normVolumenstrom = verbraucher.Produkt?.DurchflussMengenBegrenzung;
                // Dividing a null nullable leaves it null, so a product without a limiter value
                // stays unlimited.
                if (verbraucher.HauptBauteil is IMischVerbraucher)
                {
                    normVolumenstrom /= 2; //Warmwasser und Kaltwasser
                }
            }

            // The same minimum flow pressure feeds the upper-flow calculation and both
            // flow-pressure arguments of the curve model.
            var mindestFließDruck = verbraucher.GetMindestFließDruck(normVolumenstromRepository, normVolumenströmeVerwenden);

            // Upper flow of the fitting curve, derived from the design Vr value at the minimum
            // flow pressure.
            var oberenDurchflussAusVrWert = EntnahmeArmaturKennline.BerechneOberenDurchflussAusVrWert(verbraucher.GetVrAuslegung(normVolumenstromRepository, normVolumenströmeVerwenden), mindestFließDruck);
            // Receives `_maximumYAchse` so that the middle diagram shares the Y scale of the
            // profile. `Fließdruck` must have a value at this point.
            ArmaturenKennlinieViewModel = new ArmaturenKennlinieViewModel(_maximumYAchse, Fließweg.Medium, MindestVersorgungsdruck, entnahmeFließwegErgebnisViewModel.Fließweg.GetGeodätischenDruckverlust(),
                _entnahmeFließwegErgebnisViewModel.Fließdruck!.Value, mindestFließDruck, MaximalerRuheDruck, normVolumenstrom,
                oberenDurchflussAusVrWert, false, mindestFließdruckVr: mindestFließDruck);
            // The curve's x axis is owned by the curve model and only passed through.
            XAxisPropertiesKennlinie = ArmaturenKennlinieViewModel.XAxisPropertiesKennlinie;
            // Both projection lines need the curve model just built. They call `Single()`, which
            // throws unless each intersection list holds exactly one point.
            BerechneRuhedruckProjektionsGeradeImMittlerenDiagramm();
            BerechneFließdruckProjektionsGeradeImMittlerenDiagramm();
            // Both labels sit at x = 4.7 and are lowered by 10 % of the flow-pressure
            // intersection's y. Example: static 5000 and flow 3000 give y = 5000 − 300 = 4700.
            BeschriftungsPunktRuhedruck = new ScatterDataPoint { XValue = 4.7, YValue = ArmaturenKennlinieViewModel.RuhedruckSchnittpunkt.Single().YValue - ArmaturenKennlinieViewModel.FließdruckSchnittpunkt.Single().YValue * 0.1 };
            BeschriftungsPunktFließdruck = new ScatterDataPoint { XValue = 4.7, YValue = ArmaturenKennlinieViewModel.FließdruckSchnittpunkt.Single().YValue - ArmaturenKennlinieViewModel.FließdruckSchnittpunkt.Single().YValue * 0.1 };

            // `ChartPalette` is still null during construction, so this returns at once. The slice
            // list is first built when a palette is assigned.
            BerechneDruckverlusteAbsolut();
        }

        /// <summary>
        /// derzeit ist dieser Wert <code>not null</code> <br/>
        /// Es kann aber auch sein, dass diese Eigenschaft <code>null</code> ist, wenn nicht geklärt ist,
        /// ob es sich um Kalt- oder Warmwasser handelt.
        /// </summary>
        public bool? IstWarmwasser { get; }
        /// <summary>
        /// Curve model for the middle diagram, created once in the constructor.
        /// </summary>
        public ArmaturenKennlinieViewModel ArmaturenKennlinieViewModel { get; }
        /// <summary>
        /// Two points at x 0 and 10, both at the y of the static-pressure intersection.
        /// </summary>
        public List<ScatterDataPoint> RuhedruckProjektionsGerade { get; set; }
        public List<ScatterDataPoint> FließdruckProjektionsGerade { get; set; }
        /// <summary>
        /// Holds the minimum supply pressure at x = 0 and at every section end, so it draws a flat
        /// reference line.
        /// </summary>
        public List<ScatterDataPoint> GeodätischeHöhe { get; set; }
        public ScatterDataPoint BeschriftungsPunktFließdruck { get; set; }
        public ScatterDataPoint BeschriftungsPunktRuhedruck { get; set; }
        /// <summary>
        /// Read on every access and requires the result view model to supply a value.
        /// </summary>
        public Druck MindestVersorgungsdruck => _entnahmeFließwegErgebnisViewModel.MindestVersorgungsdruck.Value;

        /// <summary>
        /// Returns the value fixed in the constructor; it does not follow later changes of the
        /// path.
        /// </summary>
        public override Druck MaximumYAchse => _maximumYAchse;


        private string? _druckverlustAusGeodHöheAnPosition;
        private string? _druckverlustAusHauswasserzählerAnPosition;
        private readonly EntnahmeFließwegErgebnisViewModel _entnahmeFließwegErgebnisViewModel;
        private readonly Func<double> _getDiagramWidth;
        private readonly Druck _maximumYAchse;
        /// <summary>
        /// Backing field for `ChartPalette`; it stays null until a palette is assigned.
        /// </summary>
        private ChartPalette? _chartPalette;

        /// <summary>
        /// Per-category step lines. Each starts at x = 0 with the minimum supply pressure, and each
        /// lower category subtracts its totals from the line above it.
        /// </summary>
        public List<ScatterDataPoint> DruckverlustAusGeodätischerHöhe { get; set; }
        public List<ScatterDataPoint> DruckverlustAusHauswasserZähler { get; set; }

        /// <summary>
        /// Raises a change notification only when the text actually differs.
        /// </summary>
        public string? DruckverlustAusHauswasserzählerAnPosition
        {
            get => _druckverlustAusHauswasserzählerAnPosition;
            set
            {
                if (value == _druckverlustAusHauswasserzählerAnPosition)
                {
                    return;
                }
                _druckverlustAusHauswasserzählerAnPosition = value;
                OnPropertyChanged(nameof(DruckverlustAusHauswasserzählerAnPosition));
            }
        }

        /// <summary>
        /// Has no notification of its own; `UpdateTooltipData` refreshes the view by raising a
        /// change for every property.
        /// </summary>
        public string? DruckverlustAusHauswasserzählerAnPositionBeschreibung { get; set; }

        public string? DruckverlustAusGeodHöheAnPosition
        {
            get => _druckverlustAusGeodHöheAnPosition;
            set
            {
                if (value == _druckverlustAusGeodHöheAnPosition)
                {
                    return;
                }
                _druckverlustAusGeodHöheAnPosition = value;
                OnPropertyChanged(nameof(DruckverlustAusGeodHöheAnPosition));
            }
        }

        public virtual string? DruckverlustAusGeodHöheAnPositionBeschreibung { get; set; }

        /// <summary>
        /// Setting a non-null palette rebuilds the slice list and notifies the view, even if the
        /// same palette is set again. Setting null keeps the previous list.
        /// </summary>
        public ChartPalette? ChartPalette
        {
            get => _chartPalette;
            set
            {
                _chartPalette = value;
                if (_chartPalette != null)
                {
                    BerechneDruckverlusteAbsolut();
                    OnPropertyChanged(nameof(AbsoluteDruckverlusteGesamt));
                }
            }
        }

        /// <summary>
        /// Builds one slice per category whose total is above zero, in a fixed order, with no
        /// geodetic slice. The totals come from the last `BerechneDruckverlusteInHPa` run.
        /// </summary>
        private void BerechneDruckverlusteAbsolut()
        {
            if (ChartPalette == null)
            {
                return;
            }

            // Colors are taken by fixed palette index 1 to 6. A category that is present needs its
            // index to exist in the palette's global entries.
            var brushes = ChartPalette.GlobalEntries.Select(pe => pe.Fill).ToArray();
            AbsoluteDruckverlusteGesamt = new List<DruckverlustZuordung>();
            // The meter loss is read from the path itself, while the other five categories use the
            // totals summed over the sections.
            if (Fließweg.GetDruckverlustHausanschlussZähler() > DruckVerlust.Zero)
            {
                AbsoluteDruckverlusteGesamt.Add(new DruckverlustZuordung
                {
                    DruckVerlust = Fließweg.GetDruckverlustHausanschlussZähler().GetGlobalValueInHPa(),
                    Name = Resources.DruckVerlauf_Hauswasserzähler, SliceColor = brushes[1]
                });
            }
            if (DruckverlustAusApparatenGesamt > DruckVerlust.Zero)
            {
                AbsoluteDruckverlusteGesamt.Add(new DruckverlustZuordung
                {
                    DruckVerlust = DruckverlustAusApparatenGesamt.GetGlobalValueInHPa(),
                    Name = Resources.DruckVerlauf_Apparatedruckverlust,SliceColor = brushes[2]
                });
            }
            if (DruckverlustAusRohrreibungGesamt > DruckVerlust.Zero)
            {
                AbsoluteDruckverlusteGesamt.Add(new DruckverlustZuordung
                {
                    DruckVerlust = DruckverlustAusRohrreibungGesamt.GetGlobalValueInHPa(),
                    Name =Resources.DruckVerlauf_Rohrreibung,SliceColor = brushes[3]
                });
            }
            if (DruckverlustAusEinzelwiderständenGesamt > DruckVerlust.Zero)
            {
                AbsoluteDruckverlusteGesamt.Add(new DruckverlustZuordung
                {
                    DruckVerlust = DruckverlustAusEinzelwiderständenGesamt.GetGlobalValueInHPa(),
                    Name = Resources.DruckVerlauf_Einzelwiderstände,SliceColor = brushes[4]
                });
            }
            if (DruckverlustAusStrömungsteilernGesamt > DruckVerlust.Zero)
            {
                AbsoluteDruckverlusteGesamt.Add(new DruckverlustZuordung
                {
                    DruckVerlust = DruckverlustAusStrömungsteilernGesamt.GetGlobalValueInHPa(),
                    Name = Resources.DruckVerlauf_Strömungsteiler,SliceColor = brushes[5]
                });
            }
            if (DruckverlustAusRückflussverhinderernGesamt > DruckVerlust.Zero)
            {
                AbsoluteDruckverlusteGesamt.Add(new DruckverlustZuordung
                {
                    DruckVerlust = DruckverlustAusRückflussverhinderernGesamt.GetGlobalValueInHPa(),
                    Name = Resources.DruckVerlauf_Rückflussverhinderer, SliceColor = brushes[6]
                });
            }
        }

        /// <summary>
        /// Rebuilds every series and the per-position table from scratch. It seeds each series and
        /// each category at x = 0 with zero loss, resets the five category totals, then adds the
        /// sections in path order.
        /// </summary>
        private void BerechneDruckverlusteInHPa(IStartBauteil startbauteil)
        {
            DruckverlustAusGeodätischerHöhe = new List<ScatterDataPoint>();
            DruckverlustAusRohrreibung = new List<ScatterDataPoint>();
            DruckverlustAusApparaten = new List<ScatterDataPoint>();
            DruckverlustAusHauswasserZähler = new List<ScatterDataPoint>();
            DruckverlustAusEinzelwiderständen = new List<ScatterDataPoint>();
            DruckVerlustAusStrömungsteilern = new List<ScatterDataPoint>();
            DruckverlustAusRückflussverhinderern = new List<ScatterDataPoint>();
            GeodätischeHöhe = new List<ScatterDataPoint>();
            AbsoluteDruckverlusteAnPosition = new List<DruckverlustZuordung>();
            // Read once and passed on, so the same meter loss is subtracted at every section end.
            var hauswasserzaehlerDruckverlust = Fließweg.GetDruckverlustHausanschlussZähler();

            double teilstreckenEnde = 0;
            var versorgungsdruckDruckInHpa = MindestVersorgungsdruck.GetGlobalValueInHPa();
            DruckverlustAusGeodätischerHöhe.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = versorgungsdruckDruckInHpa });
            DruckverlustAusRohrreibung.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = versorgungsdruckDruckInHpa });
            DruckverlustAusApparaten.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = versorgungsdruckDruckInHpa });
            DruckverlustAusHauswasserZähler.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = versorgungsdruckDruckInHpa });
            DruckverlustAusEinzelwiderständen.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = versorgungsdruckDruckInHpa });
            DruckVerlustAusStrömungsteilern.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = versorgungsdruckDruckInHpa });
            DruckverlustAusRückflussverhinderern.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = versorgungsdruckDruckInHpa });
            GeodätischeHöhe.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = versorgungsdruckDruckInHpa });
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = 0, Position = teilstreckenEnde, DruckverlustArt = DruckverlustArt.GeodätischeHöhe });
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = 0, Position = teilstreckenEnde, DruckverlustArt = DruckverlustArt.Hauswasserzähler });
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = 0, Position = teilstreckenEnde, DruckverlustArt = DruckverlustArt.Apparat });
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = 0, Position = teilstreckenEnde, DruckverlustArt = DruckverlustArt.Rohrreibung });
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = 0, Position = teilstreckenEnde, DruckverlustArt = DruckverlustArt.Einzelwiderstand });
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = 0, Position = teilstreckenEnde, DruckverlustArt = DruckverlustArt.Strömungsteiler });
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = 0, Position = teilstreckenEnde, DruckverlustArt = DruckverlustArt.Rückflussverhinderer });


            // The totals are running sums that `AddTeilstrecke` both reads and increases. They
            // must start at zero, or a rebuild would add to the old values.
            DruckverlustAusApparatenGesamt = DruckVerlust.Zero;
            DruckverlustAusRohrreibungGesamt = DruckVerlust.Zero;
            DruckverlustAusEinzelwiderständenGesamt = DruckVerlust.Zero;
            DruckverlustAusStrömungsteilernGesamt = DruckVerlust.Zero;
            DruckverlustAusRückflussverhinderernGesamt = DruckVerlust.Zero;


            // `Last()` throws on an empty section list, so a path needs at least one section.
            var lastTeilstrecke = _entnahmeFließwegErgebnisViewModel.TeilstreckenViewModels.Last();
            var firstNonZeroLength = false;
            var teilstreckenlaengenkorrektur = 0d;
            // Finds the last section with a length above zero by scanning the list backwards; it
            // is null when every section has zero length.
            var nonZeroTsViewModel = _entnahmeFließwegErgebnisViewModel.TeilstreckenViewModels.Reverse()
                .FirstOrDefault(vm => vm.Teilstrecke.Länge > Länge.Zero);
            // The end gets a visible width in two cases: zero-length sections follow the last
            // section with length, or the final section has an apparatus loss. Either case would
            // otherwise have no horizontal extent.
            if (nonZeroTsViewModel != null && nonZeroTsViewModel != lastTeilstrecke)
            {
                firstNonZeroLength = true;
            }
            else if (lastTeilstrecke.DruckVerlustAusApparaten > DruckVerlust.Zero)
            {
                firstNonZeroLength = true;
            }

            if (firstNonZeroLength)
            {
                // Total length in the global unit, compared with the diagram width returned by the
                // supplied callback.
                var xAchse = _entnahmeFließwegErgebnisViewModel.TeilstreckenViewModels.Sum(s => s.Teilstrecke.Länge.GetGlobalValueInM());
                var durchschnittlicheDiagrammbreite = _getDiagramWidth();
                // Lower bound on the correction: 7 length units per diagram width.
                var breiteMinimaledarstellung = 7 * xAchse / durchschnittlicheDiagrammbreite;
                // Example: 20 m over a width of 800 gives round(10·20·4/800)/10 = 0.1, which is
                // below 7·20/800 = 0.175, so 0.175 is used.
                teilstreckenlaengenkorrektur = Math.Round(10 * xAchse * 4 / durchschnittlicheDiagrammbreite) / 10;
                if (teilstreckenlaengenkorrektur < breiteMinimaledarstellung)
                {
                    teilstreckenlaengenkorrektur = breiteMinimaledarstellung;
                }
            }

            // Sections are added in list order; `teilstreckenEnde` carries the running x position
            // from one call to the next.
            foreach (var teilstrecke in _entnahmeFließwegErgebnisViewModel.TeilstreckenViewModels)
            {
                // Before the last section with length is added, x is moved back by the correction.
                // That section then ends earlier, and the trailing zero-length sections all end at
                // that shifted point.
                if (firstNonZeroLength && (teilstrecke == nonZeroTsViewModel))
                {
                    teilstreckenEnde -= teilstreckenlaengenkorrektur;
                }
                AddTeilstrecke(ref teilstreckenEnde, teilstrecke, startbauteil, lastTeilstrecke, hauswasserzaehlerDruckverlust);
            }

            // After the loop, x moves forward by the correction and every series repeats its last
            // value there, so the total length is unchanged. When all sections have zero length,
            // only this forward step happens.
            if (firstNonZeroLength)
            {
                teilstreckenEnde += teilstreckenlaengenkorrektur;

                TryReAddLastPoint(DruckverlustAusGeodätischerHöhe, teilstreckenEnde, DruckverlustArt.GeodätischeHöhe);
                TryReAddLastPoint(DruckverlustAusHauswasserZähler, teilstreckenEnde, DruckverlustArt.Hauswasserzähler);
                TryReAddLastPoint(DruckverlustAusApparaten, teilstreckenEnde, DruckverlustArt.Apparat);
                TryReAddLastPoint(DruckverlustAusRohrreibung, teilstreckenEnde, DruckverlustArt.Rohrreibung);
                TryReAddLastPoint(DruckverlustAusEinzelwiderständen, teilstreckenEnde, DruckverlustArt.Einzelwiderstand);
                TryReAddLastPoint(DruckVerlustAusStrömungsteilern, teilstreckenEnde, DruckverlustArt.Strömungsteiler);
                TryReAddLastPoint(DruckverlustAusRückflussverhinderern, teilstreckenEnde, DruckverlustArt.Rückflussverhinderer);
            }
        }

        /// <summary>
        /// Repeats the last y value at the new x and adds a matching table entry with the last loss
        /// of the given category. The seeding guarantees that an entry of every category exists for
        /// `Last` to find.
        /// </summary>
        private void TryReAddLastPoint(List<ScatterDataPoint> list, double teilstreckenEnde, DruckverlustArt druckverlustArt)
        {
            if (list.Any())
            {
                var scatterDataPoint = list.Last();
                list.Add(Copy(scatterDataPoint, teilstreckenEnde));
                var dv = AbsoluteDruckverlusteAnPosition.Last(dz => dz.DruckverlustArt == druckverlustArt);
                AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung
                {
                    DruckVerlust = dv.DruckVerlust,
                    Position = teilstreckenEnde,
                    DruckverlustArt = druckverlustArt
                });
            }
        }

        /// <summary>
        /// Copies only selection state, label and y value onto a new point with the given x.
        /// </summary>
        private ScatterDataPoint Copy(ScatterDataPoint scatterDataPoint, double xValue)
        {
            var scatterDataPoint1 = new ScatterDataPoint();
            scatterDataPoint1.IsSelected = scatterDataPoint.IsSelected;
            scatterDataPoint1.Label = scatterDataPoint.Label;
            scatterDataPoint1.XValue = xValue;
            scatterDataPoint1.YValue = scatterDataPoint.YValue;
            return scatterDataPoint1;
        }

        /// <summary>
        /// Adds one section end to every series. Each category below the meter gets two points at
        /// the same x. The first point leaves out this section's apparatus loss, and the second
        /// includes it. The apparatus loss therefore shows as a vertical drop at the section end,
        /// while the other losses slope from the previous end.
        /// </summary>
        private void AddTeilstrecke(ref double teilstreckenEnde, TrinkwasserTeilstreckeErgebnisViewModel teilstrecke, IStartBauteil startbauteil, TrinkwasserTeilstreckeErgebnisViewModel lastTeilstrecke, DruckVerlust hauswasserzählerDruckverlust)
        {
            // The position advances by the section's length, so a zero-length section produces
            // points at the same x as the previous one.
            teilstreckenEnde += teilstrecke.LängeDerTeilstrecke.GetGlobalValueInM();
            var versorgungsdruckDruckInHpa = MindestVersorgungsdruck.GetGlobalValueInHPa();
            GeodätischeHöhe.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = versorgungsdruckDruckInHpa });
            DruckVerlust absoluteHöheTeilstreckenEnde;
            // Non-final sections use the height of their exit above the start component's
            // connection. The final section uses the whole path's geodetic loss. Example: an exit
            // 3 m above the connection gives `FromHeight(3 m)`, which is subtracted from the
            // supply pressure.
            if (lastTeilstrecke != teilstrecke)
            {
                absoluteHöheTeilstreckenEnde = DruckVerlust.FromHeight(BerechneAbsoluteHöheTeilstreckenEndeStartbauteil(teilstrecke.Teilstrecke, startbauteil));
            }
            else
            {
                absoluteHöheTeilstreckenEnde = _entnahmeFließwegErgebnisViewModel.Fließweg.GetGeodätischenDruckverlust();
            }
            var druckAbzugGeodHoehe = MindestVersorgungsdruck - absoluteHöheTeilstreckenEnde;
            DruckverlustAusGeodätischerHöhe.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugGeodHoehe.GetGlobalValueInHPa() });
            // The table stores the geodetic loss at this position, not a running sum.
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = absoluteHöheTeilstreckenEnde.GetGlobalValueInHPa(), Position = teilstreckenEnde, DruckverlustArt = DruckverlustArt.GeodätischeHöhe });

            // The full meter loss is subtracted from the first section end onward, so this line
            // runs parallel to the geodetic line after x = 0.
            var druckAbzugHauswasserzähler = druckAbzugGeodHoehe - hauswasserzählerDruckverlust;
            DruckverlustAusHauswasserZähler.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugHauswasserzähler.GetGlobalValueInHPa() });
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung
            {
                DruckVerlust = hauswasserzählerDruckverlust.GetGlobalValueInHPa(),
                Position = teilstreckenEnde,
                Name = Resources.DruckVerlauf_Hauswasserzähler,
                DruckverlustArt = DruckverlustArt.Hauswasserzähler
            });

            // The running total before this section, so the first apparatus point shows earlier
            // apparatus losses only.
            var abzugApparate = DruckverlustAusApparatenGesamt;
            var druckAbzugApparate = druckAbzugHauswasserzähler - abzugApparate;
            // Keeps the value before this section's apparatus loss; the `Externe` points of all
            // lower categories are derived from it.
            var druckAbzugApparateExterne = druckAbzugApparate;
            DruckverlustAusApparaten.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugApparate.GetGlobalValueInHPa() });
            var tsBetriebsFall = teilstrecke.Teilstrecke;
            // Sums the apparatus losses of this section at the flow of the operating case used for
            // the path. A water meter is skipped only on sections whose type is drinking water. A
            // missing type makes the comparison with true fail, so the meter counts. Each included
            // flow must have a value.
            var druckverlustApparateMitTeilstreckenBetriebsFall = tsBetriebsFall.Einbauteile
                .OfType<IApparateDruckverlust>()
                .Select(einbauteil => (einbauteil, betriebsfall: Fließweg.GetBetriebsFallFürDruckVerlustBerechnung(tsBetriebsFall)))
                .Where(a => a.einbauteil is not Wasserzähler || tsBetriebsFall.Merkmale.TeilstreckenTyp?.IsTrinkwasser() != true)
                .Select(a => { return a.einbauteil.BerechneDruckverlust(a.betriebsfall.BetriebsFall, a.betriebsfall.GetTrinkwasserDaten().Volumenstrom!.Value); })
                .Sum();
            druckAbzugApparate -= druckverlustApparateMitTeilstreckenBetriebsFall;
            DruckverlustAusApparatenGesamt += druckverlustApparateMitTeilstreckenBetriebsFall;
            DruckverlustAusApparaten.Add(new ScatterDataPoint
            {
                XValue = teilstreckenEnde,
                YValue = druckAbzugApparate.GetGlobalValueInHPa()
            });
            // The table stores the running apparatus total, so the tooltip shows the sum up to
            // this position.
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung
            {
                DruckVerlust = DruckverlustAusApparatenGesamt.GetGlobalValueInHPa(),
                Position = teilstreckenEnde,
                Name = Resources.DruckVerlauf_Apparate,
                DruckverlustArt = DruckverlustArt.Apparat
            });

            var abzugRohrReibung = DruckverlustAusRohrreibungGesamt;

            // Based on the value after this section's apparatus loss, so the second friction point
            // includes it.
            var druckAbzugRohrreibungGesamt = druckAbzugApparate - abzugRohrReibung;

            // Based on the value before this section's apparatus loss, so the first friction point
            // leaves it out.
            var druckAbzugRohrreibungGesamtExterne = druckAbzugApparateExterne - DruckverlustAusRohrreibungGesamt;
            // A missing friction value counts as zero here and in both later uses.
            druckAbzugRohrreibungGesamtExterne -= teilstrecke.DruckverlustAusRohrreibung ?? DruckVerlust.Zero;
            DruckverlustAusRohrreibung.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugRohrreibungGesamtExterne.GetGlobalValueInHPa() });

            DruckverlustAusRohrreibungGesamt += teilstrecke.DruckverlustAusRohrreibung ?? DruckVerlust.Zero;
            druckAbzugRohrreibungGesamt -= teilstrecke.DruckverlustAusRohrreibung ?? DruckVerlust.Zero;
            DruckverlustAusRohrreibung.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugRohrreibungGesamt.GetGlobalValueInHPa() });

            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung
            {
                DruckVerlust = DruckverlustAusRohrreibungGesamt.GetGlobalValueInHPa(),
                Position = teilstreckenEnde,
                Name = Resources.DruckVerlauf_Rohrreibung,
                DruckverlustArt = DruckverlustArt.Rohrreibung
            });


            // Each lower category follows the same pattern: the line above minus this category's
            // running total minus the section's own value. The running total is read before it is
            // increased.
            var druckAbzugEinzelwiderstaendeGesamt = druckAbzugRohrreibungGesamt - DruckverlustAusEinzelwiderständenGesamt;
            var subtrahiereDruckverlustExtern = DruckverlustAusEinzelwiderständenGesamt;


            var druckAbzugEinzelwiderstaendeExtern = druckAbzugRohrreibungGesamtExterne - subtrahiereDruckverlustExtern ;
            // The single-resistance loss is read from the section's data for its operating case.
            druckAbzugEinzelwiderstaendeExtern -= teilstrecke.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().DruckVerlustAusEinzelwiderständenMitZetaWert;
            DruckverlustAusEinzelwiderständen.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugEinzelwiderstaendeExtern.GetGlobalValueInHPa() });

            DruckverlustAusEinzelwiderständenGesamt += teilstrecke.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().DruckVerlustAusEinzelwiderständenMitZetaWert;

            druckAbzugEinzelwiderstaendeGesamt -= teilstrecke.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().DruckVerlustAusEinzelwiderständenMitZetaWert;
            DruckverlustAusEinzelwiderständen.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugEinzelwiderstaendeGesamt.GetGlobalValueInHPa() });

            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = DruckverlustAusEinzelwiderständenGesamt.GetGlobalValueInHPa(), Position = teilstreckenEnde, Name = Resources.DruckVerlauf_Einzelwiderstände, DruckverlustArt = DruckverlustArt.Einzelwiderstand });

            // Flow dividers are stacked below single resistances in the same way as the layers
            // above.
            var druckAbzugStromteilerGesamt = druckAbzugEinzelwiderstaendeGesamt - DruckverlustAusStrömungsteilernGesamt;
            var druckAbzugExternStromteiler = druckAbzugEinzelwiderstaendeExtern;

            druckAbzugExternStromteiler -= DruckverlustAusStrömungsteilernGesamt;
            druckAbzugExternStromteiler -= teilstrecke.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().DruckVerlustAusStrömungsteilern;
            DruckVerlustAusStrömungsteilern.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugExternStromteiler.GetGlobalValueInHPa() });

            DruckverlustAusStrömungsteilernGesamt += teilstrecke.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().DruckVerlustAusStrömungsteilern;

            druckAbzugStromteilerGesamt -= teilstrecke.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().DruckVerlustAusStrömungsteilern;
            DruckVerlustAusStrömungsteilern.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugStromteilerGesamt.GetGlobalValueInHPa() });

            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = DruckverlustAusStrömungsteilernGesamt.GetGlobalValueInHPa(), Position = teilstreckenEnde, Name = Resources.DruckVerlauf_Strömungsteiler, DruckverlustArt = DruckverlustArt.Strömungsteiler});


            // Backflow preventers are the lowest layer, subtracting every category's total up to
            // this section.
            var druckAbzugRückflussGesamt = druckAbzugStromteilerGesamt - DruckverlustAusRückflussverhinderernGesamt;
            var druckAbzugRückflussExtern = druckAbzugExternStromteiler;

            druckAbzugRückflussExtern -= DruckverlustAusRückflussverhinderernGesamt;
            druckAbzugRückflussExtern -= teilstrecke.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().DruckVerlustAusRückflussverhinderern;
            DruckverlustAusRückflussverhinderern.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugRückflussExtern.GetGlobalValueInHPa() });

            DruckverlustAusRückflussverhinderernGesamt += teilstrecke.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().DruckVerlustAusRückflussverhinderern;

            druckAbzugRückflussGesamt -= teilstrecke.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().DruckVerlustAusRückflussverhinderern;
            DruckverlustAusRückflussverhinderern.Add(new ScatterDataPoint { XValue = teilstreckenEnde, YValue = druckAbzugRückflussGesamt.GetGlobalValueInHPa() });

            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = DruckverlustAusRückflussverhinderernGesamt.GetGlobalValueInHPa(), Position = teilstreckenEnde, Name = Resources.DruckVerlauf_Rückflussverhinderer, DruckverlustArt = DruckverlustArt.Rückflussverhinderer });
        }

        /// <summary>
        /// Uses only the first selected section. A null or empty selection, or a section without a
        /// stored x range, leaves the current highlight unchanged.
        /// </summary>
        public override void OnSelectedTeilstreckenChanged(IEnumerable<Teilstrecke>? selectedTeilstrecken)
        {
            var selectedTeilstrecke = selectedTeilstrecken?.FirstOrDefault();
            if (selectedTeilstrecke == null)
            {
                return;
            }

            if (!TeilstreckenAbschnitte.TryGetValue(selectedTeilstrecke, out var teilstreckenviewmodel))
            {
                return;
            }

            // `X` and `Y` of the stored range are read as the start and end position on the x
            // axis.
            var xAchsenanfangErg = teilstreckenviewmodel.X;
            var xAchsenendeErg = teilstreckenviewmodel.Y;

            var wertepaarTeilstreckenviewmodel = new WertePaar(xAchsenanfangErg,MaximumYAchse.GetGlobalValueInHPa());
            var teilstreckenenderErg = new WertePaar(xAchsenendeErg, MaximumYAchse.GetGlobalValueInHPa());

            var teilstreckenenderErg2 = new WertePaar(xAchsenendeErg, 0);
            var teilstreckenanfangErg = new WertePaar(xAchsenanfangErg, 0);

            // Corner order is top left, top right, bottom right, bottom left, spanning zero to the
            // Y-axis maximum.
            SelectedTeilstreckeSection = new List<WertePaar> { wertepaarTeilstreckenviewmodel, teilstreckenenderErg, teilstreckenenderErg2, teilstreckenanfangErg };
        }

        /// <summary>
        /// Returns the height of the section's exit above the start component's connection, in
        /// meters. The exit depends on the flow direction of the operating case, and the connection
        /// position must have a value.
        /// </summary>
        private Länge BerechneAbsoluteHöheTeilstreckenEndeStartbauteil(Teilstrecke teilstrecke, IStartBauteil startEinbauteil)
        {
            var verlaufsrichtung = Fließweg.GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke).Fließrichtung;

            return Länge.FromMeter(teilstrecke.GetAusgangsPosition(verlaufsrichtung).Z - startEinbauteil.AnschlussPosition!.Value.Z);
        }

        /// <summary>
        /// Extends the static-pressure intersection as a horizontal line from x 0 to 10.
        /// </summary>
        private void BerechneRuhedruckProjektionsGeradeImMittlerenDiagramm()
        {
            var punkt1X = new ScatterDataPoint { XValue = 0, YValue = ArmaturenKennlinieViewModel.RuhedruckSchnittpunkt.Single().YValue };
            var punkt2X = new ScatterDataPoint { XValue = 10, YValue = ArmaturenKennlinieViewModel.RuhedruckSchnittpunkt.Single().YValue };
            RuhedruckProjektionsGerade = new List<ScatterDataPoint> { punkt1X, punkt2X };
        }

        /// <summary>
        /// Same as the static-pressure line, at the y of the flow-pressure intersection.
        /// </summary>
        private void BerechneFließdruckProjektionsGeradeImMittlerenDiagramm()
        {
            var punkt1Y = new ScatterDataPoint { XValue = 0, YValue = ArmaturenKennlinieViewModel.FließdruckSchnittpunkt.Single().YValue };
            var punkt2Y = new ScatterDataPoint { XValue = 10, YValue = ArmaturenKennlinieViewModel.FließdruckSchnittpunkt.Single().YValue };
            FließdruckProjektionsGerade = new List<ScatterDataPoint> { punkt1Y, punkt2Y };
        }

        /// <summary>
        /// Looks up the table entries within 0.001 of the hovered position. If no geodetic entry
        /// matches, the displayed values stay as they were.
        /// </summary>
        public void UpdateTooltipData(double position)
        {
            // Several entries can share a position, for example the seed entries at x = 0 and a
            // zero-length first section. `FirstOrDefault` and `First` then return the earliest
            // entry in the list.
            var druckverlustAusGeodHoehe = AbsoluteDruckverlusteAnPosition.FirstOrDefault(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.GeodätischeHöhe);
            if (druckverlustAusGeodHoehe == null)
            {
                return;
            }

            // `First` cannot fail here: the seed, every `AddTeilstrecke` call and every
            // `TryReAddLastPoint` call add all seven categories at the same position.
            var druckverlustAusHauswasserzähler =
                AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Hauswasserzähler);
            var druckverlustAusApparaten =
                AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Apparat);
            var druckverlustAusRohrreibung =
                AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Rohrreibung);
            var druckverlustAusEinzelwiderständen =
                AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Einzelwiderstand);
            var druckverlustAusStömungsteilern =
                AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Strömungsteiler);
            var druckverlustAusRückflussverhinderern =
                AbsoluteDruckverlusteAnPosition.First(dv => Math.Abs(dv.Position - position) < 0.001 && dv.DruckverlustArt == DruckverlustArt.Rückflussverhinderer);

            DruckverlustAusGeodHöheAnPosition = GlobalValueToFormattedDruck(druckverlustAusGeodHoehe.DruckVerlust);
            DruckverlustAusGeodHöheAnPositionBeschreibung = Resources.Druckverlust_aus_geodätischer_Höhe + ": ";

            DruckverlustAusHauswasserzählerAnPosition = GlobalValueToFormattedDruck(druckverlustAusHauswasserzähler.DruckVerlust);
            DruckverlustAusHauswasserzählerAnPositionBeschreibung = Resources.Druckverlust_aus_Hauswasserzähler + ": ";

            DruckverlustAusApparatenAnPosition = GlobalValueToFormattedDruck(druckverlustAusApparaten.DruckVerlust);
            DruckverlustAusApparatenAnPositionBeschreibung = Resources.Druckverlust_aus_Apparaten + ": ";

            DruckverlustAusRohrreibungAnPosition = GlobalValueToFormattedDruck(druckverlustAusRohrreibung.DruckVerlust);
            DruckverlustAusRohrreibungAnPositionBeschreibung = Resources.Druckverlust_aus_Rohrreibung + ": ";

            DruckverlustAusEinzelwiderständenAnPosition = GlobalValueToFormattedDruck(druckverlustAusEinzelwiderständen.DruckVerlust);
            DruckverlustAusEinzelwiderständenAnPositionBeschreibung = Resources.Druckverlust_aus_Einzelwiderständen + ": ";

            DruckVerlustAusStrömungsteilernAnPosition = GlobalValueToFormattedDruck(druckverlustAusStömungsteilern.DruckVerlust);
            DruckVerlustAusStrömungsteilernAnPositionBeschreibung = Resources.Druckverlust_aus_Strömungsteilern + ": ";

            DruckverlustAusRückflussverhinderernAnPosition = GlobalValueToFormattedDruck(druckverlustAusRückflussverhinderern.DruckVerlust);
            DruckVerlustAusRückflussverhinderernAnPositionBeschreibung = Resources.Druckverlust_aus_Rückflussverhinderern + ": ";


            // An empty property name tells WPF bindings that all properties changed, which also
            // covers the description properties without their own notification.
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Converts a global hPa value back to a `Druck` through the converter registered for
        /// `Druck` and "HPa", using the current UI culture. It throws if no converter is registered
        /// and returns an empty string if the result is not a `Druck`.
        /// </summary>
        private string GlobalValueToFormattedDruck(double globalValue)
        {
            CommonValueTypeInfo? valueTypeInfo = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(typeof(Druck), "HPa");
            if (valueTypeInfo?.ValueConverter == null)
            {
                throw new InvalidOperationException();
            }

            var druck = valueTypeInfo.ValueConverter.ConvertBack(globalValue, typeof(Druck), null, System.Globalization.CultureInfo.CurrentUICulture) as Druck?;
            if (!druck.HasValue)
                return "";
            return druck.Value.GetGlobalDisplayStringInHPa();
        }
    }
}
