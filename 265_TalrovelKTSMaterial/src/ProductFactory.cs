/*
 * Loads catalog components once, at construction, and answers later hydraulic lookups from the
 * cached results. The constructor asks the product-sequence repository which articles belong to
 * each group, fetches those articles from the component data, and converts them into KTS data
 * objects. Each object is wrapped together with its language texts and price. The constructor
 * fills thermo tanks, fresh-water stations (kept as thermo boxes), three-way mixers, pipes and
 * elbows in that order, reporting progress as it goes. Pipes and elbows are grouped by
 * product-sequence id, so their lookups need an id that the sequence repository returned during
 * loading.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Material.ArticleInfo;
using Talrovel.KTS.Material.Implementation;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Products.Produktfolgen.Model;
using Talrovel.KTS.Products.Repositories;
using Talrovel.Material.ComponentData.Contracts;
using Talrovel.Material.ComponentData.Contracts.Components;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using ThermoTank = Talrovel.Material.ComponentData.Contracts.Components.ThermoTank;
using Winkel = Talrovel.Material.ComponentData.Contracts.Components.Winkel;

namespace Talrovel.KTS.Material
{
    /// <summary>
    /// Holds only catalog snapshots taken in the constructor; no public method reloads or changes
    /// them, so catalog changes need a new instance.
    /// </summary>
    public class ProductFactory : IProductFactory
    {
        private readonly IProductInfoRepository _productInfoRepository;
        private readonly IProduktfolgenRepository _produktfolgenRepository;
        /// <summary>
        /// Forwarded unchanged to every ComponentWithTexts the factory creates.
        /// </summary>
        private readonly bool _lazyInit;

        private ComponentWithTexts<IKtsThermoTankData>[] _thermotanks;
        private ComponentWithTexts<IKtsThermoBoxData>[] _thermoboxes;
        private ComponentWithTexts<KtsDreiWegeMischerData>[] _dreiWegeMischer;
        /// <summary>
        /// Keyed by product-sequence id; each array keeps the article order of its sequence, which
        /// GetRohrMitNächstGrössererNennweite depends on.
        /// </summary>
        private Dictionary<string, ComponentWithTexts<IKtsRohrData>[]> _rohre;
        private Dictionary<string, ComponentWithTexts<KtsWinkelData>[]> _winkel;
        /// <summary>
        /// Built from the same repository and language as the factory and shared by every wrapped
        /// component to resolve its texts.
        /// </summary>
        private readonly LanguageProductInfo _languageProductInfo;
         
        [SuppressMessage("ReSharper", "NotAccessedField.Local")]
        public ProductFactory(IComponentData componentData,
            IProductInfoRepository productInfoRepository,
            IProduktfolgenRepository produktfolgenRepository,
            string languageId = "de",
            ProgressHandler progressHandler = null,
            bool lazyInit = false)
        {
            // These fields must be assigned before the Create methods below run, because those
            // methods read the repositories, _languageProductInfo and _lazyInit.
            LanguageId = languageId;
            _productInfoRepository = productInfoRepository;
            _produktfolgenRepository = produktfolgenRepository;
            _lazyInit = lazyInit;
            _languageProductInfo = new LanguageProductInfo(productInfoRepository, languageId);

            int progressValue = 0;
            // The step weights 3, 4, 1, 41 and 30 add up to 79, so multiplying by 100/79 scales
            // the progress to a 0..100 range. For example, after tanks and boxes progressValue is
            // 7, which reports as (int)(7 * 1.2658) = 8.
            const double factor = 100.0 / 79.0;

            progressHandler?.Invoke("KTS: ermittle Thermo-Tanks...", (int)((progressValue) * factor), 100);
            PerformanceLogger.Log("CreateAlleThermoTanks", () =>
            {
                _thermotanks = CreateAlleThermoTanks(componentData);
            });

            progressValue += 3;

            progressHandler?.Invoke("KTS: ermittle Thermoboxen...", (int)((progressValue) * factor), 100);
            PerformanceLogger.Log("CreateAlleThermoboxen", () =>
            {
                _thermoboxes = CreateAlleThermoboxen(componentData);
            });

            progressValue += 4;

            progressHandler?.Invoke("KTS: ermittle 3-Wege-Mischer...", (int)((progressValue) * factor), 100);
            PerformanceLogger.Log("CreateAlleDreiWegeMischer", () =>
            {
                _dreiWegeMischer = CreateAlleDreiWegeMischer(componentData);
            });

            progressValue += 1;

            progressHandler?.Invoke("KTS: ermittle Rohre...", (int)((progressValue) * factor), 100);
            PerformanceLogger.Log("CreateAlleRohre", () =>
            {
                // Pipes get a progress sub-range that starts at (int)(8 * 1.2658) = 10 and is
                // (int)(41 * 1.2658) = 51 wide. CreateAlleRohre reports within that range once for
                // each pipe sequence.
                _rohre = CreateAlleRohre(componentData, progressHandler, (int)((progressValue) * factor), (int)(41 * factor));
            });

            progressValue += 41;

             
            progressHandler?.Invoke("KTS: ermittle Winkel...", (int)((progressValue) * factor), 100);
            PerformanceLogger.Log("CreateAlleWinkel", () =>
            {
                // The elbow sub-range starts at (int)(49 * 1.2658) = 62 and is (int)(30 * 1.2658)
                // = 37 wide.
                _winkel = CreateAlleWinkel(componentData, progressHandler, (int)((progressValue) * factor), (int)(30 * factor));
            });

            progressValue += 30;
            progressHandler?.Invoke("KTS: Initialisierung beendet", (int)((progressValue) * factor), 100);
        }

        public string LanguageId { get; }

        /// <summary>
        /// Matches the passed tank and box against the cached catalog by their full DatanormLink to
        /// get their prices and short texts. It then looks up the texts of the pump integrated in
        /// the box and assembles the result. Single throws if the tank or box is not in the
        /// catalog, or if it appears more than once.
        /// </summary>
        public KtsBaugruppe CreateBaugruppe(Leistung leistungWärmeerzeuger, IKtsThermoTankData thermoTankData,
            int anzahlThermoTanksInKaskade, IKtsThermoBoxData thermoBoxData)
        {
            var thermoTank = _thermotanks.Single(tt => tt.ComponentData.DatanormLink == thermoTankData.DatanormLink);
            var preisThermoTank = thermoTank.Price;
            var thermoBox = _thermoboxes.Single(tb => tb.ComponentData.DatanormLink == thermoBoxData.DatanormLink);
            var preisThermoBox = thermoBox.Price;
            var pump = _productInfoRepository.GetProductText(thermoBoxData.IntegriertePumpe, LanguageId, true); // Pumpe innerhalb TB

            var baugruppe = new KtsBaugruppe(new WärmeErzeuger
            {
                Leistung = leistungWärmeerzeuger 
            }, thermoTankData.CreateThermoTank(anzahlThermoTanksInKaskade, thermoTank.ShortText1, thermoTank.ShortText2, preisThermoTank),
                thermoBoxData.CreateThermoBox(thermoBox.ShortText1, thermoBox.ShortText2, preisThermoBox, pump.ShortText1, pump.ShortText2));
            return baugruppe;
        }

        /// <summary>
        /// Returns a lazy projection over the cached array, so each enumeration walks the array
        /// again.
        /// </summary>
        public IEnumerable<IKtsThermoBoxData> GetAlleThermoboxen()
        {
            return _thermoboxes.Select(t => t.ComponentData);
        }

        public IEnumerable<IKtsThermoTankData> GetAlleThermoTanks()
        {
            return _thermotanks.Select(t => t.ComponentData);
        }

        public IKtsDreiWegeMischerData GetDreiwegeMischer(int nennweite)
        {
            // A request for nominal size 25 also accepts a DN 32 mixer. The match must stay
            // unique: if the catalog held both a DN 25 and a DN 32 mixer, a request for 25 would
            // hit both, and SingleOrDefault throws on that. When no mixer matches, the result is
            // null.
            return _dreiWegeMischer.SingleOrDefault(dwm => dwm.ComponentData.Nennweite == nennweite || (nennweite == 25 && dwm.ComponentData.Nennweite == 32))?.ComponentData;
        }
        
        public IKtsWinkelData GetPrimärKreisWinkel(int anzahlWinkel, IKtsRohrData rohrData, string rohrFolgeId)
        {
            // The elbow's nominal size is compared with the pipe's minimum inlet connection
            // diameter, with a tolerance of 0.1. The indexer throws KeyNotFoundException if
            // rohrFolgeId was not among the loaded sequences.
            var winkelWm = _winkel[rohrFolgeId].FirstOrDefault(f => Math.Abs(f.ComponentData.Nennweite - rohrData.MinimalerVerbindungsdurchmesserInMillimeterEingang) < .1);
            // A missing elbow is only an error when elbows are actually needed. With anzahlWinkel
            // = 0 the method returns null instead of throwing.
            if (anzahlWinkel > 0 && winkelWm == null)
            {
                throw new KtsBerechnungsException($"Es ist kein Winkel für das Rohr {rohrData} verfügbar.");
            }
            var winkel = winkelWm?.ComponentData;
            return winkel;
        }

        public DatanormLink GetPump(IThermoBox thermoBox)
        {
            // Unlike CreateBaugruppe, this matches only on the article id and ignores the
            // manufacturer id. Single throws if no box, or more than one box, has that article
            // number.
            var thermoBoxInfo = _thermoboxes.Single(t => t.ComponentData.DatanormLink.ArtikelId == thermoBox.ArtikelNr);
            var pump = thermoBoxInfo.ComponentData.IntegriertePumpe;
            return pump;
        }

        public IKtsRohrData GetRohr(int nennweite, string rohrFolgeId)
        {
            // An exact nominal-size match is required. A missing size raises
            // KtsBerechnungsException, and duplicate sizes in one sequence make SingleOrDefault
            // throw.
            var rohr = _rohre[rohrFolgeId].SingleOrDefault(r => r.ComponentData.Nennweite == nennweite);
            if (rohr != null)
            {
                return rohr.ComponentData;
            }
            throw new KtsBerechnungsException(string.Format("Nennweite {0:d} für die Hydraulik nicht verfügbar.", nennweite));
        }

        public IKtsRohrData GetRohrMitNächstGrössererNennweite(int nennweite, string rohrFolgeId)
        {
            // Returns the first pipe in stored order whose nominal size is larger. This is the
            // next larger size only if the sequence lists its pipes in ascending size. For
            // example, with sizes 15, 20, 25 and nennweite 18, the result is the 20 pipe.
            foreach (var r in _rohre[rohrFolgeId])
            {
                if (r.ComponentData.Nennweite > nennweite)
                {
                    return r.ComponentData;
                }
            }
            throw new KtsBerechnungsException(string.Format("Nächst größere Nennweite für die Hydraulik nicht verfügbar. Hydraulik-Anschlussnennweite: {0:d}", nennweite));
        }

        private static KtsWärmetauscherAusführung Convert(WaermetauscherArt waermetauscherArt)
        {
            // Casts by underlying numeric value, so the mapping is only correct while both enums
            // keep matching member values. The GeraeteTyp overload below works the same way.
            return (KtsWärmetauscherAusführung)waermetauscherArt;
        }

        private static KtsGeraeteTyp Convert(GeraeteTyp geraeteTyp)
        {
            return (KtsGeraeteTyp)geraeteTyp;
        }

        private static DatenReihe<Volumenstrom, DruckVerlust> ConvertKennlinie(KennlinienPunkt[] pts)
        {
            // Reads point X as litres per hour and Y as hectopascals to build a
            // flow-versus-pressure-loss series.
            return new DatenReihe<Volumenstrom, DruckVerlust>(
                pts.Select(pt => new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProH(pt.X), DruckVerlust.FromHPa(pt.Y))));
        }

        private static KtsPumpenKennlinie ConvertPumpenKennlinie(KennlinienPunkt[] pts)
        {
            // Pump curve points are copied as raw numbers with no unit conversion.
            return new KtsPumpenKennlinie(
                pts.Select(pt => new WertePaar(pt.X, pt.Y)).ToArray());
        }

        private ComponentWithTexts<KtsDreiWegeMischerData>[] CreateAlleDreiWegeMischer(IComponentData componentData)
        {
            var dreiWege = new List<ComponentWithTexts<KtsDreiWegeMischerData>>();
             
            // Single requires exactly one product sequence in the group "KTS-3_WEGE_VENTIL" and
            // throws otherwise. Its article list selects which mixers are loaded.
            var ids = _produktfolgenRepository.GetProduktfolgen("KTS-3_WEGE_VENTIL").ToArray().Single().Produkte.ToArray();

            foreach (var drei in componentData.GetComponents(ComponentType.DreiWegeMischer, ids).OfType<DreiWegeMischer>().ToArray())
            {
                // The DatanormLink is rebuilt from manufacturer and article id, so the mixer data
                // holds its own link object.
                dreiWege.Add(new ComponentWithTexts<KtsDreiWegeMischerData>(new KtsDreiWegeMischerData(KvWert.FromM3ProH(drei.KvsWert), new DatanormLink(drei.DatanormLink.HerstellerId, drei.DatanormLink.ArtikelId), drei.Nennweite), 
                    _languageProductInfo, drei.DatanormLink, true, _lazyInit));
            }


            return dreiWege.ToArray();
        }

        private Dictionary<string, ComponentWithTexts<IKtsRohrData>[]> CreateAlleRohre(IComponentData componentData, ProgressHandler progressHandler, int progressStartValue, int progressDuration)
        {
            var rohreByFolgeId = new Dictionary<string, ComponentWithTexts<IKtsRohrData>[]>();

            var produktfolgen = _produktfolgenRepository.GetProduktfolgen("HZ-ROHRSYSTEM").ToArray();
            // Distinct removes articles that appear in several sequences, so each article is
            // requested from the component data only once.
            var ids = produktfolgen.SelectMany(p => p.Produkte).Distinct().ToArray();
            // ToDictionary throws on a duplicate DatanormLink. That call sits outside the
            // per-sequence try, so such a failure propagates out of the constructor.
            var rohreMap = componentData.GetComponents(ComponentType.Rohr, ids).OfType<Rohr>().ToArray().ToDictionary(r => r.DatanormLink, r => r);

            // The progress range is divided evenly across sequences. With no sequences the loop
            // never runs, so the division by zero is never used.
            var factor = (double)progressDuration / produktfolgen.Length;
            var cnt = 0;
            foreach (var folge in produktfolgen)
            {
                cnt++;
                var progressValue = progressStartValue + (int)(cnt * factor);
                if (progressHandler != null)
                {
                    progressHandler($"KTS, Rohrfolge: {cnt}/{produktfolgen.Length}", progressValue, 100);
                }
                // A failure in one sequence is written to the console and that sequence gets an
                // empty array, so the remaining sequences still load. If a duplicate sequence id
                // causes the Add to throw, the check below keeps the array already stored under
                // that id.
                try
                {
                    var rohre = new List<ComponentWithTexts<IKtsRohrData>>();
                    foreach (var dl in folge.Produkte)
                    {
                        // Articles listed in the sequence but not returned as Rohr components are
                        // skipped silently.
                        if (rohreMap.TryGetValue(dl, out var rohr))
                        { 
                            rohre.Add(new ComponentWithTexts<IKtsRohrData>(new KtsRohrData(rohr.Nennweite,
                                    Durchmesser.FromMilliMeter(rohr.Innendurchmesser),
                                    Länge.FromMilliMeter(rohr.RohrRauigkeit),
                                    rohr.MinimalerVerbindungsdurchmesserInMillimeterEingang),
                                _languageProductInfo, rohr.DatanormLink, false, _lazyInit));
                        }
                    }
                    rohreByFolgeId.Add(folge.Id, rohre.ToArray());
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    if (!rohreByFolgeId.ContainsKey(folge.Id))
                    {
                        rohreByFolgeId.Add(folge.Id, new ComponentWithTexts<IKtsRohrData>[0]);
                    }
                }
            }
            return rohreByFolgeId;
        }

        private ComponentWithTexts<IKtsThermoBoxData>[] CreateAlleThermoboxen(IComponentData componentData)
        {
            var thermoboxes = new List<ComponentWithTexts<IKtsThermoBoxData>>();

            var ids = GetAlleProdukte("KTS-FRISCHWASSERSTATION").ToArray();
            // Every article from all sequences in the group is requested. Components of another
            // type are dropped by OfType.
            foreach (var station in componentData.GetComponents(ComponentType.FrischwasserStation, ids).OfType<FrischwasserStation>().ToArray())
            {
                thermoboxes.Add(new ComponentWithTexts<IKtsThermoBoxData>(
                    new KtsThermoBoxData(station.AnzahlGeraete, Convert(station.WaermetauscherAusführung), Convert(station.GeraeteTyp),
                        station.DatanormLink, Länge.FromMilliMeter(station.MinimaleAufstellflaechenBreite),
                        Länge.FromMilliMeter(station.MinimaleAufstellflaechenTiefe),
                        station.Plattenanzahl,
                        station.Nennweite,
                        station.IntegriertePumpe,
                        ConvertKennlinie(station.KennliniePrimaer),
                        ConvertKennlinie(station.KennlinieSekundaer),
                        ConvertPumpenKennlinie(station.Pumpenkennlinie)),
                    _languageProductInfo, station.DatanormLink, true, _lazyInit));
            }

            return thermoboxes.ToArray();
        }

        private ComponentWithTexts<IKtsThermoTankData>[] CreateAlleThermoTanks(IComponentData componentData)
        {
            var result = new List<ComponentWithTexts<IKtsThermoTankData>>();

            // Unlike the pipe loader, these ids are not de-duplicated before the component
            // request.
            var ids = GetAlleProdukte("KTS-THERMOTANK").ToArray();
            foreach (var tank in componentData.GetComponents(ComponentType.ThermoTank, ids).OfType<ThermoTank>().ToArray())
            {
                result.Add(new ComponentWithTexts<IKtsThermoTankData>(new KtsThermoTankData(tank.DruckStufe,
                        tank.DatanormLink,
                        StrömungsGeschwindigkeit.FromMeterProSec(tank.MaximaleStroemungsGeschwindigkeitZapfung),
                        StrömungsGeschwindigkeit.FromMeterProSec(tank.MaximaleStroemungsGeschwindigkeitZirkulation),
                        StrömungsGeschwindigkeit.FromMeterProSec(tank.MaximaleStroemungsGeschwindigkeitNachladung),
                        Länge.FromMilliMeter(tank.AnschlussDurchmesserInnen),
                        Volumen.FromLtr(tank.TankVolumen), 
                        Volumen.FromLtr(tank.TankbodenVolumen),
                        Länge.FromMilliMeter(tank.ZylinderHoehe),
                        Durchmesser.FromMilliMeter(tank.Durchmesser),
                        tank.KvWerte.Select(KvWert.FromM3ProH).ToArray(),
                        Länge.FromMilliMeter(tank.BauhoeheH),
                        Länge.FromMilliMeter(tank.KippMass),
                        Länge.FromMilliMeter(tank.AbstandUntersterAnschlussZuUntererSchweissnaht)),
                    _languageProductInfo, tank.DatanormLink, true, _lazyInit));
            }

            return result.ToArray();
        }

        private Dictionary<string, ComponentWithTexts<KtsWinkelData>[]> CreateAlleWinkel(IComponentData componentData, ProgressHandler progressHandler, int progressStartValue, int progressDuration)
        {
            var winkelByFolgeId = new Dictionary<string, ComponentWithTexts<KtsWinkelData>[]>();

            // Reads the same "HZ-ROHRSYSTEM" sequences as the pipe loader, so elbow ids line up
            // with pipe ids when GetPrimärKreisWinkel indexes both by rohrFolgeId.
            var produktfolgen = _produktfolgenRepository.GetProduktfolgen("HZ-ROHRSYSTEM").ToArray();
            var ids = produktfolgen.SelectMany(p => p.Produkte).Distinct().ToArray();
            var winkelMap = componentData.GetComponents(ComponentType.Winkel, ids.ToArray()).OfType<Winkel>().ToArray().ToDictionary(r => r.DatanormLink, r => r);

            var factor = (double)progressDuration / produktfolgen.Length;
            var cnt = 0;
            foreach (var folge in produktfolgen)
            {
                cnt++;
                var progressValue = progressStartValue + (int)(cnt * factor);
                if (progressHandler != null)
                {
                    progressHandler($"KTS, Winkel: {cnt}/{produktfolgen.Length}", progressValue, 100);
                }
                try
                {
                    var winkel = new List<ComponentWithTexts<KtsWinkelData>>();
                    foreach (var dl in folge.Produkte)
                    {
                        // Only 90-degree elbows are kept. Other bend angles in the sequence are
                        // ignored.
                        if (winkelMap.TryGetValue(dl, out var w) && w.BogenMass == 90)
                        {
                            // The elbow's nominal size comes from its first connection. First
                            // throws if there are no connections; the catch then leaves that whole
                            // sequence with no elbows, unless the id is already present.
                            winkel.Add(new ComponentWithTexts<KtsWinkelData>(new KtsWinkelData(new ZetaWert(w.ZetaWert), w.Anschlüsse.First().Nennweite), 
                                _languageProductInfo, w.DatanormLink, false, _lazyInit));
                        }
                    }
                    winkelByFolgeId.Add(folge.Id, winkel.ToArray());
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    if (!winkelByFolgeId.ContainsKey(folge.Id))
                    {
                        winkelByFolgeId.Add(folge.Id, new ComponentWithTexts<KtsWinkelData>[0]);
                    }
                }
            }
            return winkelByFolgeId;
        }

        private IEnumerable<DatanormLink> GetAlleProdukte(string produktfolgenGruppeId)
        {
            // Flattens the articles of all sequences in the group; the result is lazy and may
            // repeat articles.
            return _produktfolgenRepository.GetProduktfolgen(produktfolgenGruppeId).SelectMany(pf => pf.Produkte);
        }
    }
}
