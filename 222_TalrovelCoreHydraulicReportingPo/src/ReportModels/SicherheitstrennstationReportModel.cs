/*
 * Builds the rows of a pressure-stage report from the stage's withdrawal flow paths and one DIN
 * 1988 flow result, and lazily renders a characteristic-curve bitmap. The constructor reads that
 * result from the first section of the first flow path. It also sets up the chart, which is only
 * drawn when read. Row building runs once, on first read of the row property, and then stays
 * cached. It collects the consumers of each flow path except hydrants. It groups them into rows by
 * name, usage type and flow, then assigns each row a peak flow. Finally it adds summary rows for
 * largest consumer, continuous flows and peak flow, and orders everything by sort id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.Views.Kennlinien;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class SicherheitstrennstationReportModel : DruckstufeUndTrennstationReportModel
    {
        private readonly TrinkwasserOptionen _trinkwasserOptionen;
        private readonly NutzungsartImageRepository _nutzungsartImageRepository;
        private readonly ITeilstreckenVolumenstromNachDin1988 _teilstreckenVolumenstromNachDin1988;
        private readonly IMaterialRepository _materialRepository;
        private readonly IDruckstufe _druckstufe;
        /// <summary>
        /// Null until the row property is first read; it then holds the finished, ordered row list
        /// for the life of the object.
        /// </summary>
        private IEnumerable<NpwZeileReportModel> _sicherheitstrennstationZeilenReportModels;
        private readonly LazyChartImage _lazyChartImage;

        private IStartBauteil TrennstationStartBauteil => _druckstufe.StartBauteil;

        public SicherheitstrennstationReportModel(IMaterialRepository materialRepository, IDruckstufe druckstufe, IKennlinienDependencies kennlinienDependencies, TrinkwasserOptionen trinkwasserOptionen, ITrinkwasserReportOptionenProvider optionenProvider, NutzungsartImageRepository nutzungsartImageRepository)
            : base(trinkwasserOptionen, optionenProvider)
        {
            _trinkwasserOptionen = trinkwasserOptionen;
            _nutzungsartImageRepository = nutzungsartImageRepository;
            _materialRepository = materialRepository;
            _druckstufe = druckstufe;
            // Defers bitmap creation until Kennlinie is read; the curve is drawn for the stage's
            // start component at 700 by 350, using the stage's first flow path.
            _lazyChartImage = new LazyChartImage(() =>
                            KennlinienBitmapFactory.Create(kennlinienDependencies, TrennstationStartBauteil, null, null, 700, 350, showChartHeader: false, false, 
                                    druckstufe.Fließwege.FirstOrDefault(), fw =>
                                                                                    {
                                                                                        return druckstufe.Fließwege.FirstOrDefault();
                                                                                    }, null, true));
            
            // First() throws when the stage has no flow paths or the first one has no sections, so
            // construction needs at least one of each; every peak flow below comes from this
            // single result.
            _teilstreckenVolumenstromNachDin1988 =
                druckstufe.Fließwege.First().Teilstrecken.First().AuslegungsFall.GetErgebnis<ITeilstreckenVolumenstromNachDin1988>();
        }

        public string Bauteilbezeichnung => TrennstationStartBauteil.ParentBauteil.BauteilId;
        public Bitmap HerstellerLogo { get; set; }
        public Bitmap ProduktBild { get; set; }

        /// <summary>
        /// The first read renders the chart through the lazy wrapper; construction does not.
        /// </summary>
        public Bitmap Kennlinie => _lazyChartImage.Bitmap;

        public string QrCode { get; set; }
        public string Kurztext1 { get; set; }
        public string Kurztext2 { get; set; }
        public DruckVerlust Pumpenförderdruck { get; set; }
        public Volumenstrom Pumpenfördermenge { get; set; }
        /// <summary>
        /// The ?? assignment computes the rows on first access only, so rows reflect the stage's
        /// state at that moment, not at construction.
        /// </summary>
        public IEnumerable<NpwZeileReportModel> SicherheitstrennstationZeilenReportModels => _sicherheitstrennstationZeilenReportModels ?? (_sicherheitstrennstationZeilenReportModels = BerechneZeilenReportModels());


        private IEnumerable<NpwZeileReportModel> BerechneZeilenReportModels()
        {
            // Maps each withdrawal flow path to its consumer; hydrants are left out here and so
            // never appear in any row or in the largest-consumer search.
            var fließwegVerbraucher = new Dictionary<IPwcPwhEntnahmeFließweg, IEinzelVerbraucher>();
            foreach (var entnahmeFließweg in _druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>())
            {
                var verbraucher = entnahmeFließweg.GetVerbraucher();
                if (!(verbraucher is Hydrant))
                {
                    fließwegVerbraucher[entnahmeFließweg] = verbraucher;
                }
            }

            // Materialized once so the same model instances are compared by the Where and Except
            // calls below.
            var entnahmestellen = GetEntnahmestellen(fließwegVerbraucher).ToList();

            Volumenstrom? größterVolumenstrom = null;
            VerbraucherReportModel größterVerbraucher = null;
            // Finds the largest single consumer, skipping flow paths whose main component is a
            // pressure-regulating unit; the indexer lookup relies on every model's flow path being
            // a key of the dictionary.
            foreach (var verbraucherReportModel in entnahmestellen
                         .Where(e => e.Fließweg == null || !(fließwegVerbraucher[e.Fließweg].HauptBauteil is DruckRegulierungsEinheit))
                         .ToArray())
            {
                var berechnungsVolumenstrom = verbraucherReportModel.BerechnungsVolumenstrom;
                // Strict greater-than keeps the first consumer on ties, e.g. two consumers at 0.5
                // l/s keep whichever came first in dictionary order.
                if (!größterVolumenstrom.HasValue || berechnungsVolumenstrom > größterVolumenstrom.Value)
                {
                    größterVolumenstrom = berechnungsVolumenstrom;
                    größterVerbraucher = verbraucherReportModel;
                }
            }

            // Consumers selected by the base-class rule are not reported as themselves; they are
            // split per usage type below.
            var druckMindererVerbraucher = entnahmestellen
                .Where(e => HatDruckMindererOderDeaOhneDauerverbrauch(e.Fließweg, fließwegVerbraucher))
                .ToArray();
            // All remaining consumers, sorted by usage type before grouping.
            var übrigeVerbraucher = entnahmestellen
                .Except(druckMindererVerbraucher)
                .OrderBy(e => e.VerbraucherNutzungsart)
                .ToList();

            var nutzungsartVerbraucher = new List<VerbraucherReportModel>();
            foreach (var verbraucherReportModel in druckMindererVerbraucher)
            {
                // A consumer without flow details or without a per-usage breakdown contributes no
                // rows at all.
                var volumenstromProNutzungsart = verbraucherReportModel.VolumentromDetails?.VolumenstromProNutzungsart;
                if (volumenstromProNutzungsart != null)
                {
                    foreach (var nutzungsartVolumenstrom in volumenstromProNutzungsart)
                    {
                        // One model per usage type of the consumer, sharing its flow path but
                        // tagged with that usage type's id.
                        nutzungsartVerbraucher.Add(new VerbraucherReportModel(verbraucherReportModel.Fließweg, _trinkwasserOptionen, _materialRepository, nutzungsartVolumenstrom.Nutzungsart.NutzungsartId));
                    }
                }
            }

            // Tuple.Create gives value equality, so consumers with equal name, usage type and
            // calculation flow collapse into one row that lists all of them.
            var zeilenModels = übrigeVerbraucher
                .Concat(nutzungsartVerbraucher)
                .GroupBy(e => Tuple.Create(e.Benennung, e.VerbraucherNutzungsart, e.BerechnungsVolumenstrom))
                .ToArray()
                .Select(ErzeugeZeilenModel)
                .ToList();

            var einzelverbraucherNutzungsarten = _teilstreckenVolumenstromNachDin1988.VolumenstromProNutzungsart.ToArray();

            foreach (var gruppiertesZeilenReportModel in zeilenModels)
            {
                // The two continuous-flow usage types take aggregate flows from the DIN 1988
                // result; all other rows look up their own usage type.
                if (gruppiertesZeilenReportModel.VerbraucherNutzungsart == DauerdurchflussDeaNutzungsart)
                {
                    gruppiertesZeilenReportModel.SpitzenVolumenstrom = _teilstreckenVolumenstromNachDin1988.VolumenstromAllerDruckErhöhungsAnlagen;
                }
                else if (gruppiertesZeilenReportModel.VerbraucherNutzungsart == DauerdurchflussEntnahmeNutzungsart)
                {
                    gruppiertesZeilenReportModel.SpitzenVolumenstrom = _teilstreckenVolumenstromNachDin1988.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen;
                }
                else
                {
                    var nutzungsartVolumenstrom = einzelverbraucherNutzungsarten
                        .FirstOrDefault(v => v.Nutzungsart.NutzungsartId == gruppiertesZeilenReportModel.NutzungsartId);
                    // A usage type absent from the result gets a zero peak flow rather than an
                    // error.
                    gruppiertesZeilenReportModel.SpitzenVolumenstrom = nutzungsartVolumenstrom != null
                        ? nutzungsartVolumenstrom.SpitzenVolumenstrom
                        : Volumenstrom.Zero;
                }
            }

            // Runs before the summary rows are added, so images are fetched only for the usage
            // types of real consumer rows.
            BerechneNutzungsartImages(zeilenModels);

            // Größter einzelverbraucher
            if (größterVerbraucher != null)
            {
                // The largest-consumer row reuses that consumer's flow path but is relabelled with
                // the largest-consumer usage type.
                var gdvVerbraucher = new VerbraucherReportModel(größterVerbraucher.Fließweg, _trinkwasserOptionen, _materialRepository)
                {
                    VerbraucherNutzungsart = GrößterVerbraucherNutzungsart
                };
                // SortId 1000 places this group before the peak-flow row (8000) and the
                // continuous-flow rows (9000 and 10000).
                var gdvZeilenReportModel = new NpwZeileReportModel(this, new[] { gdvVerbraucher })
                {
                    SortId = 1000,
                    SpitzenVolumenstrom = _teilstreckenVolumenstromNachDin1988.VolumenstromDesGrößtenVerbrauchers
                };
                zeilenModels.Add(gdvZeilenReportModel);
            }
            else
            {
                // GDV einfügen (ohne Fließweg), falls keiner existiert
                var gdvZeilenReportModel = AddDummyVerbraucher(GrößterVerbraucherNutzungsart, 1000);
                zeilenModels.Add(gdvZeilenReportModel);
            }

            // Wenn kein DV oder kein DVDW?
            if (zeilenModels.All(zr => zr.VerbraucherNutzungsart != DauerdurchflussEntnahmeNutzungsart))
            {
                // Guarantees a continuous-withdrawal row even when no consumer has that usage
                // type; its sort id 0 is replaced below.
                var dvZeilenReportModel = AddDummyVerbraucher(DauerdurchflussEntnahmeNutzungsart, 0);
                zeilenModels.Add(dvZeilenReportModel);
            }

            //Wenn kein Dea?
            if (zeilenModels.All(zr => zr.VerbraucherNutzungsart != DauerdurchflussDeaNutzungsart))
            {
                // Likewise guarantees a continuous pressure-booster row; its sort id is also
                // replaced below.
                var deaZeilenReportModel = AddDummyVerbraucher(DauerdurchflussDeaNutzungsart, 0);
                zeilenModels.Add(deaZeilenReportModel);
            }

            // Spitzendurchfluss
            var spitzendurchflussZeilenReportModel = AddDummyVerbraucher(SpitzendurchflussNutzungsart, 8000);
            // The peak-flow row shows the total peak flow of the section rather than any single
            // consumer's flow.
            spitzendurchflussZeilenReportModel.SpitzenVolumenstrom = _teilstreckenVolumenstromNachDin1988.SpitzenVolumenstrom;
            zeilenModels.Add(spitzendurchflussZeilenReportModel);

            // SortId-Zuweisung
            var index = 9000;
            // Continuous-withdrawal rows are numbered in list order: three such rows get 9000,
            // 9001 and 9002.
            foreach (var dvdw in zeilenModels.Where(zm => zm.VerbraucherNutzungsart == DauerdurchflussEntnahmeNutzungsart).ToArray())
            {
                dvdw.SortId = index;
                index++;
            }
            index = 10000;
            // Continuous pressure-booster rows follow at 10000 upward, so they always come after
            // the withdrawal rows.
            foreach (var dea in zeilenModels.Where(zm => zm.VerbraucherNutzungsart == DauerdurchflussDeaNutzungsart).ToArray())
            {
                dea.SortId = index;
                index++;
            }
            // Groups are ordered by the sort id of their first row only; rows inside a group keep
            // the order in which they were added.
            var zeilemRmsGruppiertNachVn = zeilenModels
                .GroupBy(r => r.VerbraucherNutzungsart)
                .Select(group => new { Key = group.Key, Zeilen = group })
                .OrderBy(e => e.Zeilen.First().SortId)
                .ToArray();

            // Flattens the ordered groups back into one row list.
            var zeilemRmsGruppiertNachSortId = new List<NpwZeileReportModel>();
            foreach (var tuple in zeilemRmsGruppiertNachVn)
            {
                zeilemRmsGruppiertNachSortId.AddRange(tuple.Zeilen);
            }
            //für die Problemliste nur Einzelverbraucher anzeigen
            foreach (var t in zeilemRmsGruppiertNachSortId.Where(t => t.NutzungsartId == t.VerbraucherNutzungsart))
            {
                // SingleOrDefault throws if the result holds two entries for the same usage type
                // id.
                var nutzungsartEintrag = einzelverbraucherNutzungsarten
                    .Where(v =>
                        v.Nutzungsart.NutzungsartId ==
                        t.NutzungsartId)
                    .SingleOrDefault();
                // Rows whose usage type has no entry in the result keep their Anteil unchanged.
                if (nutzungsartEintrag == null)
                {
                    continue;
                }
                var nutzungsArtenFaktor = nutzungsartEintrag.NutzungsArtenFaktor;
                // The row with the highest peak flow among all usage types gets a share of one,
                // the others their usage-type factor. For example, with peaks of 1.2 and 0.8 l/s,
                // the 1.2 row gets one. Max is only reached after a matching entry was found, so
                // the array is never empty there.
                t.Anteil =
                    t.SpitzenVolumenstrom ==
                    einzelverbraucherNutzungsarten.Select(v => v.SpitzenVolumenstrom)
                        .Max()
                        ? Verhältnis.Eins
                        : nutzungsArtenFaktor;
            }

            return zeilemRmsGruppiertNachSortId;
        }

        /// <summary>
        /// Taken from the design flow of the same section result used for the rows.
        /// </summary>
        public Volumenstrom SpitzenVolumenstromInDerSicherheitstrennstation => _teilstreckenVolumenstromNachDin1988.AuslegungsVolumenstrom;

        /// <summary>
        /// Fills the base-class image dictionary once per distinct usage type id; an id seen again
        /// in a later call overwrites the earlier entry.
        /// </summary>
        public void BerechneNutzungsartImages(IEnumerable<NpwZeileReportModel> zeilenModels)
        {
            foreach (var nutzungsartId in zeilenModels.Select(m => m.NutzungsartId).Distinct().ToArray())
            {
                var img = _nutzungsartImageRepository.TryGetNutzungsartImage(nutzungsartId);
                NutzungsartImages[nutzungsartId] = img;
            }
        }

        private NpwZeileReportModel ErzeugeZeilenModel(IEnumerable<VerbraucherReportModel> verbraucherReportModels)
        {
            var zeilenReportModel = new NpwZeileReportModel(this, verbraucherReportModels);
            return zeilenReportModel;
        }

        /// <summary>
        /// Builds one report model per dictionary entry, in dictionary enumeration order; an empty
        /// dictionary yields an empty list.
        /// </summary>
        private IEnumerable<VerbraucherReportModel> GetEntnahmestellen(IDictionary<IPwcPwhEntnahmeFließweg, IEinzelVerbraucher> fließwegVerbraucher)
        {
            var verbraucherReportModels = new List<VerbraucherReportModel>();

            foreach (var keyValuePair in fließwegVerbraucher)
            {
                var verbraucherReportModel = new VerbraucherReportModel(keyValuePair.Key, _trinkwasserOptionen, _materialRepository);
                verbraucherReportModels.Add(verbraucherReportModel);
            }
            return verbraucherReportModels;
        }

        /// <summary>
        /// Creates a placeholder row with no flow path, marked invalid. The caller must still add
        /// it to the row list and, where needed, set its peak flow.
        /// </summary>
        private NpwZeileReportModel AddDummyVerbraucher(string verbraucherNutzungsart, int sortId)
        {
            var reportModel = new VerbraucherReportModel(null, _trinkwasserOptionen, _materialRepository)
            {
                VerbraucherNutzungsart = verbraucherNutzungsart
            };
            var zeilenReportModel = new NpwZeileReportModel(this, new[] { reportModel })
            {
                SortId = sortId,
                IsValid = 0
            };
            return zeilenReportModel;
        }
    } 
}
