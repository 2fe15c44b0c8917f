/*
 * Turns a finished pipe-network design result into a D3Model export with project address data,
 * room and floor lookups, components, circulation systems, control valves and pumps. BuildD3Model
 * first collects one entry per main component and gives each a sequential string id. All later
 * steps look components up by ObjectId in that dictionary, so it must be built before them. Which
 * extra sections get filled depends on the result type: potable water adds circulation systems,
 * waste water adds lifting-plant pumps, and heating adds control valves and pumps. All numbers are
 * written as formatted strings with separate units through CreateValue.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.PotableWater.CirculationSimulation;
using Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Model;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export
{
    /// <summary>
    /// Holds the calculation, the UI base, the room repository and the project cover sheet for one
    /// export. Each BuildD3Model call reads them again and builds a fresh model.
    /// </summary>
    public class D3ModelBuilder
    {
        /// <summary>
        /// Supplies the design result and, for potable water, the circulation simulation and the
        /// material repository used for lifting plants.
        /// </summary>
        private readonly DpniCalculationBase _dpniBase;
        private readonly DpniUiBase _dpniUi;
        private readonly ProjektDeckblatt _projektDeckblatt;
        /// <summary>
        /// Resolves OKS codes into building, floor and room data; a code it cannot resolve yields
        /// no OksNumber entry.
        /// </summary>
        private readonly IRaumRepository _raumRepository;

        public D3ModelBuilder(DpniCalculationBase dpniBase, DpniUiBase dpniUi, IRaumRepository raumRepository, ProjektDeckblatt projektDeckblatt)
        {
            _dpniBase = dpniBase;
            _dpniUi = dpniUi;
            _raumRepository = raumRepository;
            _projektDeckblatt = projektDeckblatt;
        }

        /// <summary>
        /// Composite components are looked up through their representative, and all others are cast
        /// to Einbauteil. The direct cast throws InvalidCastException for a component that is
        /// neither composite nor an Einbauteil. Callers test the result with a type pattern, so a
        /// missing section only leaves the flow rate unset.
        /// </summary>
        private Teilstrecke TryGetTeilstreckeVonBauteil(IRohrnetzBauteil bauteil, IAuslegungsErgebnis auslegungsErgebnis)
        {
            Einbauteil starrerRepräsentant = (bauteil is IBauteilMitUnterbauteilen komplex) ? komplex.Repräsentant : (Einbauteil)bauteil;
            return auslegungsErgebnis.GetTeilstrecke(starrerRepräsentant);
        }

        /// <summary>
        /// Builds the whole model in one pass. The component dictionary created here is the shared
        /// index for the circulation, valve and pump steps. A lookup by an ObjectId missing from it
        /// throws KeyNotFoundException, which aborts the export.
        /// </summary>
        public D3Model BuildD3Model()
        {
            IAuslegungsErgebnis auslegungsErgebnis = _dpniBase.AuslegungsErgebnis;
            ProjectData projectData = GetProjectData();

            IEnumerable<IRohrnetzBauteil> alleBauteile = auslegungsErgebnis.Bauteile;
            // Keys are main-component ObjectIds, so sub-parts of one main component collapse into
            // a single entry.
            Dictionary<string, IRohrnetzBauteil> relevanteBauteileDict = GetRelevanteBauteile(alleBauteile);
            var relevanteBauteile = relevanteBauteileDict.Values.ToList();
            Dictionary<string, OksNumber> oksNumbersDict = GetOksNumbersDict(relevanteBauteile);
            // Component ids are the positions in relevanteBauteile, so building this from the same
            // list keeps every relevant ObjectId present for the later lookups.
            Dictionary<string, Component> componentsDict = GetComponentsDict(relevanteBauteile);
            var circulationSystems = GetCirculationSystems(componentsDict, relevanteBauteileDict);
            // These start empty so potable-water results, which match neither branch below, still
            // export empty pump and valve lists instead of null.
            IEnumerable<Pump> pumps = Enumerable.Empty<Pump>();
            IEnumerable<ControlValve> controlValves = Enumerable.Empty<ControlValve>();
            // Only one branch runs: a waste-water result gets pumps from its lifting plants, and a
            // heating result gets control valves and pumps.
            if (auslegungsErgebnis is IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis)
            {
                pumps = GetAbwasserPumpCollection(componentsDict, abwasserAuslegungsErgebnis);
            }
            else if (auslegungsErgebnis is IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
            {

                controlValves = GetControlValveCollection(componentsDict, heizungsAuslegungsErgebnis, relevanteBauteile);
                pumps = GetHeizungPumpCollection(componentsDict, relevanteBauteile);
            }

            // Component ids are strings, so ordering by ComponentId is textual. For example, ids
            // "2" and "10" come out as "10", "2".
            D3Model model = new D3Model
            {
                ProjectData = projectData,
                OksNumbers = oksNumbersDict.Values.OrderBy(o => o.Id).ToList(),
                Components = componentsDict.Values.ToList(),
                CirculationSystems = circulationSystems.OrderBy(c => c.Id).ToList(),
                ControlValves = controlValves.OrderBy(cv => cv.ComponentId).ToList(),
                Pumps = pumps.OrderBy(p => p.ComponentId).ToList()
            };

            return model;
        }

        /// <summary>
        /// Exports every heating pump among the relevant components. The flow rate is given in
        /// m³/h, and the delivery head is the pump pressure difference converted to a height in
        /// metres. When either quantity has no value, that Value stays null in the Pump.
        /// </summary>
        private IEnumerable<Pump> GetHeizungPumpCollection(Dictionary<string, Component> componentsDict,
            List<IRohrnetzBauteil> relevanteBauteile)
        {
            var heizungsPumpen = relevanteBauteile.OfType<Pumpe>().ToList();
            var pumpen = new List<Pump>();
            foreach (Pumpe pumpe in heizungsPumpen)
            {
                Value fördermenge = null!, förderhöhe = null!;
                // Cannot miss, because heizungsPumpen comes from the same list that built
                // componentsDict.
                string componentId = componentsDict[pumpe.ObjectId].Id;
                if (pumpe.Volumenstrom.HasValue)
                {
                    Volumenstrom volumenstrom = pumpe.Volumenstrom.Value;
                    var fördermengeGlob = new VolumenstromM3HGlobalizer(() => volumenstrom);
                    fördermenge = this.CreateValue(ValueType.floatingpoint, fördermengeGlob.StringValue, fördermengeGlob.Unit);
                }
                if (pumpe.PumpenDruckdifferenz.HasValue)
                {
                    // AsHeight turns the pressure difference into an equivalent water column,
                    // which is then formatted in metres.
                    Länge förderHöhe = pumpe.PumpenDruckdifferenz.Value.AsHeight();
                    var förderHöheGlob = new LängeMGlobalizer(() => förderHöhe);
                    förderhöhe = this.CreateValue(ValueType.floatingpoint, förderHöheGlob.StringValue, förderHöheGlob.Unit);
                }
                Pump pump = new Pump(componentId, fördermenge, förderhöhe);
                pumpen.Add(pump);
            }
            return pumpen;
        }

        /// <summary>
        /// Exports one pump per lifting-plant result, using the plant's delivery rate in m³/h and
        /// delivery head in metres. A quantity without a value leaves that Value null.
        /// </summary>
        private IEnumerable<Pump> GetAbwasserPumpCollection(Dictionary<string, Component> componentsDict,
            IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis)
        {
            var pumpen = new List<Pump>();
            // The material repository is passed so the result can determine the lifting plant
            // data.
            List<AbwasserHebeAnlageErgebnis> abwasserHebeAnlagen = abwasserAuslegungsErgebnis.GetAbwasserHebeAnlagenErgebnisse(_dpniBase.DpniProductData.MaterialRepository).ToList();
            foreach (AbwasserHebeAnlageErgebnis hebeAnlage in abwasserHebeAnlagen)
            {
                AbwasserHebeAnlageBase hebeAnlageBauteil = hebeAnlage.HebeAnlage;
                // The lifting plant must be one of the relevant main components. Otherwise the
                // lookup throws KeyNotFoundException.
                string componentId = componentsDict[hebeAnlageBauteil.ObjectId].Id;
                Value fördermenge = null!, förderhöhe = null!;
                if (hebeAnlage.Fördermenge.HasValue)
                {
                    Volumenstrom volumenstrom = hebeAnlage.Fördermenge.Value;
                    var fördermengeGlob = new VolumenstromM3HGlobalizer(() => volumenstrom);
                    fördermenge = this.CreateValue(ValueType.floatingpoint, fördermengeGlob.StringValue, fördermengeGlob.Unit);
                }
                if (hebeAnlage.Förderhöhe.HasValue)
                {
                    Länge förderHöhe = hebeAnlage.Förderhöhe.Value;
                    var förderHöheGlob = new LängeMGlobalizer(() => förderHöhe);
                    förderhöhe = this.CreateValue(ValueType.floatingpoint, förderHöheGlob.StringValue, förderHöheGlob.Unit);
                }
                Pump pump = new Pump(componentId, fördermenge, förderhöhe);
                pumpen.Add(pump);
            }
            return pumpen;
        }

        /// <summary>
        /// Gathers valve settings from three sources. The first two are the Kv-adjustable valves
        /// and the injection-valve segments inside each heating section. The third is the
        /// differential-pressure and flow regulators among the relevant components. Each match adds
        /// its own ControlValve entry, which holds the setting as text.
        /// </summary>
        private List<ControlValve> GetControlValveCollection(Dictionary<string, Component> componentsDict,
            IHeizungsAuslegungsErgebnis auslegungsErgebnis,
            List<IRohrnetzBauteil> relevanteBauteile)
        {
            var armaturen = new List<ControlValve>();
            IEnumerable<HeizungsTeilstrecke> alleTeilstrecken = auslegungsErgebnis.AlleTeilstrecken;
            foreach (HeizungsTeilstrecke teilstrecke in alleTeilstrecken)
            {
                List<IAufKvWertEinstellbaresHeizungsVentil> einstellbareVentile = teilstrecke.Einbauteile.OfType<IAufKvWertEinstellbaresHeizungsVentil>().ToList();
                foreach (IAufKvWertEinstellbaresHeizungsVentil ventil in einstellbareVentile)
                {
                    // A valve without a determinable setting yields a null string, so the exported
                    // value has type "text" and null content.
                    string? wert = ventil.TryGetVentilEinstellung()?.GetEinstellungAsString();
                    string componentId = componentsDict[ventil.ObjectId].Id;
                    Value value = this.CreateValue(ValueType.text, wert);
                    armaturen.Add(new ControlValve(componentId, value));
                }
                // Injection valves appear in sections as segments, so the setting and the
                // component id are taken from the parent valve.
                List<EinspritzventilSegmentMitDruckverlust> einspritzventile = teilstrecke.Einbauteile.OfType<EinspritzventilSegmentMitDruckverlust>().ToList();
                foreach (EinspritzventilSegmentMitDruckverlust segment in einspritzventile)
                {
                    Einspritzventil ventil = segment.ParentBauteil;
                    string? wert = ventil.TryGetVentilEinstellung()?.GetEinstellungAsString();
                    string componentId = componentsDict[ventil.ObjectId].Id;
                    Value value = this.CreateValue(ValueType.text, wert);
                    armaturen.Add(new ControlValve(componentId, value));
                }
            }

            foreach (IRohrnetzBauteil komponente in relevanteBauteile)
            {
                // The type tests run in this order, so a component matching both would be exported
                // as a differential-pressure regulator.
                if (komponente is DifferenzdruckRegler differenzdruckRegler)
                {
                    // The setting is calculated here rather than read. It is rendered with
                    // ToString instead of GetEinstellungAsString as in the other branches.
                    Talrovel.Material.TechnicalData.HeizungsArmaturen.VentilEinstellung differenzdruckEinstellung = differenzdruckRegler.BerechneDifferenzdruckVentileinstellung();
                    string componentId = componentsDict[differenzdruckRegler.ObjectId].Id;
                    Value value = this.CreateValue(ValueType.text, differenzdruckEinstellung.ToString());
                    armaturen.Add(new ControlValve(componentId, value));
                }
                else if (komponente is VolumenstromReglerBase volumenstromRegler)
                {
                    string? volumenstromReglerEinstellung = volumenstromRegler.VentilEinstellung?.GetEinstellungAsString();
                    string componentId = componentsDict[volumenstromRegler.ObjectId].Id;
                    Value value = this.CreateValue(ValueType.text, volumenstromReglerEinstellung);
                    armaturen.Add(new ControlValve(componentId, value));
                }
            }

            return armaturen;
        }

        /// <summary>
        /// Copies project name, number and address from the cover sheet. It adds a coordinate only
        /// when GeoPosition has exactly two comma-separated parts.
        /// </summary>
        private ProjectData GetProjectData()
        {
            ProjectData projectData = new ProjectData
            {
                Name = _projektDeckblatt.ProjektBezeichnung,
                Number = _projektDeckblatt.ProjektNummer,
                Street = _projektDeckblatt.Liegenschaft.Straße,
                PostalCode = _projektDeckblatt.Liegenschaft.Postleitzahl,
                City = _projektDeckblatt.Liegenschaft.Ort,
                Country = _projektDeckblatt.Liegenschaft.Land,
            };

            if (!string.IsNullOrEmpty(_projektDeckblatt.Liegenschaft.GeoPosition))
            {
                // Parts are parsed with invariant culture. "48.1,11.5" gives latitude 48.1 and
                // longitude 11.5. "48,1,11,5" splits into four parts and is skipped. A non-numeric
                // part makes double.Parse throw FormatException.
                string[] splittedCoords = _projektDeckblatt.Liegenschaft.GeoPosition.Split(',');
                if (splittedCoords.Length == 2)
                {
                    var latitude = double.Parse(splittedCoords[0], CultureInfo.InvariantCulture);
                    var longitude = double.Parse(splittedCoords[1], CultureInfo.InvariantCulture);
                    GeoCoordinate geoCoordinate = new GeoCoordinate
                    {
                        Latitude = latitude,
                        Longitude = longitude
                    };
                    projectData.GeoCoordinate = geoCoordinate;
                }
            }

            return projectData;
        }

        /// <summary>
        /// Writes the enum member name as the type string; for example, floatingpoint becomes
        /// "floatingpoint". A unit that is null, empty or whitespace is stored as null.
        /// </summary>
        private Value CreateValue(ValueType valueType, string content, string? unit = null)
        {
            Value retValue = new Value(Enum.GetName(typeof(ValueType), valueType), content, string.IsNullOrWhiteSpace(unit) ? null : unit);
            return retValue;
        }

        /// <summary>
        /// Produces one CirculationSystem per boiler of the circulation simulation, listing its
        /// valves and then its thermal valves. Each valve carries temperature, a two-decimal
        /// adjustment and, where available, the section flow rate. Results that are not potable
        /// water, or a calculation that is not DpniPotableWater, give an empty list.
        /// </summary>
        private List<CirculationSystem> GetCirculationSystems(Dictionary<string,Component> componentsDict, Dictionary<string, IRohrnetzBauteil> relevanteBauteileDict)
        {
            List<CirculationSystem> circulationSystems = new List<CirculationSystem>();
            ITrinkwasserAuslegungsErgebnis? trinkwasserAuslegungsErgebnis = _dpniBase.AuslegungsErgebnis as ITrinkwasserAuslegungsErgebnis;
            if (trinkwasserAuslegungsErgebnis != null)
            {
                DpniPotableWater? dpni = _dpniBase as DpniPotableWater;
                if (dpni != null)
                {
                    // First throws InvalidOperationException if the simulation has no
                    // CirculationSimulationContainer. Boilers without Oks sort as an empty string
                    // and therefore come first.
                    List<Boiler> boilers = dpni.Simulation.GetContainers().OfType<CirculationSimulationContainer>().First().Model.Boilers.OrderBy(z => z.Oks ?? String.Empty).ToList();
                    foreach (Boiler boiler in boilers)
                    {
                        CirculationSystem circulationSystem = new CirculationSystem
                        {
                            Id = boiler.Id,
                            CirculationValves = new List<CirculationValve>()
                        };
                        circulationSystems.Add(circulationSystem);

                        // Sorting by Oks and then UserText gives a stable valve order within each
                        // boiler.
                        Valve[] valves = boiler.Valves.OrderBy(z => z.Oks ?? String.Empty).ThenBy(z => z.UserText).ToArray();
                        foreach (Valve valve in valves)
                        {
                            CirculationValve circulationValve = new CirculationValve
                            {
                                ComponentId = componentsDict[valve.Handle].Id
                            };
                            circulationSystem.CirculationValves.Add(circulationValve);

                            var temperatureGlob = new TemperaturGlobalizer(() => valve.Temp);
                            circulationValve.Temperature = this.CreateValue(ValueType.floatingpoint, temperatureGlob.StringValue, temperatureGlob.Unit);
                            // Fixed two decimals in invariant culture; for example, an adjustment
                            // of 1.5 becomes "1.50".
                            string adjustment = valve.Adjustment.ToString("F2", CultureInfo.InvariantCulture);
                            circulationValve.Adjustment = this.CreateValue(ValueType.floatingpoint, adjustment);

                            // relevanteBauteileDict and componentsDict share the same keys, so a
                            // Handle found above is also found here.
                            IRohrnetzBauteil bauteil = relevanteBauteileDict[valve.Handle];
                            Teilstrecke? teilstrecke = TryGetTeilstreckeVonBauteil(bauteil, trinkwasserAuslegungsErgebnis);
                            if (teilstrecke is TrinkwasserTeilstrecke trinkwasserTeilstrecke)
                            {
                                // The flow rate is the one of the hot-water circulation case. If
                                // the valve has no potable water section, FlowRate stays unset.
                                Volumenstrom? volumenstrom = trinkwasserTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).GetTrinkwasserDaten().Volumenstrom;
                                var volumenstromGlob = new VolumenstromLhGlobalizer(() => volumenstrom);
                                circulationValve.FlowRate = this.CreateValue(ValueType.floatingpoint, volumenstromGlob.StringValue, volumenstromGlob.Unit);
                            }
                        }
                        // Thermal valves get exactly the same treatment and are appended to the
                        // same list after the regular valves.
                        ThermValve[] thermValves = boiler.ThermValves.OrderBy(z => z.Oks ?? String.Empty).ThenBy(z => z.UserText).ToArray();
                        foreach (ThermValve valve in thermValves)
                        {
                            CirculationValve circulationValve = new CirculationValve
                            {
                                ComponentId = componentsDict[valve.Handle].Id
                            };
                            circulationSystem.CirculationValves.Add(circulationValve);

                            var temperatureGlob = new TemperaturGlobalizer(() => valve.Temp);
                            circulationValve.Temperature = this.CreateValue(ValueType.floatingpoint, temperatureGlob.StringValue, temperatureGlob.Unit);
                            string adjustment = valve.Adjustment.ToString("F2", CultureInfo.InvariantCulture);
                            circulationValve.Adjustment = this.CreateValue(ValueType.floatingpoint, adjustment);

                            IRohrnetzBauteil bauteil = relevanteBauteileDict[valve.Handle];
                            Teilstrecke? teilstrecke = TryGetTeilstreckeVonBauteil(bauteil, trinkwasserAuslegungsErgebnis);
                            if (teilstrecke is TrinkwasserTeilstrecke trinkwasserTeilstrecke)
                            {
                                // The flow rate is read the same way as for regular valves above,
                                // in l/h.
                                Volumenstrom? volumenstrom = trinkwasserTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).GetTrinkwasserDaten().Volumenstrom;
                                var volumenstromGlob = new VolumenstromLhGlobalizer(() => volumenstrom);
                                circulationValve.FlowRate = this.CreateValue(ValueType.floatingpoint, volumenstromGlob.StringValue, volumenstromGlob.Unit);
                            }
                        }
                    }
                }
            }

            return circulationSystems;
        }

        /// <summary>
        /// Ermittelt ein Dictionary mit allen nicht generierten Hauptbauteilen (ohne Rohrsegmente).
        /// </summary>
        private Dictionary<string, IRohrnetzBauteil> GetRelevanteBauteile(IEnumerable<IRohrnetzBauteil> bauteile)
        {
            var relevanteBauteileDict = new Dictionary<string, IRohrnetzBauteil>();
            foreach (IRohrnetzBauteil bauteil in bauteile)
            {
                // The filter looks at the listed part itself, and what gets stored is its main
                // component. The first part seen for a main component adds it, and later parts of
                // the same main component are skipped.
                if (!bauteil.IstGeneriertesBauteil && !(bauteil is PipeSegment) && !relevanteBauteileDict.ContainsKey(bauteil.HauptBauteil.ObjectId))
                {
                    relevanteBauteileDict.Add(bauteil.HauptBauteil.ObjectId, bauteil.HauptBauteil);
                }
            }
            return relevanteBauteileDict;
        }

        /// <summary>
        /// Ermittelt ein Dictionary mit allen OKS-Nummern der gelisteten Bauteile.
        /// </summary>
        private Dictionary<string, OksNumber> GetOksNumbersDict(List<IRohrnetzBauteil> bauteile)
        {
            // An OKS code is added once, on its first occurrence, and only when the room
            // repository knows it. Components with unknown codes still reference them through
            // OksNumberId.
            var oksNumbers = new Dictionary<string, OksNumber>();
            foreach (IRohrnetzBauteil bauteil in bauteile)
            {
                if (bauteil.OKS != null)
                {
                    RaumInfo raum = _raumRepository.TryGetRaumInfo(bauteil.OKS);
                    if (raum != null && !oksNumbers.ContainsKey(bauteil.OKS))
                    {
                        // The building, floor and room ids and names come straight from the
                        // resolved RaumInfo.
                        var oksNumber = new OksNumber
                        {
                            Id = bauteil.OKS,
                            BuildingNumber = raum.Gebäude.Id,
                            BuildingName = raum.Gebäude.Name,
                            FloorNumber = raum.Geschoss.Id,
                            FloorName = raum.Geschoss.Name,
                            RoomNumber = raum.Raum.Id,
                            RoomName = raum.Raum.Name
                        };
                        oksNumbers.Add(bauteil.OKS, oksNumber);
                    }
                }
            }
            return oksNumbers;
        }

        /// <summary>
        /// Ermittelt ein Dictionary mit allen Komponenten der gelisteten Bauteile.
        /// </summary>
        private Dictionary<string, Component> GetComponentsDict(List<IRohrnetzBauteil> bauteile)
        {
            // Ids are list positions as strings, so the first component gets "0" and the second
            // "1". Add would throw on a repeated ObjectId, but keys from GetRelevanteBauteile are
            // unique.
            var componentsDict = new Dictionary<string, Component>();
            for (var i = 0; i < bauteile.Count; i++)
            {
                IRohrnetzBauteil bauteil = bauteile[i];
                var component = new Component
                {
                    Id = i.ToString(),
                    OksNumberId = !string.IsNullOrEmpty(bauteil.OKS) ? bauteil.OKS : null,
                    Productlabeling = bauteil.BauteilId,
                    TalrovelSymbolId = bauteil.BauteilSymbolId
                };

                // Manufacturer and article number stay unset when the component has no designed
                // article.
                DatanormLink link = bauteil.AusgelegterArtikel;
                if (link != null)
                {
                    component.ManufacturerId = link.HerstellerId;
                    component.ArticleNumber = link.ArtikelId;
                }
                componentsDict.Add(bauteil.ObjectId, component);
            }
            return componentsDict;
        }

        class Einstellung
        {
            public Einstellung(string bauteilName, string einstellwert)
            {
                this.BauteilName = bauteilName;
                this.Einstellwert = einstellwert;
            }

            public string BauteilName { get; }

            public string Einstellwert { get; }
        }

        class Betriebspunkt
        {
            public Betriebspunkt(Volumenstrom? volumenstrom, Druck? druck)
            {
                this.Volumenstrom = volumenstrom;
                this.Druck = druck;
            }

            public Volumenstrom? Volumenstrom { get; }
            public Druck? Druck { get; }
        }

        /// <summary>
        /// CreateValue exports the member names as the value type text, so renaming a member
        /// changes the exported data.
        /// </summary>
        public enum ValueType
        {
            none = 0,
            text = 2,
            floatingpoint = 3,
            integer = 4
        }
    }
}
