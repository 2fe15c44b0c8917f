/*
 * Builds an abstract table view model for one circulation loop. It sums the pressure losses of the
 * loop's sections, split into supply and return by comparing each section's medium with the
 * plant's supply and return media. It also adds up pipe lengths, lists apparatus and
 * regulating-valve rows, and supplies label and tooltip strings. Every per-section figure is read
 * from the data of the plant's circulation operating case. Most totals are computed on first read
 * and cached in nullable fields, where null means "not computed yet", and nothing resets them. The
 * constructor must set the loop, the plant and the ring lines before any property is read.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Pwc = Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.Views.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Extensions;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle
{
    public abstract class ZirkulationsKreisViewModel : TrinkwasserTeilstreckenFolgeViewModel
    {
        /// <summary>
        /// Cache of the per-section display rows built by ZirkulationsTeilstrecken; the supply and
        /// return friction and single-resistance sums are filtered from these rows.
        /// </summary>
        private IEnumerable<ZirkulationsTeilstrecke> _zirkulationsTeilstrecken;
        /// <summary>
        /// Passed on to the ZirkulationsKreisErgebnisViewModel that ZirkulationsTeilstrecken
        /// creates to build its section rows.
        /// </summary>
        protected readonly TrinkwasserTeilstreckenBauteilViewModelFactory TeilstreckenBauteilViewModelFactory;
        private readonly IRaumRepository _raumRepository;
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// Each nullable field below is a lazy cache for the property of matching name. A null
        /// value means "compute on next read", so a total whose computation itself yields null is
        /// recomputed on every access.
        /// </summary>
        private DruckVerlust? _druckverlustInApparaten;
        private DruckVerlust? _summeDruckverlustAusEinzelwiderständenRückflussverhindererVorlauf;
        private DruckVerlust? _summeDruckverlustAusEinzelwiderständenOhneRückflussverhindererRücklauf;
        private DruckVerlust? _summeDruckVerlustAusRohrreibungVorlauf;
        private DruckVerlust? _summeDruckVerlustAusRohrreibungRücklauf;
        private DruckVerlust? _summeDruckverlustAusStrömungsteilern;
        private List<TeilstreckenBauteilErgebnisZeile> _teilstreckenBauteilErgebnisZeilen;
        private DruckVerlust? _summeDruckverlustAusRohrreibungUndEinzelwiderständen;
        private Länge? _leitungsLängeRücklauf;
        private Länge? _leitungsLängeVorlauf;
        private DruckVerlust? _summeDruckverlustAusEinzelwiderständenMitZetawert;
        private DruckVerlust? _summeDruckverlustAusRückflussverhinderernUndKfrVentilenVorlauf;
        private DruckVerlust? _summeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf;
        private DruckVerlust? _verfügbarerDruckVerlustProMeter;
        private DruckVerlust? _summeDerDruckverlusteInReguliereinrichtungen;
        private DruckVerlust? _druckdifferenzDerZirkulationspumpen;
        private DruckVerlust? _summeDruckVerlustInReguliereinrichtungen;
        private DruckVerlust? _summeDruckVerlustInApparaten;

        /// <summary>
        /// Selects the per-section result data used throughout: every
        /// GetTeilstreckenDatenDesBetriebsFalls call in this class passes this operating case.
        /// </summary>
        public BetriebsFall ZirkulationsAnlageBetriebsFall
        {
            get { return ZirkulationsAnlage.ZirkulationsBetriebsFall; }
        }

        private Medium ZirkulationsAnlageVorlaufMedium
        {
            get { return ZirkulationsAnlage.VorlaufMedium; }
        }

        private Medium ZirkulationsAnlageRücklaufMedium
        {
            get { return ZirkulationsAnlage.RücklaufMedium; }
        }

        public ITrinkwasserZirkulationsAnlage ZirkulationsAnlage { get; }

        public ITrinkwasserZirkulationsKreis ZirkulationsKreis { get; }

        public DruckVerlust DruckverlustImTrinkwasserErwärmer { get; set; }

        public DruckVerlust DruckverlustImZirkulationsRegulierVentil { get; set; }

        /// <summary>
        /// For each apparatus on each section, the loss is computed at that section's circulation
        /// flow and then summed. The total is computed once, and later reads return the cached
        /// value.
        /// </summary>
        public DruckVerlust DruckverlustInApparaten => _druckverlustInApparaten ?? (_druckverlustInApparaten = ZirkulationsKreis.Teilstrecken.SelectMany(ts => ts.Einbauteile.OfType<IApparateDruckverlust>(), (ts, ap) => DruckverlustInApparat(ap, ts)).Sum()).Value;

        /// <summary>
        /// Asks the apparatus for its loss at the section's volume flow in the circulation case.
        /// The flow must be set, because .Value is read on the nullable flow.
        /// </summary>
        public DruckVerlust DruckverlustInApparat(IApparateDruckverlust apparat, Teilstrecke teilstrecke)
        {
            return apparat.BerechneDruckverlust(ZirkulationsAnlageBetriebsFall, teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().Volumenstrom.Value);
        }

        /// <summary>
        /// Adds the two private cached totals. For example, 20 hPa in apparatus and 35 hPa in
        /// regulating valves give 55 hPa. Only regulating valves with a Kv value contribute.
        /// </summary>
        public DruckVerlust SummeDruckVerlustInApparatenUndRegulierventilen
        {
            get { return SummeDruckVerlustInApparaten + SummeDruckVerlustInReguliereinrichtungen; }
        }

        /// <summary>
        /// Filters the section rows to those whose medium equals the plant's supply medium and sums
        /// their DruckVerlustAusEinzelwiderständenOhneRückflussverhindererInhpa values, in hPa,
        /// back into a DruckVerlust. Sections with neither medium fall into neither the supply nor
        /// the return sum.
        /// </summary>
        public DruckVerlust SummeDruckverlustAusEinzelwiderständenRückflussverhindererVorlauf => _summeDruckverlustAusEinzelwiderständenRückflussverhindererVorlauf ?? (_summeDruckverlustAusEinzelwiderständenRückflussverhindererVorlauf = DruckVerlust.FromHPa(ZirkulationsTeilstrecken.Where(z => z.Medium == ZirkulationsAnlageVorlaufMedium).Select(z => z.DruckVerlustAusEinzelwiderständenOhneRückflussverhindererInhpa).Sum())).Value;

        /// <summary>
        /// Return-side counterpart of the sum above: same column, filtered on the plant's return
        /// medium.
        /// </summary>
        public DruckVerlust SummeDruckverlustAusEinzelwiderständenOhneRückflussverhindererRücklauf => _summeDruckverlustAusEinzelwiderständenOhneRückflussverhindererRücklauf ?? (_summeDruckverlustAusEinzelwiderständenOhneRückflussverhindererRücklauf = DruckVerlust.FromHPa(ZirkulationsTeilstrecken.Where(z => z.Medium == ZirkulationsAnlageRücklaufMedium).Select(z => z.DruckVerlustAusEinzelwiderständenOhneRückflussverhindererInhpa).Sum())).Value;

        /// <summary>
        /// Builds flat display rows from a freshly created result view model. The build reruns
        /// whenever the cache is null or holds no rows, so a loop with no sections repeats it on
        /// every read.
        /// </summary>
        public IEnumerable<ZirkulationsTeilstrecke> ZirkulationsTeilstrecken
        {
            get
            {
                if (_zirkulationsTeilstrecken == null || !_zirkulationsTeilstrecken.Any())
                {
                    // The result view model is built from the same loop, plant, ring lines,
                    // factory and repositories this instance holds. Its section view models exist
                    // only after SetTeilstreckenErgebnisViewModels has run.
                    var zirkulationsKreisErgebnisViewModel = new ZirkulationsKreisErgebnisViewModel(ZirkulationsKreis, ZirkulationsAnlage, Ringleitungen, TeilstreckenBauteilViewModelFactory, _raumRepository, _materialRepository);
                    zirkulationsKreisErgebnisViewModel.SetTeilstreckenErgebnisViewModels();
                    var zirkulationsTeilstreckeErgebnisViewModels = zirkulationsKreisErgebnisViewModel.TeilstreckenViewModels.ToArray();
                    // Select is deferred and only the view models are materialised. Each
                    // enumeration of the cached sequence therefore projects fresh row objects.
                    // Missing optional values become 0.0, except the inner diameter, which stays
                    // null. Mean velocity, volume flow and zeta value are read with .Value and
                    // must be present. The two single-resistance columns are both filled from
                    // DruckVerlustAusEinzelwiderständenMitZetaWert.
                    _zirkulationsTeilstrecken = zirkulationsTeilstreckeErgebnisViewModels.Select(teilstreckeErgebnisViewModel => new ZirkulationsTeilstrecke
                                                                                                                                 {
                                                                                                                                     Medium = teilstreckeErgebnisViewModel.Teilstrecke.Medium,
                                                                                                                                     LaufendeNummer = teilstreckeErgebnisViewModel.LaufendeNummer,
                                                                                                                                     LängeInMeter = teilstreckeErgebnisViewModel.LängeDerTeilstrecke.InMeter,
                                                                                                                                     FließgeshwindigkeitInmpros = teilstreckeErgebnisViewModel.MittlereFließgeschwindigkeit.Value.InMeterProSec,
                                                                                                                                     InnenDurchmesserInmm = teilstreckeErgebnisViewModel.Innendurchmesser is Durchmesser i ? (double?)i.InMilliMeter : null,
                                                                                                                                     DämmungInProzent = teilstreckeErgebnisViewModel.DämmungsGradNachNorm is Verhältnis v ? v.InProzent : 0.0,
                                                                                                                                     TeilstreckenTyp = teilstreckeErgebnisViewModel.LeitungtypDisplayName,
                                                                                                                                     Werkstoff = teilstreckeErgebnisViewModel.Werkstoff,
                                                                                                                                     Nennweite = teilstreckeErgebnisViewModel.Nennweite,
                                                                                                                                     ZirkulationsVolumenstromInLproh = teilstreckeErgebnisViewModel.Teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().Volumenstrom.Value.InLtrProH,
                                                                                                                                     Rwert = teilstreckeErgebnisViewModel.Rohrreibungsdruckgefälle is RWert r ? r.InHPaProM : 0.0,
                                                                                                                                     DruckVerlustAusRohrreibungInhpa = teilstreckeErgebnisViewModel.DruckverlustAusRohrreibung is DruckVerlust d ? d.InHPa : 0.0,
                                                                                                                                     ZetaWert = teilstreckeErgebnisViewModel.Teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().GetZetaWert().Value,
                                                                                                                                     DruckVerlustAusEinzelwiderständenInhpa = teilstreckeErgebnisViewModel.DruckVerlustAusEinzelwiderständenMitZetaWert is DruckVerlust dz ? dz.InHPa : 0.0,
                                                                                                                                     DruckVerlustAusEinzelwiderständenOhneRückflussverhindererInhpa = teilstreckeErgebnisViewModel.DruckVerlustAusEinzelwiderständenMitZetaWert is DruckVerlust dv ? dv.InHPa : 0.0,
                                                                                                                                     DruckVerlustAusRohrreibungUndEinzelwiderständenInhpa = teilstreckeErgebnisViewModel.DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert is DruckVerlust df ? df.InHPa : 0.0,
                                                                                                                                     Teilstrecke = teilstreckeErgebnisViewModel.Teilstrecke,
                                                                                                                                 });
                }
                // Returns the cached projection. Because it is deferred, callers that enumerate it
                // several times get separate row instances each time.
                return _zirkulationsTeilstrecken;
            }
        }

        /// <summary>
        /// Sums the per-row friction loss in hPa over rows whose medium is the plant's supply
        /// medium.
        /// </summary>
        public DruckVerlust SummeDruckVerlustAusRohrreibungVorlauf => _summeDruckVerlustAusRohrreibungVorlauf ?? (_summeDruckVerlustAusRohrreibungVorlauf = DruckVerlust.FromHPa(ZirkulationsTeilstrecken.Where(z => z.Medium == ZirkulationsAnlageVorlaufMedium).Select(z => z.DruckVerlustAusRohrreibungInhpa).Sum())).Value;

        /// <summary>
        /// Sums the per-row friction loss in hPa over rows whose medium is the plant's return
        /// medium.
        /// </summary>
        public DruckVerlust SummeDruckVerlustAusRohrreibungRücklauf => _summeDruckVerlustAusRohrreibungRücklauf ?? (_summeDruckVerlustAusRohrreibungRücklauf = DruckVerlust.FromHPa(ZirkulationsTeilstrecken.Where(z => z.Medium == ZirkulationsAnlageRücklaufMedium).Select(z => z.DruckVerlustAusRohrreibungInhpa).Sum())).Value;

        /// <summary>
        /// Total friction loss of both sides. For example, 18 hPa supply and 12 hPa return give 30
        /// hPa.
        /// </summary>
        public DruckVerlust SummeDruckVerlustAusRohrreibungPwhPwhc
        {
            get
            {
                return SummeDruckVerlustAusRohrreibungVorlauf + SummeDruckVerlustAusRohrreibungRücklauf;
            }
        }

        /// <summary>
        /// Return-side total of single resistances, friction, and check-valve/KFR-valve losses.
        /// </summary>
        public DruckVerlust DruckVerlustAusRohrreibungUndEinzelwiderständenRücklauf
        {
            get
            {
                // The whole total depends on the check-valve sum existing. If that sum is null,
                // Zero is returned even when friction and single resistances are non-zero.
                if (SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf != null)
                {
                    // For example, 30 hPa single resistances, 12 hPa friction and 5 hPa check
                    // valves give 47 hPa.
                    return SummeDruckverlustAusEinzelwiderständenOhneRückflussverhindererRücklauf + SummeDruckVerlustAusRohrreibungRücklauf + SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf.Value;
                }
                return DruckVerlust.Zero;
            }
        }

        /// <summary>
        /// Adds each section's flow-divider loss from the circulation case data over all sections,
        /// with no split into supply and return.
        /// </summary>
        public override DruckVerlust? SummeDruckverlustAusStrömungsteilern => _summeDruckverlustAusStrömungsteilern ?? (_summeDruckverlustAusStrömungsteilern = ZirkulationsKreis.Teilstrecken.Sum(ts => ts.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().DruckVerlustAusStrömungsteilern));

        /// <summary>
        /// Lazily fills the row list once: apparatus rows first, then regulating-valve rows, each
        /// in section order.
        /// </summary>
        public IEnumerable<TeilstreckenBauteilErgebnisZeile> TeilstreckenBauteilErgebnisZeilen
        {
            get
            {
                if (_teilstreckenBauteilErgebnisZeilen == null)
                {
                    _teilstreckenBauteilErgebnisZeilen = new List<TeilstreckenBauteilErgebnisZeile>();
                    AddApparateToTeilstreckenBauteilErgebnisZeile();
                    AddRegulierventileToTeilstreckenBauteilErgebnisZeile();
                }

                // Hands out an array copy, so callers cannot change the cached list. When no rows
                // exist, it returns one default-constructed row instead of an empty sequence.
                return _teilstreckenBauteilErgebnisZeilen.Any() ? _teilstreckenBauteilErgebnisZeilen.ToArray() : new[] { new TeilstreckenBauteilErgebnisZeile() };
            }
        }

        /// <summary>
        /// Appends to _teilstreckenBauteilErgebnisZeilen, which the caller must have created first.
        /// Each row's loss comes from DruckverlustInReguliereinrichtung at the section's
        /// circulation flow.
        /// </summary>
        private void AddRegulierventileToTeilstreckenBauteilErgebnisZeile()
        {
            // One row per regulating valve with a Kv value, tagged with the fixed code "ZRV".
            var teilstreckenBauteilErgebnisZeilen2 =
                                                     ZirkulationsKreis.Teilstrecken.SelectMany(teilstrecke => teilstrecke.Bauteile.OfType<RegulierVentil>().Where(regulierventil => regulierventil.Merkmale.KvWert.HasValue), (teilstrecke, regulierventil) => new TeilstreckenBauteilErgebnisZeile
                                                                                                                                                                             {
                                                                                                                                                                                 Druckverlust = DruckverlustInReguliereinrichtung(regulierventil, teilstrecke),
                                                                                                                                                                                 Artikelbezeichnung = regulierventil.GetBauteilBeschreibung(_materialRepository),
                                                                                                                                                                                 TeilstreckenNummer = teilstrecke.Merkmale.TeilstreckenNummer,
                                                                                                                                                                                 BauteilKürzel = "ZRV"
                                                                                                                                                                             });
            // Valves without a Kv value were filtered out above, so
            // DruckverlustInReguliereinrichtung never sees a missing Kv value here.
            _teilstreckenBauteilErgebnisZeilen.AddRange(teilstreckenBauteilErgebnisZeilen2);
        }

        /// <summary>
        /// Pairs each apparatus with its section, computes its loss once, and maps the pair to a
        /// row. Description and short code are taken from the apparatus's HauptBauteil.
        /// </summary>
        private void AddApparateToTeilstreckenBauteilErgebnisZeile()
        {
            // The apparatus is cast to IRohrnetzBauteil to reach HauptBauteil. An apparatus that
            // does not implement that interface throws InvalidCastException when this sequence is
            // enumerated.
            var teilstreckenBauteilErgebnisZeilen = ZirkulationsKreis.Teilstrecken.SelectMany(teilstrecke => teilstrecke.Einbauteile.OfType<IApparateDruckverlust>(), (teilstrecke, apparat) => new { teilstrecke, apparat })
                                                                                    .Select(a => new { a, druckverlust = DruckverlustInApparat(a.apparat, a.teilstrecke) })
                                                                                    .Select(a => new TeilstreckenBauteilErgebnisZeile
                                                                                                 {
                                                                                                     Druckverlust = a.druckverlust,
                                                                                                     Artikelbezeichnung = ((IRohrnetzBauteil)a.a.apparat).HauptBauteil.GetBauteilBeschreibung(_materialRepository),
                                                                                                     TeilstreckenNummer = a.a.teilstrecke.Merkmale.TeilstreckenNummer,
                                                                                                     BauteilKürzel = ((IRohrnetzBauteil)a.a.apparat).HauptBauteil.BauteilKürzel
                                                                                                 });
            // Enumerating happens here, so any loss computation or cast failure surfaces during
            // AddRange.
            _teilstreckenBauteilErgebnisZeilen.AddRange(teilstreckenBauteilErgebnisZeilen);
        }

        /// <summary>
        /// Supply-side total: single resistances plus friction, with flow-divider and supply
        /// check-valve losses added only when they are not null.
        /// </summary>
        public DruckVerlust DruckVerlustAusRohrreibungEinzelwiderständenUndStrömungsteilernVorlauf
        {
            get
            {
                // The flow-divider sum added below covers all sections, not only supply sections.
                var sum = SummeDruckverlustAusEinzelwiderständenRückflussverhindererVorlauf + SummeDruckVerlustAusRohrreibungVorlauf;
                // A null term is skipped rather than making the whole sum null. For example, 25 +
                // 15 with a null flow-divider sum and 4 hPa check valves gives 44 hPa.
                if (SummeDruckverlustAusStrömungsteilern != null)
                {
                    sum += SummeDruckverlustAusStrömungsteilern.Value;
                }

                if (SummeDruckverlustAusRückflussverhinderernUndKfrVentilenVorlauf != null)
                {
                    sum += SummeDruckverlustAusRückflussverhinderernUndKfrVentilenVorlauf.Value;
                }

                return sum;
            }
        }

        /// <summary>
        /// Delegates to the GetApparateDruckverlustOhneHausanschlussZählerOderLeitung extension on
        /// this view model.
        /// </summary>
        public override DruckVerlust? ApparateDruckverluste
        {
            get { return this.GetApparateDruckverlustOhneHausanschlussZählerOderLeitung(); }
        }

        public double KvWertZirkulationsRegulierVentil { get; set; }

        /// <summary>
        /// Returns Zero on every read; nothing in this class sets it.
        /// </summary>
        public Druck PumpendruckDifferenz
        {
            get { return Druck.Zero; }
        }

        /// <summary>
        /// Uses the pressure stage of the loop's return flow path, not of its supply path.
        /// </summary>
        public override string DruckstufenId
        {
            get { return BerechneDruckstufenNummer(ZirkulationsKreis.RücklaufFließweg.Druckstufe); }
        }

        /// <summary>
        /// The stage number formatted with ToString and the current culture.
        /// </summary>
        protected string BerechneDruckstufenNummer(IDruckstufe druckstufe)
        {
            return druckstufe.Nummer.ToString();
        }

        /// <summary>
        /// Per section, adds the friction loss and the zeta-based single-resistance loss from the
        /// circulation case data, then totals across all sections, supply and return together.
        /// </summary>
        public override DruckVerlust? SummeDruckverlustAusRohrreibungUndEinzelwiderständen
        {
            get { return _summeDruckverlustAusRohrreibungUndEinzelwiderständen ?? (_summeDruckverlustAusRohrreibungUndEinzelwiderständen = ZirkulationsKreis.Teilstrecken.Select(t => t.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().DruckVerlustAusRohrreibung + t.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().DruckVerlustAusEinzelwiderständenMitZetaWert).Sum()); }
        }

        /// <summary>
        /// Always null for a circulation loop, so the base class gets no friction total from here.
        /// </summary>
        public override DruckVerlust? SummeDruckverlustAusRohrreibung
        {
            get { return null; }
        }

        /// <summary>
        /// Sums Länge over the loop's return sections. The loop object defines which sections
        /// count, not the medium filter used elsewhere.
        /// </summary>
        public Länge LeitungsLängeRücklauf
        {
            get { return _leitungsLängeRücklauf ?? (_leitungsLängeRücklauf = ZirkulationsKreis.Rücklauf.Select(t => t.Länge).Sum()).Value; }
        }

        /// <summary>
        /// Sums Länge over the loop's supply sections, cached after the first read.
        /// </summary>
        public Länge LeitungsLängeVorlauf
        {
            get { return _leitungsLängeVorlauf ?? (_leitungsLängeVorlauf = ZirkulationsKreis.Vorlauf.Select(t => t.Länge).Sum()).Value; }
        }

        /// <summary>
        /// Circulation loops report no other flow paths to the same consumer, so both overrides
        /// return an empty string.
        /// </summary>
        public override string WeitereFließwegeZumSelbenVerbraucher
        {
            get { return string.Empty; }
        }

        public override string WeitereFließwegeZumSelbenVerbraucherToolTip
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// All sections' single-resistance losses minus the return-side check-valve sum. If that
        /// sum is null, the lifted subtraction gives null, which is stored as "uncomputed" and
        /// recomputed on each read. For example, 60 hPa minus 5 hPa gives 55 hPa.
        /// </summary>
        public override DruckVerlust? SummeDruckverlustAusEinzelwiderständenMitZetawert
        {
            get
            {
                return _summeDruckverlustAusEinzelwiderständenMitZetawert
                       ?? (_summeDruckverlustAusEinzelwiderständenMitZetawert =
                               (ZirkulationsKreis.Teilstrecken
                                                 .Select(t => t.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().DruckVerlustAusEinzelwiderständen)
                                                 .Sum() -
                                SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf));
            }
        }

        /// <summary>
        /// Check-valve losses of sections whose medium is the plant's supply medium, filtered on
        /// the loop's sections directly rather than on the display rows.
        /// </summary>
        public DruckVerlust? SummeDruckverlustAusRückflussverhinderernUndKfrVentilenVorlauf
        {
            get
            {
                return _summeDruckverlustAusRückflussverhinderernUndKfrVentilenVorlauf
                       ?? (_summeDruckverlustAusRückflussverhinderernUndKfrVentilenVorlauf =
                           (ZirkulationsKreis.Teilstrecken
                                             .Where(r => r.Medium == ZirkulationsAnlageVorlaufMedium)
                                             .Select(t => t.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().DruckVerlustAusRückflussverhinderern)
                                             .Sum()));
            }
        }

        /// <summary>
        /// Check-valve losses of sections whose medium is the plant's return medium. Its null state
        /// decides whether DruckVerlustAusRohrreibungUndEinzelwiderständenRücklauf returns a sum or
        /// Zero, and whether SummeDruckverlustAusEinzelwiderständenMitZetawert is null.
        /// </summary>
        public override DruckVerlust? SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf
        {
            get
            {
                return _summeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf
                       ?? (_summeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf =
                           (ZirkulationsKreis.Teilstrecken
                                             .Where(r => r.Medium == ZirkulationsAnlageRücklaufMedium)
                                             .Select(t => t.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().DruckVerlustAusRückflussverhinderern)
                                             .Sum()));
            }
        }

        /// <summary>
        /// Cached conversion of the plant's target R value, computed once per instance.
        /// </summary>
        public override DruckVerlust VerfügbarerDruckVerlustProMeter => _verfügbarerDruckVerlustProMeter ?? (_verfügbarerDruckVerlustProMeter = GetDruckVerlustProMeter()).Value;

        private DruckVerlust GetDruckVerlustProMeter()
        {
            // Carries the number over unchanged from hPa/m to hPa. For example, a target of 1.5
            // hPa/m becomes a DruckVerlust of 1.5 hPa.
            return DruckVerlust.FromHPa(ZirkulationsAnlage.RWertVorgabe.InHPaProM);
        }

        /// <summary>
        /// Protected, so it only runs from a derived class.
        /// </summary>
        protected ZirkulationsKreisViewModel(ITrinkwasserZirkulationsKreis zirkulationsKreis,
                                             ITrinkwasserZirkulationsAnlage zirkulationsAnlage,
                                             IEnumerable<Ringleitung> ringleitungen,
                                             TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
                                             IRaumRepository raumRepository,
                                             IMaterialRepository materialRepository)
            : base(zirkulationsKreis.Teilstrecken, zirkulationsKreis.Id, zirkulationsKreis.RücklaufFließweg.LaufendeNummer, zirkulationsKreis.RücklaufFließweg.Medium, raumRepository)
        {
            // All collaborators are stored here because the lazy properties use them later, above
            // all ZirkulationsTeilstrecken, which passes every one on.
            TeilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
            _raumRepository = raumRepository;
            _materialRepository = materialRepository;
            ZirkulationsKreis = zirkulationsKreis;
            ZirkulationsAnlage = zirkulationsAnlage;
            // Ringleitungen has only a getter, so this constructor is the only place it is set.
            Ringleitungen = ringleitungen;
        }

        /// <summary>
        /// Supplies the circulation-case volume flow of a section to base-class loss calculations.
        /// The flow must be present.
        /// </summary>
        public override Volumenstrom GetVolumenstromFürDruckVerluste(Teilstrecke teilstrecke)
        {
            return teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().Volumenstrom.Value;
        }

        /// <summary>
        /// Computes the valve loss from its Kv value and the section's circulation flow via
        /// HydraulicCalculator. Both nullable values are read with .Value, so callers must filter
        /// out valves without a Kv value, as every caller here does.
        /// </summary>
        public DruckVerlust DruckverlustInReguliereinrichtung(RegulierVentil regulierVentil, Teilstrecke teilstrecke)
        {
            return HydraulicCalculator.BerechneDruckverlust(regulierVentil.Merkmale.KvWert.Value, teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsAnlageBetriebsFall).GetTrinkwasserDaten().Volumenstrom.Value);
        }

        /// <summary>
        /// Gives the same total as the private SummeDruckVerlustInReguliereinrichtungen, in its own
        /// cache and as a nullable result: valves with a Kv value on any section, each at its
        /// section's circulation flow.
        /// </summary>
        public override DruckVerlust? SummeDerDruckverlusteInReguliereinrichtungen => _summeDerDruckverlusteInReguliereinrichtungen ?? (_summeDerDruckverlusteInReguliereinrichtungen = ZirkulationsKreis.Teilstrecken
                                                                                                                                                                                        .SelectMany(
                                                                                                                                                                                                    teilstrecke =>
                                                                                                                                                                                                    teilstrecke.Bauteile.OfType<RegulierVentil>(),
                                                                                                                                                                                                    (teilstrecke, bauteil) => new { teilstrecke, bauteil })
                                                                                                                                                                                        .Where(a => a.bauteil.Merkmale.KvWert.HasValue)
                                                                                                                                                                                        .Select(a => DruckverlustInReguliereinrichtung(a.bauteil, a.teilstrecke))
                                                                                                                                                                                        .Sum());

        /// <summary>
        /// Sums the pressure difference of every pump fitted on any section of the loop.
        /// </summary>
        public override DruckVerlust? DruckdifferenzDerZirkulationspumpen => _druckdifferenzDerZirkulationspumpen ?? (_druckdifferenzDerZirkulationspumpen = ZirkulationsKreis.Teilstrecken
                                                                                                                                                                .SelectMany(
                                                                                                                                                                            teilstrecke =>
                                                                                                                                                                            teilstrecke.Einbauteile.OfType<Pumpe>(),
                                                                                                                                                                            (teilstrecke, bauteil) => DruckdifferenzDerZirkulationspumpe(bauteil))
                                                                                                                                                                .Sum());

        /// <summary>
        /// A pump without a set PumpenDruckdifferenz throws here, because .Value is read on it.
        /// </summary>
        public DruckVerlust DruckdifferenzDerZirkulationspumpe(Pumpe pumpe) => pumpe.PumpenDruckdifferenz.Value;

        /// <summary>
        /// All regulating valves that have a Kv value. Feeds
        /// SummeDruckVerlustInApparatenUndRegulierventilen.
        /// </summary>
        private DruckVerlust SummeDruckVerlustInReguliereinrichtungen => _summeDruckVerlustInReguliereinrichtungen ?? (_summeDruckVerlustInReguliereinrichtungen = ZirkulationsKreis.Teilstrecken.SelectMany(teilstrecke => teilstrecke.Bauteile.OfType<RegulierVentil>().Where(regulierVentil => regulierVentil.Merkmale.KvWert.HasValue), (teilstrecke, regulierVentil) => new { Druckverlust = DruckverlustInReguliereinrichtung(regulierVentil, teilstrecke) }).Select(a => a.Druckverlust).Sum()).Value;

        /// <summary>
        /// Sums each apparatus loss over all sections, cached once. It feeds
        /// SummeDruckVerlustInApparatenUndRegulierventilen and matches the value of
        /// DruckverlustInApparaten.
        /// </summary>
        private DruckVerlust SummeDruckVerlustInApparaten => _summeDruckVerlustInApparaten ?? (_summeDruckVerlustInApparaten = ZirkulationsKreis.Teilstrecken.SelectMany(teilstrecke => teilstrecke.Einbauteile.OfType<IApparateDruckverlust>(), (teilstrecke, apparat) => new { Druckverlust = DruckverlustInApparat(apparat, teilstrecke) }).Select(a => a.Druckverlust).Sum()).Value;

        /// <summary>
        /// Display text of the plant's supply medium, used in the tooltip suffixes below.
        /// </summary>
        public string VorlaufMedium
        {
            get { return ZirkulationsAnlageVorlaufMedium.GetDescription(); }
        }
        public string RücklaufMedium
        {
            get { return ZirkulationsAnlageRücklaufMedium.GetDescription(); }
        }
        /// <summary>
        /// Wraps the medium text as a suffix. A description X gives " (X)", which is appended to a
        /// tooltip resource.
        /// </summary>
        private string VorlaufPostFix
        {
            get { return " (" + VorlaufMedium + ")"; }
        }
        private string RücklaufPostFix
        {
            get { return " (" + RücklaufMedium + ")"; }
        }
        /// <summary>
        /// Picks the cold-water label only when the plant's thermal generator is a
        /// KaltwasserKühler; any other generator, including null, gives the warm-water label.
        /// </summary>
        public string WasserTyp
        {
            get
            {
                return ZirkulationsAnlage.ThermischerErzeuger is Pwc.KaltwasserKühler
                                                               ? Properties.Resources.ZirkulationsKreisViewModel_WasserTyp_Kaltwasser
                                                               : Properties.Resources.ZirkulationsKreisViewModel_WasserTyp_Warmwasser;
            }
        }

        // Tooltip
        public string ToolTipLeitungslängeVorlauf
        {
            // Same base text for supply, return and total length, told apart only by the medium
            // suffix.
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipLeitungslänge + VorlaufPostFix; }
        }
        public string ToolTipLeitungslängeRücklauf
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipLeitungslänge + RücklaufPostFix; }
        }
        public string ToolTipLeitungslängeGesamt
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipLeitungslänge; }
        }
        public string ToolTipVerfügbaresRohrreibungsgefälle
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipVerfügbaresRohrreibungsgefälle; }
        }
        public string ToolTipVerfügbareDruckdifferenz
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipVerfügbareDruckdifferenz; }
        }
        public string ToolTipDruckverlustAusRohrreibungRücklauf
        {
            get { return Properties.Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustAusRohrreibung + RücklaufPostFix; }
        }
        public string ToolTipDruckverlustAusEinzelwiderständenRücklauf
        {
            get { return Properties.Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustAusEinzelwiderständen + RücklaufPostFix; }
        }
        public string ToolTipDruckverlustAusRückflussverhinderernRücklauf
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipDruckverlustAusRückflussverhinderern + RücklaufPostFix; }
        }
        public string ToolTipDruckverlustAusRückflussverhinderernVorlauf
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipDruckverlustAusRückflussverhinderern + VorlaufPostFix; }
        }
        public string ToolTipDruckverlustInZirkulationsleitungen
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipDruckverlustInZirkulationsleitungen; }
        }
        public string ToolTipDruckverlustAusRohrreibungVorlauf
        {
            get { return Properties.Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustAusRohrreibung + VorlaufPostFix; }
        }
        public string ToolTipDruckverlustAusEinzelwiderständen
        {
            // The generic single-resistance tooltip carries the supply medium suffix.
            get { return Properties.Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustAusEinzelwiderständen + VorlaufPostFix; }
        }
        public string ToolTipDruckverlustAusStrömungsteilern
        {
            get { return Properties.Resources.EntnahmeFließwegViewModel_ToolTipDruckverlustAusStrömungsteilern; }
        }
        public string ToolTipDruckverlustAusKfrVentilen
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipDruckverlustAusKfrVentilen; }
        }
        public string ToolTipDruckverlustAusRückflussverhinderern
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipDruckverlustAusRückflussverhinderern; }
        }
        public string ToolTipDruckverlustInVorlaufLeitungen
        {
            // Inserts the cold- or warm-water label from WasserTyp into the resource format
            // string.
            get { return string.Format(Properties.Resources.ZirkulationsKreisViewModel_ToolTipDruckverlustInVorlaufLeitungen, WasserTyp); }
        }
        public string ToolTipDruckverlustApparate
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipDruckverlustApparate; }
        }
        public string ToolTipFörderdruckZirkulationspumpe
        {
            get { return Properties.Resources.ZirkulationsKreisViewModel_ToolTipFörderdruckZirkulationspumpe; }
        }
        /// <summary>
        /// Ring lines given to the constructor and passed to the result view model that builds the
        /// section rows.
        /// </summary>
        public IEnumerable<Ringleitung> Ringleitungen { get; }
        public string RückUndRücklaufMedium
        {
            // Prefixes the return medium's display text with "Rück,".
            get {return "Rück," + RücklaufMedium;}
        }
    }
}
