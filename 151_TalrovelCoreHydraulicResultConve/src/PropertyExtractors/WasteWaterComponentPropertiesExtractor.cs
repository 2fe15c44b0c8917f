/*
 * Turns the components of a wastewater design result into API `Component` objects, with each one's
 * computed hydraulic values. The constructor keeps the wastewater and rainwater options and the
 * drainage-area collection. It builds a lookup from drainage objects to the running number of
 * their flow path, and creates the section and flow-path factory. `GetComponent` checks the
 * runtime type of each network component and hands it to a matching private builder; unknown types
 * go to the base extractor. Each builder first gets the common component data from the base class.
 * It then reads values from the component, its first section, its flow path or the options,
 * converts units and fills in defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein.Armaturen;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Properties.WasteWater;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Dachabläufe;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors.Pipes;
using Pumpe = Talrovel.Core.Hydraulic.Bauteile.Einbauteile.Pumpe;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors
{
    /// <summary>
    /// Extends the base extractor with wastewater-specific component types. All fields are set once
    /// in the constructor and only read afterwards, so the flow-path numbers reflect the result as
    /// it was at construction time.
    /// </summary>
    public class WasteWaterComponentPropertiesExtractor : ComponentPropertiesExtractor
    {
        private readonly AbwasserBauteilEigenschaftenOptionen _abwasserBauteilEigenschaftenOptionen;
        private readonly AbwasserOptionen _abwasserBerechnungsOptions;
        private readonly IReadOnlyEntwässserungsflächenCollection _entwässerungsflächenRepository;
        /// <summary>
        /// Maps each drainage object that starts a flow path to that flow path's running number.
        /// Builders use `TryGetValue`, so a component with no entry reports the default number 0
        /// instead of failing.
        /// </summary>
        private readonly Dictionary<IEntwässerungsObjekt, int> _fließwegNummernDict;
        private readonly RegenwasserOptionen _regenwasserOptions;

        public WasteWaterComponentPropertiesExtractor(
            IAbwasserAuslegungsErgebnis abwasserErgebnis,
            IProductData productData,
            ITechnischeDatenRepository technischeDatenRepository,
            IMaterialRepository materialRepository,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            AbwasserOptionen abwasserBerechnungsOptions,
            RegenwasserOptionen regenwasserOptions,
            IReadOnlyEntwässserungsflächenCollection entwässerungsflächenRepository,
            AbwasserBauteilEigenschaftenOptionen abwasserBauteilEigenschaftenOptionen,
            IGefiltertesPickerDataRepository gefiltertesPickerDataRepository)
            : base(
                abwasserErgebnis,
                technischeDatenRepository,
                materialRepository,
                productData,
                aktiveProduktfolgenRepository,
                gefiltertesPickerDataRepository)
        {
            _abwasserBerechnungsOptions = abwasserBerechnungsOptions;
            _regenwasserOptions = regenwasserOptions;
            _entwässerungsflächenRepository = entwässerungsflächenRepository;
            _abwasserBauteilEigenschaftenOptionen = abwasserBauteilEigenschaftenOptionen;
            // The section options are taken out here because the factory built at the end of the
            // constructor needs them.
            var teilstrecken = abwasserBerechnungsOptions.DimensioningOptions.AbwasserTeilstreckenOptionen;

            // Pairs each flow path's drainage object, which may be null, with its running number.
            // The query is lazy and runs exactly once, when `ToDictionary` consumes it below.
            var nummerFließwegMitEO = abwasserErgebnis.Fließwege
                .Select(f => Tuple.Create(f.TryGetEntwässerungsObjekt(), (f as IFließweg).LaufendeNummer))
                .Where(t => t.Item1 != null);
            // Null drainage objects were filtered out above because `ToDictionary` throws on a
            // null key. It also throws `ArgumentException` if two flow paths report the same
            // drainage object, so each object may start at most one flow path here.
            _fließwegNummernDict = nummerFließwegMitEO.ToDictionary(f => f.Item1, f => f.Item2);
            // Replaces the section and flow-path factory inherited from the base class with the
            // wastewater variant. It is built from the same result, material and product data, so
            // sections and flow paths are converted with wastewater rules.
            SectionAndFlowpathFactory = new WasteWaterSectionAndFlowpathFactory(abwasserErgebnis, materialRepository, productData, AktiveProduktfolgenRepository, teilstrecken);
        }


        /// <summary>
        /// Entry point for every network component: returns the API component matching its runtime
        /// type. Pipe segments and every type listed in the switch are built here, and anything
        /// else goes to the base implementation. The mapping is passed on so the base
        /// `GetComponentData` can resolve which pipe belongs to each segment.
        /// </summary>
        public override Component GetComponent(IRohrnetzBauteil bauteil,
            IDictionary<PipeSegment, IRohr> pipeSegment2RohrMapping)
        {
            // Pipe segments are checked before the switch and produce a plain segment component
            // with the length in meters. A 2.5 m segment reports 2.5.
            if (bauteil is PipeSegment pipeSegment)
            {
                return new Api.Hydraulic.Common.Components.Allgemein.Teilstrecken.PipeSegment(
                    GetComponentData(pipeSegment, pipeSegment2RohrMapping),
                    pipeSegment.Länge.InMeter);
            }
            // A C# pattern switch takes the first case that matches. A component whose type also
            // matches a more general case further down is therefore built by the earlier case.
            // Moving a case can silently change which builder handles a type.
            switch (bauteil)
            {
                case DachablaufDruckentwässerung dachablaufDruckentwässerung:
                    return GetComponentForDachablaufDruckentwässerung(dachablaufDruckentwässerung,
                        pipeSegment2RohrMapping);
                case NotablaufDruckentwässerung notablaufDruckentwässerung:
                    return GetComponentForNotablaufDruckentwässerung(notablaufDruckentwässerung,
                        pipeSegment2RohrMapping);
                case Notablauf notablauf:
                    return GetComponentForNotablauf(notablauf, pipeSegment2RohrMapping);
                case Dachablauf dachablauf:
                    return GetComponentForDachablauf(dachablauf, pipeSegment2RohrMapping);
                case Hofablauf hofablauf:
                    return GetComponentForHofablauf(hofablauf, pipeSegment2RohrMapping);
                // `AnschlussteilAw` is passed to `GetGleichzeitigkeit`, which takes an
                // `EntwässerungsObjekt`, so it would also match the general `EntwässerungsObjekt`
                // case below. It has to stay above that case to keep its own output type.
                case AnschlussteilAw anschlussteilAw:
                    return GetComponentForAnschlussteil(anschlussteilAw, pipeSegment2RohrMapping);
                case AnschlussteilRw anschlussteilRw:
                    return GetComponentForAnschlussteilRw(anschlussteilRw, pipeSegment2RohrMapping);
                case AbwasserStopfen stopfen:
                    return GetComponentForStopfen(stopfen, pipeSegment2RohrMapping);
                // Matched by interface, so any component implementing the separator interface
                // lands here, whatever its concrete class.
                case IFettAbscheiderBauteil fettabscheider:
                    return GetComponentForFettabscheider(fettabscheider, pipeSegment2RohrMapping);
                case VakuumPumpe vakuumPumpe:
                    return GetComponentForVakuumPumpe(vakuumPumpe, pipeSegment2RohrMapping);
                case KondensatSammeltank sammeltank:
                    return GetComponentForKondensatSammeltank(sammeltank, pipeSegment2RohrMapping);
                case AnbindungsKanal anbindungsKanal:
                    return GetComponentForAnbindungsKanal(anbindungsKanal, pipeSegment2RohrMapping);
                case PumpStation pumpStation:
                    return GetComponentForPumpStation(pumpStation, pipeSegment2RohrMapping);
                case AbwasserHebeAnlageBase abwasserHebeAnlage:
                    return GetComponentForAbwasserHebeAnlage(abwasserHebeAnlage, pipeSegment2RohrMapping);
                case BelüftungsVentil belüftungsventil:
                    return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Belüftungsventil(
                        GetComponentData(belüftungsventil, pipeSegment2RohrMapping),
                        0);
                case Reinigungsöffnung reinigungsöffnung:
                    return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Reinigungsöffnung(
                        GetComponentData(reinigungsöffnung, pipeSegment2RohrMapping));
                case BrandSchutzManschette brandschutzmanschette:
                    return new Api.Hydraulic.Common.Components.Allgemein.Armaturen.Brandschutzmanschette(
                        GetComponentData(brandschutzmanschette, pipeSegment2RohrMapping));
                case AbwasserDruckentwässerungAnfangsÜbergabePunkt anfangsÜbergabePunkt:
                    return GetDruckentwässerungAnfangsübergabePunkt(anfangsÜbergabePunkt,
                        pipeSegment2RohrMapping);
                case MischSchacht mischSchacht:
                    return GetMischSchacht(mischSchacht, pipeSegment2RohrMapping);
                case AbwasserHausdurchführung abwasserHausdurchführung:
                    return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Abwasserhausdurchführung(
                        GetComponentData(abwasserHausdurchführung, pipeSegment2RohrMapping));
                case Lüftungsendpunkt lüftungsendpunkt:
                    return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Lüftungshaube(
                        GetComponentData(lüftungsendpunkt, pipeSegment2RohrMapping),
                        0);
                case Notauslauf notauslauf:
                    return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Notauslauf(
                        GetComponentData(notauslauf, pipeSegment2RohrMapping),
                        0);
                case RückstauVerschluss rückstauverschlussr:
                    return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Rückstauverschluss(
                        GetComponentData(rückstauverschlussr, pipeSegment2RohrMapping));
                case Schacht schacht:
                    return GetSchacht(schacht, pipeSegment2RohrMapping);
                case SchachtMit2Eingängen schacht2Eingänge:
                    return GetSchachtMit2Eingängen(schacht2Eingänge, pipeSegment2RohrMapping);
                case SchachtMit3Eingängen schacht3Eingänge:
                    return GetSchachtMit3Eingängen(schacht3Eingänge, pipeSegment2RohrMapping);
                case Regenspendenwechsel regenspendenwechsel:
                    return GetComponentForRegenspendenwechsel(regenspendenwechsel, pipeSegment2RohrMapping);
                case Regenrückhalteraum regenrückhalteraum:
                    return GetComponentForRegenrückhalteraum(regenrückhalteraum, pipeSegment2RohrMapping);
                // The safety separation station is also passed to `GetGleichzeitigkeit` as an
                // `EntwässerungsObjekt`. This case must therefore precede the general
                // drainage-object case as well.
                case AbwasserSicherheitstrennstation sicherheitstrennstation:
                    return GetComponentForAbwasserSicherheitstrennstation(sicherheitstrennstation,
                        pipeSegment2RohrMapping);
                // The general drainage-object case comes near the end. It catches drainage objects
                // that none of the more specific cases above matched.
                case EntwässerungsObjekt entwässerungsObjekt:
                    return GetComponentForEntwässerungsObjekt(entwässerungsObjekt, pipeSegment2RohrMapping);
                case TeilfüllungsÜbergang teilfüllungsÜbergang:
                    return GetComponentForTeilfüllungsÜbergang(teilfüllungsÜbergang, pipeSegment2RohrMapping);
                // Types this extractor does not know about are converted by the shared base logic.
                default:
                    return base.GetComponent(bauteil, pipeSegment2RohrMapping);
            }

        }

        /// <summary>
        /// Gives the display text of a wastewater system type. Null input returns null, so
        /// components outside any flow path get no system name.
        /// </summary>
        private static string GetString(AbwassersystemTyp? abwassersystemTyp)
        {
            // The explicit null check is needed because a null nullable enum matches no case label
            // and would otherwise fall into the default branch and throw.
            if (abwassersystemTyp == null)
            {
                return null;
            }
            switch (abwassersystemTyp)
            {
                case AbwassersystemTyp.Freispiegel:
                    return "Freispiegel";

                case AbwassersystemTyp.Druckentwässerung:
                    return "Druckentwässerung";

                case AbwassersystemTyp.Vakuum:
                    return "Vakuum";

                // A system type outside the three known values throws
                // `ArgumentOutOfRangeException` instead of producing an empty label.
                default:
                    throw new ArgumentOutOfRangeException(nameof(abwassersystemTyp), abwassersystemTyp, null);
            }
        }

        /// <summary>
        /// Finds the wastewater system containing a component by scanning the flow paths for the
        /// first one whose sections list the component. It returns the system number as `Item1` and
        /// the type text from `GetString` as `Item2`. The scan goes over every flow path and
        /// section, so its cost grows with the size of the network.
        /// </summary>
        private Tuple<int, string> GetAbwasserSystem(IRohrnetzBauteil rohrnetzBauteil)
        {
            // This extractor only supports wastewater design results. Any other result type throws
            // `NotImplementedException`.
            if (!(AuslegungsErgebnis is IAbwasserAuslegungsErgebnis abwasserErgebnis))
            {
                throw new NotImplementedException();
            }
            // `FirstOrDefault` plus the null-conditional chain yields null when no flow path
            // contains the component or the path has no system. `GetString` then returns null.
            var abwassersystemTyp = abwasserErgebnis.Fließwege.FirstOrDefault(f =>
                    f.Teilstrecken.Any(t => t.Bauteile.Contains(rohrnetzBauteil)))?.Abwassersystem?.AbwassersystemTyp;
            var abwassersystem = GetString(abwassersystemTyp);
            // The number comes from a second, identical search, and whatever `GetValue` makes of a
            // missing number becomes `Item1`.
            return new Tuple<int, string>(GetValue(
                (abwasserErgebnis.Fließwege.FirstOrDefault(f => f.Teilstrecken.Any(t => t.Bauteile.Contains(rohrnetzBauteil))))?.Abwassersystem?.Nummer), abwassersystem);
        }

        /// <summary>
        /// Builds the lifting-plant result from the pump fitted at its pump outlet and the losses
        /// stored on the plant. Pressure losses are reported in hPa, heads in meters, flows in l/s
        /// and volumes in liters.
        /// </summary>
        private Component GetComponentForAbwasserHebeAnlage(
            AbwasserHebeAnlageBase abwasserHebeAnlage, 
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {

            var componentData = GetComponentData(abwasserHebeAnlage, pipeSement2RohrMapping);

            // The outlet is cast to `Pumpe`, so a different outlet type throws
            // `InvalidCastException`. The current operation point is only read when a physical
            // pump is assigned; otherwise the head is zero. Example: a current head of 850 cm
            // gives 8.5 m.
            var geodätischerFörderdruck = ((Pumpe)abwasserHebeAnlage.PumpenAusgang).Merkmale.EingestelltesPumpenProdukt.PhysicalPump != null
                ? Länge.FromCm(((Pumpe)abwasserHebeAnlage.PumpenAusgang).Merkmale.EingestelltesPumpenProdukt.CurrentOperationPoint.FörderHöheInCm)
                : Länge.Zero;

            // The target operation point is read without a physical-pump check, so this line
            // expects a configured pump product on every lifting plant.
            var sollFörderdruck =
                Länge.FromCm(((Pumpe)abwasserHebeAnlage.PumpenAusgang).Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint.FörderHöheInCm);

            var formstückeDruckverlust = GetValue(abwasserHebeAnlage.FormstückeDruckVerlust?.InHPa);
            var rohrreibungsDruckverlust = GetValue(abwasserHebeAnlage.RohrreibungsDruckVerlust?.InHPa);
            // The head from the current operating point is reported as total head, and the target
            // head as static head a few lines below.
            var gesamtförderhoehe = geodätischerFörderdruck.InMeter;
            var istFörderstrom = GetValue(abwasserHebeAnlage.IstFörderstrom?.InLtrProSek);
            var statischeFörderhoehe = sollFörderdruck.InMeter;
            // The geodetic loss is stored as a pressure and converted to an equivalent water
            // height in meters via `AsHeight`.
            var geodätischerDruckverlust = GetValue(abwasserHebeAnlage.GeodätischerDruckVerlust?.AsHeight().InMeter);
            var speichervolumen = GetValue(abwasserHebeAnlage.Produkt?.ReservoirVolume.InLtr);
            var nutzungsvolumen = GetValue(abwasserHebeAnlage.Produkt?.NutzVolumen.InLtr);
            var sollFörderstrom = GetValue(abwasserHebeAnlage.SollFörderstrom?.InLtrProSek);

            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Abwasserhebeanlage(
                componentData,
                formstückeDruckverlust,
                rohrreibungsDruckverlust,
                gesamtförderhoehe,
                istFörderstrom,
                statischeFörderhoehe,
                sollFörderstrom,
                geodätischerDruckverlust,
                speichervolumen,
                nutzungsvolumen);
        }

        /// <summary>
        /// Builds the safety separation station as a consumer with its flow-path number and
        /// connection value in l/s. It also reports the display text of its discharge calculation
        /// type and the discharge coefficient of its simultaneity setting.
        /// </summary>
        private Component GetComponentForAbwasserSicherheitstrennstation(
            AbwasserSicherheitstrennstation sicherheitstrennstation,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(sicherheitstrennstation, pipeSement2RohrMapping);

            var merkmale = sicherheitstrennstation.Merkmale;
            var berechnungsTyp = merkmale.GetAbflussBerechnungsTyp();

            // A station that does not start a flow path gets running number 0.
            _fließwegNummernDict.TryGetValue(sicherheitstrennstation, out var laufendeNummer);
            var nennweite = sicherheitstrennstation.GetAnschlussWert().InLtrProSek;
            var abflussberechnungsTyp = berechnungsTyp.GetDisplayValue();
            // `GetGleichzeitigkeit` can return null when neither the chosen nor the default id
            // exists; the null-conditional hands that on to `GetValue`.
            var gleichzeitigkeit = GetValue(GetGleichzeitigkeit(sicherheitstrennstation)?.Abflusskennzahl);
            
            return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.SicherheitstrennstationAbwasser(
                componentData,
                laufendeNummer,
                nennweite,
                abflussberechnungsTyp,
                gleichzeitigkeit);
        }


        /// <summary>
        /// Builds the connecting channel from its first design section, its drainage system and its
        /// backwater data. Section values stay null when there is no section and are reported as 0
        /// at the end.
        /// </summary>
        private Component GetComponentForAnbindungsKanal(
            AnbindungsKanal anbindungsKanal,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping
        )
        {
            // Only the first section containing the channel is used. The explicit cast throws if
            // that section is not an `AbwasserTeilstrecke`, but an empty list leaves `ts` null.
            var ts = (AbwasserTeilstrecke)AuslegungsErgebnis.GetTeilstrecken(anbindungsKanal).FirstOrDefault();

            Verhältnis? gefälledifferenz = null;
            Volumenstrom? betriebsabfluss = null;
            Volumenstrom? zulaesssigerAbfluss = null;

            int? nennweite = null;
            if (ts != null)
            {
                // A slope is only read for sections the rule accepts. The rule object is built
                // fresh from the current section options on each call, so option changes are
                // picked up.
                if (TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(ts))
                {
                    var gefälledifferenzOptionErmittlungsRegel = new TeilstreckenGefälleOptionErmittlungsRegel
                        (_abwasserBerechnungsOptions.DimensioningOptions.AbwasserTeilstreckenOptionen);
                    gefälledifferenz = gefälledifferenzOptionErmittlungsRegel.TryGetGefälle(ts);
                }

                // Total and permitted discharge come from the wastewater data of the section's
                // design case.
                var abwasserDatenDesBetriebsfalls = ts.AuslegungsFall.GetAbwasserDaten();
                betriebsabfluss = abwasserDatenDesBetriebsfalls.GesamtAbwasserAbflussQtot;
                zulaesssigerAbfluss = abwasserDatenDesBetriebsfalls.ZulässigerAbwasserabflussQmax;
                nennweite = ts.Rohr?.Nennweite;
            }


            var componentData = GetComponentData(anbindungsKanal, pipeSement2RohrMapping);
            // Gives the system number and type text that are passed below as id and designation.
            var rückstauebene = GetAbwasserSystem(anbindungsKanal);
            // The default backwater-level height from the capturing options is passed in, and
            // `GetHöheRückstauEbene` uses it when the channel has none of its own. The same
            // default feeds the absolute pipe-invert height.
            var hoeheRueckstauebene = anbindungsKanal.GetHöheRückstauEbene(_abwasserBerechnungsOptions.CapturingOptions.DefaultRückstauEbenenHöhe).InMeter;
            // Without a flood-proof result, the backwater volume is reported as 0 m³.
            var vstauInM3 = anbindungsKanal.ÜberflutungsnachweisErgebnis?.VStau.InM3 ?? 0d;
            var id = rückstauebene.Item1;
            var bezeichnung = rückstauebene.Item2;
            var hoeheRohrsohle = anbindungsKanal.RohrSohle?.InMeter;
            var hoeheRohrsohleAbsolut = anbindungsKanal.TryGetAbsoluteHöheRse(
                _abwasserBerechnungsOptions.CapturingOptions.DefaultRückstauEbenenHöhe)?.InMeter;

            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Anbindungskanal(
                componentData,
                hoeheRueckstauebene,
                vstauInM3,
                id,
                bezeichnung,
                hoeheRohrsohle,
                hoeheRohrsohleAbsolut,
                gefälledifferenz?.InProzent ?? 0,
                nennweite ?? 0,
                betriebsabfluss?.InLtrProSek ?? 0,
                zulaesssigerAbfluss?.InLtrProSek ?? 0);
        }

        /// <summary>
        /// Builds a wastewater connection part from its flow-path number, connection value, minimum
        /// connection diameter and pump flow. It also reports the calculation type, the
        /// simultaneity coefficient and the operating discharge.
        /// </summary>
        private Component GetComponentForAnschlussteil(AnschlussteilAw anschlussteilAw,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(anschlussteilAw, pipeSement2RohrMapping);
            // The cast picks the interface key type used by the dictionary; a part without a flow
            // path gets number 0.
            _fließwegNummernDict.TryGetValue((IEntwässerungsObjekt)anschlussteilAw, out var laufendeNummer);
            var vstau = anschlussteilAw.GetAnschlussWert().InLtrProSek;
            var mindestanschlussnennweiteRohrdaten = anschlussteilAw.MindestAnschlussNennweite;
            var elektrischeLeistungPumpeApumpaaus = GetValue(anschlussteilAw.Merkmale.PumpenVolumenstrom?.InLtrProSek);
            var berechnungsTyp = ((EntwässerungsObjektMerkmale)anschlussteilAw.Merkmale).GetAbflussBerechnungsTyp().GetDisplayValue();
            var flaeche = GetValue(GetGleichzeitigkeit(anschlussteilAw)?.Abflusskennzahl);
            // The summed flow from the attributes is preferred. If it is missing, the connection
            // value is used instead. Example: no summed flow and a connection value of 0.8 l/s
            // gives 0.8.
            var betriebsabfluss = anschlussteilAw.Merkmale.SummenVolumenstrom?.InLtrProSek ?? ((EntwässerungsObjekt)anschlussteilAw).GetAnschlussWert().InLtrProSek;

            return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.AnschlussteilAbwasser(componentData,
                laufendeNummer,
                vstau,
                mindestanschlussnennweiteRohrdaten,
                elektrischeLeistungPumpeApumpaaus,
                betriebsabfluss,
                berechnungsTyp,
                flaeche);
        }

        /// <summary>
        /// Builds a rainwater connection part from its flow-path number, connection value, minimum
        /// connection diameter and pump flow.
        /// </summary>
        private Component GetComponentForAnschlussteilRw(AnschlussteilRw anschlussteilRw,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(anschlussteilRw, pipeSement2RohrMapping);

            _fließwegNummernDict.TryGetValue((IEntwässerungsObjekt)anschlussteilRw, out var laufendeNummer);
            var vstau = anschlussteilRw.GetAnschlussWert().InLtrProSek;
            // The cast to `RegenwasserEntwässerungsObjekt` selects that type's
            // `MindestAnschlussNennweite` member.
            var mindestanschlussnennweiteRohrdaten = ((RegenwasserEntwässerungsObjekt)anschlussteilRw).MindestAnschlussNennweite;
            var elektrischeLeistungPumpeApumpaaus = GetValue(anschlussteilRw.PumpenVolumenstrom?.InLtrProSek);

            return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Anschlussteilrw(componentData,
                laufendeNummer,
                vstau,
                mindestanschlussnennweiteRohrdaten,
                elektrischeLeistungPumpeApumpaaus);
        }

        /// <summary>
        /// Builds a gravity roof drain. Area, inflow and flow-deviation values come from
        /// `DachablaufProperties`; heating, insulation, trapezoidal-sheet and flange-seal
        /// attributes come from the drain's attributes. Rain intensity and return period come from
        /// the roof-area rainwater options.
        /// </summary>
        private Component GetComponentForDachablauf(DachEntwässerungsObjekt dachEntwässerungsObjekt,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(dachEntwässerungsObjekt, pipeSement2RohrMapping);

            // `DachablaufProperties` combines the custom runoff coefficients, the drainage-area
            // collection and the drain's section. The section comes from
            // `TryGetTeilstreckeVonEinbauteil` and can therefore be absent.
            var dachablaufProperties = new DachablaufProperties(
                _abwasserBerechnungsOptions.DimensioningOptions.RegenwasserOptionen.CustomAbflussbeiwerte,
                dachEntwässerungsObjekt, _entwässerungsflächenRepository,
                TryGetTeilstreckeVonEinbauteil(dachEntwässerungsObjekt));

            // Without roof-drain attributes, all four flange seals are reported as PVC, the default seal.
            var flanschdichtungsgradA = dachEntwässerungsObjekt.DachablaufMerkmale?.FlanschDichtung1 ?? FlanschDichtung.Pvc;
            var flanschdichtungsgradB = dachEntwässerungsObjekt.DachablaufMerkmale?.FlanschDichtung2 ?? FlanschDichtung.Pvc;
            var flanschdichtungsgradC = dachEntwässerungsObjekt.DachablaufMerkmale?.FlanschDichtung3 ?? FlanschDichtung.Pvc;
            var flanschdichtungsgradD = dachEntwässerungsObjekt.DachablaufMerkmale?.FlanschDichtung4 ?? FlanschDichtung.Pvc;

            // A drain that does not start a flow path is reported with running number 0.
            _fließwegNummernDict.TryGetValue(dachEntwässerungsObjekt, out var laufendeNummer);
            var anlaufabfluss = GetValue(dachablaufProperties.AnlaufAbfluss?.InLtrProSek);
            var anteilistzusollabfluss = GetValue(dachablaufProperties.AnteilIstZuSollVolumenstrom?.InProzent);
            var relvolumenstromabweichung = GetValue(dachablaufProperties.VolumenstromAbweichung?.InLtrProSek);
            var beheizung = GetValue(dachEntwässerungsObjekt.DachablaufMerkmale?.SollBeheiztSein);
            var daemmung = GetValue(dachEntwässerungsObjekt.DachablaufMerkmale?.SollGedämmtSein);
            // Gives zero unless the drain has a vertical outlet; it is reported in cm below.
            var einbauhoehedachablauf = GetHöheDachablauf(dachEntwässerungsObjekt);
            var trapezblech = GetValue(dachEntwässerungsObjekt.DachablaufMerkmale?.HatTrapezblechAnschluss);
            // The rain intensity for roof areas comes from the rainwater options in l/(s·ha) and
            // becomes 0 when no intensity can be determined.
            var regenspende = (RegenwasserOptionsExtensions.TryGetRegenspende(_regenwasserOptions, _regenwasserOptions.Dachfläche)?.InLtrProSekHa) ?? 0;
            var reqVolIst = GetValue(dachEntwässerungsObjekt.RegenwasserIstAbfluss?.InLtrProSek);
            var reqVolRegench = GetValue(dachEntwässerungsObjekt.ZuEntwässerndeFläche?.InM2);
            var regenwasserSollAbfluss = GetValue(dachEntwässerungsObjekt.RegenwasserSollAbfluss?.InLtrProSek);
            // The runoff coefficient details are exported as their `ToString` text, or an empty
            // string when absent.
            var foerderhoeheRep = dachablaufProperties.AbflussbeiwertDetails?.ToString() ?? string.Empty;
            // The water build-up height is exported in millimeters.
            var wasserstauhöhe = GetValue(dachEntwässerungsObjekt.TryGetStauhöhe()?.InMilliMeter);
            // The return period is taken from the roof-area rainwater options and is shared by
            // every roof drain in the project.
            var wiederkehreszeit = _regenwasserOptions.Dachfläche.WiederkehrZeitInJahren;
            var zugehoerigenFlaeche = GetValue(dachablaufProperties.Dachfläche?.Fläche?.InM2);
            var entwaesserungsflaechenbezeichnung = dachEntwässerungsObjekt.DachablaufMerkmale?.Entwässerungsflächenbezeichnung ?? string.Empty;

            return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Dachablauf(
                componentData,
                zugehoerigenFlaeche,
                entwaesserungsflaechenbezeichnung,
                laufendeNummer,
                anlaufabfluss,
                anteilistzusollabfluss,
                relvolumenstromabweichung,
                beheizung,
                daemmung,
                einbauhoehedachablauf.InCm,
                trapezblech,
                regenspende,
                reqVolIst,
                reqVolRegench,
                5,
                regenwasserSollAbfluss,
                foerderhoeheRep,
                wasserstauhöhe,
                wiederkehreszeit,
                flanschdichtungsgradA.GetDisplayValue(),
                flanschdichtungsgradB.GetDisplayValue(),
                flanschdichtungsgradC.GetDisplayValue(),
                flanschdichtungsgradD.GetDisplayValue());
        }

        /// <summary>
        /// Installation height of a roof drain. It is only non-zero for drains whose product outlet
        /// runs vertically.
        /// </summary>
        private Länge GetHöheDachablauf(DachEntwässerungsObjekt dachEntwässerungsObjekt)
        {
            // A missing product makes the left side null, which is not equal to `Senkrecht`, so
            // drains without a product also get zero.
            if (dachEntwässerungsObjekt.Produkt?.AbflussStutzenAusführung != AbflussStutzenAusführung.Senkrecht)
            {
                return Länge.Zero;
            }

            // Missing attributes, or no height in them, also fall back to zero.
            return dachEntwässerungsObjekt.DachablaufMerkmale?.GetHöheDachablauf() ?? Länge.Zero;
        }

        /// <summary>
        /// Builds a pressure-drainage roof drain. It uses the same roof-drain values as the gravity
        /// variant plus flow-path pressure data and the geodetic height.
        /// </summary>
        private Component GetComponentForDachablaufDruckentwässerung(DachEntwässerungsObjekt dachEntwässerungsObjekt,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(dachEntwässerungsObjekt, pipeSement2RohrMapping);

            // The type check precedes the flow-path lookup because `TryGetFließweg` is only
            // available on the wastewater result.
            if (!(AuslegungsErgebnis is IAbwasserAuslegungsErgebnis abwasserErgebnis))
            {
                throw new NotImplementedException();
            }

            // The `as` cast leaves `fließweg` null when the drain has no flow path or the path is
            // not a pressure-drainage path. The starting and available pressure then reach
            // `GetValue` as null.
            var fließweg = abwasserErgebnis.TryGetFließweg(dachEntwässerungsObjekt)
                as DruckentwässerungsFließweg;
            var dachablaufProperties = new DachablaufProperties(
                _abwasserBerechnungsOptions.DimensioningOptions.RegenwasserOptionen.CustomAbflussbeiwerte,
                dachEntwässerungsObjekt, _entwässerungsflächenRepository,
                TryGetTeilstreckeVonEinbauteil(dachEntwässerungsObjekt));

            // Pressure variants export only the first flange seal, with PVC when attributes
            // are missing.
            var flanschdichtungsgradA = dachEntwässerungsObjekt.DachablaufMerkmale?.FlanschDichtung1 ??
                                        FlanschDichtung.Pvc;

            _fließwegNummernDict.TryGetValue(dachEntwässerungsObjekt, out var laufendeNummer);
            var anlaufabfluss = GetValue(dachablaufProperties.AnlaufAbfluss?.InLtrProSek);
            var anteilistzusollabfluss = GetValue(dachablaufProperties.AnteilIstZuSollVolumenstrom?.InProzent);
            var relvolumenstromabweichung = GetValue(dachablaufProperties.VolumenstromAbweichung?.InLtrProSek);
            var beheizung = GetValue(dachEntwässerungsObjekt.DachablaufMerkmale?.SollBeheiztSein);
            var daemmung = GetValue(dachEntwässerungsObjekt.DachablaufMerkmale?.SollGedämmtSein);
            var dachablaufHoehe = GetHöheDachablauf(dachEntwässerungsObjekt);
            var trapezblech = GetValue(dachEntwässerungsObjekt.DachablaufMerkmale?.HatTrapezblechAnschluss);
            var regenspende = (RegenwasserOptionsExtensions.TryGetRegenspende(_regenwasserOptions, _regenwasserOptions.Dachfläche)?.InLtrProSekHa) ?? 0;
            var reqVolIst = GetValue(dachEntwässerungsObjekt.RegenwasserIstAbfluss?.InLtrProSek);
            var reqVolRegench = GetValue(dachEntwässerungsObjekt.ZuEntwässerndeFläche?.InM2);
            var regenwasserSollAbfluss = GetValue(dachEntwässerungsObjekt.RegenwasserSollAbfluss?.InLtrProSek);
            var foerderhoeheRep = dachablaufProperties.AbflussbeiwertDetails?.ToString() ?? string.Empty;
            var wasserstauhöhe = GetValue(dachEntwässerungsObjekt.TryGetStauhöhe()?.InMilliMeter);
            var wiederkehreszeit = _regenwasserOptions.Dachfläche.WiederkehrZeitInJahren;
            var zugehoerigenFlaeche = GetValue(dachablaufProperties.Dachfläche?.Fläche?.InM2);
            var entwaesserungsflaechenbezeichnung = dachEntwässerungsObjekt.DachablaufMerkmale?.Entwässerungsflächenbezeichnung ?? string.Empty;
            // Flow-path pressures are exported in hPa.
            var foerderhoeheAnlage = GetValue(fließweg?.AnlaufDruck?.InHPa);
            // The geodetic height is computed by the pressure flow-path's static helper from the
            // drain alone and does not need the flow path found above.
            var geodaetischeDifferenz =
                DruckentwässerungsFließweg.BerechneGeodätischeHöheVonDachablauf(dachEntwässerungsObjekt).InMeter;

            // The actual-to-target flow share computed above is reused for this field.
            var betriebskennzahl = anteilistzusollabfluss;
            var pumpendurchfluss = GetValue(fließweg?.VerfügbarerDruck?.InHPa);
            // The display text of the first flange seal fills the last constructor argument.
            var ausfluss = flanschdichtungsgradA.GetDisplayValue();

            return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Dachablaufdruckentwässerung(
                componentData,
                zugehoerigenFlaeche,
                entwaesserungsflaechenbezeichnung,
                laufendeNummer,
                anlaufabfluss,
                foerderhoeheAnlage,
                geodaetischeDifferenz,
                betriebskennzahl,
                pumpendurchfluss,
                relvolumenstromabweichung,
                beheizung,
                daemmung,
                dachablaufHoehe.InCm,
                trapezblech,
                regenspende,
                reqVolIst,
                reqVolRegench,
                5,
                regenwasserSollAbfluss,
                foerderhoeheRep,
                wasserstauhöhe,
                wiederkehreszeit,
                ausfluss);
        }

        /// <summary>
        /// Builds a general drainage object with its flow-path number, connection value in l/s and
        /// calculation type. It also reports the minimum connection diameter as text, the pre-wall
        /// system name and the simultaneity coefficient.
        /// </summary>
        private Component GetComponentForEntwässerungsObjekt(
            EntwässerungsObjekt entwässerungsObjekt,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(entwässerungsObjekt, pipeSement2RohrMapping);
            var merkmale = entwässerungsObjekt.Merkmale;
            var berechnungsTyp = merkmale.GetAbflussBerechnungsTyp();
            // The object's own pre-wall system id is preferred; otherwise the project default from
            // the component property options is used. Either id is turned into a display name
            // through the base picker lookup for the "Vorwandsystem" list.
            var vorWandInstallationSystem = PickerValueToDisplayName("Vorwandsystem",
                merkmale.VorwandSystemId ?? _abwasserBauteilEigenschaftenOptionen.VorwandSystemId);

            _fließwegNummernDict.TryGetValue(entwässerungsObjekt, out var laufendeNummer);
            var vstau = entwässerungsObjekt.GetAnschlussWert().InLtrProSek;
            var abflussberechnungstyp = berechnungsTyp.GetDisplayValue();
            // The minimum connection diameter is exported as its `ToString` text, not as a number.
            var mindestanschlussnennweiteRohrdaten = entwässerungsObjekt.MindestAnschlussNennweite.ToString();
            var vorwandinstallationsystem = vorWandInstallationSystem;
            var gleichzeitigkeit = GetValue(GetGleichzeitigkeit(entwässerungsObjekt)?.Abflusskennzahl);

            return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Entwässerungsobjekt(
                componentData,
                laufendeNummer,
                vstau,
                abflussberechnungstyp,
                mindestanschlussnennweiteRohrdaten,
                vorwandinstallationsystem,
                gleichzeitigkeit);
        }



        /// <summary>
        /// Builds a grease separator from its nominal size in l/s.
        /// </summary>
        private Component GetComponentForFettabscheider(IFettAbscheiderBauteil fettAbscheider,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(fettAbscheider, pipeSement2RohrMapping);
            var betrieblicherAbflussOhneRegenwasser = GetValue(fettAbscheider.NominalSize?.InLtrProSek);
            
            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Fettabscheider(componentData,
                betrieblicherAbflussOhneRegenwasser);
        }

        /// <summary>
        /// Builds a yard drain. Rain intensity and return period come from the open-area rainwater
        /// options instead of the roof options. Actual and target discharge, area, runoff details
        /// and area name come from the drain and `HofablaufProperties`, and the rainwater discharge
        /// comes from its first section.
        /// </summary>
        private Component GetComponentForHofablauf(Hofablauf hofablauf,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(hofablauf, pipeSement2RohrMapping);
            var hofablaufProperties = new HofablaufProperties(
                _abwasserBerechnungsOptions.DimensioningOptions.RegenwasserOptionen.CustomAbflussbeiwerte, hofablauf,
                _entwässerungsflächenRepository);

            _fließwegNummernDict.TryGetValue(hofablauf, out var laufendeNummer);
            // Only the first section is used. If there is none, the rainwater discharge stays null
            // and is exported as 0.
            var teilstrecke = (AbwasserTeilstrecke)AuslegungsErgebnis.GetTeilstrecken(hofablauf).FirstOrDefault();

            Volumenstrom? qr = null;
            if (teilstrecke != null)
            {
                var ergebnis = teilstrecke.AuslegungsFall.GetAbwasserDaten();
                qr = ergebnis.RegenwasserabflussQr;
            }


            var anlaufabfluss = RegenwasserOptionsExtensions.TryGetRegenspende(
                                             _regenwasserOptions,
                                             _regenwasserOptions.Freifläche)
                                             ?.InLtrProSekHa ?? 0;

            // The casts to `Entwässerungsablauf` select the members of that type.
            var anteilistzusollabfluss = GetValue(((Entwässerungsablauf)hofablauf).RegenwasserIstAbfluss?.InLtrProSek);
            var relvolumenstromabweichung = GetValue(((Entwässerungsablauf)hofablauf).ZuEntwässerndeFläche?.InM2);
            var einbauhoehehofablauf = GetValue(((Entwässerungsablauf)hofablauf).RegenwasserSollAbfluss?.InLtrProSek);
            var trapezblech = hofablaufProperties.AbflussbeiwertDetails?.ToString() ?? string.Empty;
            var hoehe = _regenwasserOptions.Freifläche.WiederkehrZeitInJahren;
            var regenwasserSollAbfluss = GetValue(hofablaufProperties.Freifläche?.Fläche?.InM2);
            // The cast of the attributes to `EntwässerungsablaufMerkmale` provides the area name;
            // a null attribute object gives an empty string.
            var foerderhoeheRep = ((EntwässerungsablaufMerkmale)hofablauf.Merkmale)?.Entwässerungsflächenbezeichnung ?? string.Empty;

            return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Hofablauf(
                componentData,
                regenwasserSollAbfluss,
                foerderhoeheRep,
                laufendeNummer,
                anlaufabfluss,
                anteilistzusollabfluss,
                relvolumenstromabweichung,
                5,
                einbauhoehehofablauf,
                trapezblech,
                hoehe,
                hofablauf.Deckelhöhe?.InMeter,
                hofablauf.BerechneteAusgangsHöhe?.InMeter,
                qr?.InLtrProSek ?? 0);
        }

        /// <summary>
        /// Builds a condensate collecting tank. It reports the number of inlets, the connected
        /// drains, the collecting-line length and the height differences of the collecting and
        /// riser lines in meters, and the permitted total length.
        /// </summary>
        private Component GetComponentForKondensatSammeltank(
            KondensatSammeltank sammeltank,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(sammeltank, pipeSement2RohrMapping);
            
            var maximaleAnzahlEingänge = sammeltank.MaximaleAnzahlEingänge;
            // An unknown number of connected drains is reported as 0.
            var anzahlAngeschlosseneAbläufe = sammeltank.AnzahlAngeschlosseneAbläufe ?? default(int);
            var sammelAnschlussleitungBis = GetValue(sammeltank.LängeSammelanschlussleitung?.InMeter);
            var deltaHSammelleitung = GetValue(sammeltank.DeltaHSammelleitung?.InMeter);
            var deltaHSteigleitung = GetValue(sammeltank.DeltaHSteigleitung?.InMeter);
            var gesamtlaengeEal = GetValue(sammeltank.MaximalZulässigeGesamtlängeEal?.InMeter);

            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Kondensatsammeltank(
                componentData,
                maximaleAnzahlEingänge,
                anzahlAngeschlosseneAbläufe,
                sammelAnschlussleitungBis,
                deltaHSammelleitung,
                deltaHSteigleitung,
                gesamtlaengeEal);
        }

        /// <summary>
        /// Builds a gravity emergency drain. It mirrors the roof-drain builder, but takes rain
        /// intensity and return period from the emergency-drainage options and adds the
        /// emergency-protection flag.
        /// </summary>
        private Component GetComponentForNotablauf(Notablauf notablauf,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(notablauf, pipeSement2RohrMapping);
            var dachablaufProperties = new DachablaufProperties(
                _abwasserBerechnungsOptions.DimensioningOptions.RegenwasserOptionen.CustomAbflussbeiwerte, notablauf,
                _entwässerungsflächenRepository, TryGetTeilstreckeVonEinbauteil(notablauf));

            var flanschdichtungsgradA = notablauf.DachablaufMerkmale?.FlanschDichtung1 ?? FlanschDichtung.Pvc;
            var flanschdichtungsgradB = notablauf.DachablaufMerkmale?.FlanschDichtung2 ?? FlanschDichtung.Pvc;
            var flanschdichtungsgradC = notablauf.DachablaufMerkmale?.FlanschDichtung3 ?? FlanschDichtung.Pvc;
            var flanschdichtungsgradD = notablauf.DachablaufMerkmale?.FlanschDichtung4 ?? FlanschDichtung.Pvc;

            _fließwegNummernDict.TryGetValue(notablauf, out var laufendeNummer);
            // The drain's own flag is preferred; when unset, the project-wide setting from the
            // rainwater options applies.
            var isNotentwässerungsSchutz = notablauf.Merkmale.IstNotentwässerungsSchutz ??
                                           _regenwasserOptions.IstNotentwässerungsSchutz;


            var anlaufabfluss = GetValue(dachablaufProperties.AnlaufAbfluss?.InLtrProSek);
            var anteilistzusollabfluss = GetValue(dachablaufProperties.AnteilIstZuSollVolumenstrom?.InProzent);
            var relvolumenstromabweichung = GetValue(dachablaufProperties.VolumenstromAbweichung?.InLtrProSek);
            var beheizung = GetValue(notablauf.DachablaufMerkmale?.SollBeheiztSein);
            var daemmung = GetValue(notablauf.DachablaufMerkmale?.SollGedämmtSein);
            var einbauhoehedachablauf = GetHöheDachablauf(notablauf);
            var trapezblech = GetValue(notablauf.DachablaufMerkmale?.HatTrapezblechAnschluss);
            // Emergency drains use the rain intensity of the emergency-drainage options, not of
            // the roof area; 0 when none can be determined.
            var regenspende = (RegenwasserOptionsExtensions.TryGetRegenspende(_regenwasserOptions, _regenwasserOptions.Notentwässerung)?.InLtrProSekHa) ?? 0;
            var reqVolIst = GetValue(notablauf.RegenwasserIstAbfluss?.InLtrProSek);
            var reqVolRegench = GetValue(notablauf.ZuEntwässerndeFläche?.InM2);
            var regenwasserSollAbfluss = GetValue(notablauf.RegenwasserSollAbfluss?.InLtrProSek);
            var foerderhoeheRep = dachablaufProperties.AbflussbeiwertDetails?.ToString() ?? string.Empty;
            var wasserstauhöhe = GetValue(notablauf.TryGetStauhöhe()?.InMilliMeter);
            var wiederkehreszeit = _regenwasserOptions.Notentwässerung.WiederkehrZeitInJahren;
            var zugehoerigenFlaeche = GetValue(dachablaufProperties.Dachfläche?.Fläche?.InM2);
            var entwaesserungsflaechenbezeichnung = notablauf.DachablaufMerkmale?.Entwässerungsflächenbezeichnung ?? string.Empty;

            return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Notablauf(
                componentData,
                zugehoerigenFlaeche,
                entwaesserungsflaechenbezeichnung,
                laufendeNummer,
                anlaufabfluss,
                anteilistzusollabfluss,
                relvolumenstromabweichung,
                beheizung,
                daemmung,
                einbauhoehedachablauf.InCm,
                trapezblech,
                isNotentwässerungsSchutz,
                regenspende,
                reqVolIst,
                reqVolRegench,
                5,
                regenwasserSollAbfluss,
                foerderhoeheRep,
                wasserstauhöhe,
                wiederkehreszeit,
                flanschdichtungsgradA.GetDisplayValue(),
                flanschdichtungsgradB.GetDisplayValue(),
                flanschdichtungsgradC.GetDisplayValue(),
                flanschdichtungsgradD.GetDisplayValue());
        }

        /// <summary>
        /// Builds a pressure-drainage emergency drain. It combines the emergency-drain values with
        /// the flow-path pressures and geodetic height used for pressure roof drains.
        /// </summary>
        private Component GetComponentForNotablaufDruckentwässerung(
            NotablaufDruckentwässerung notablaufDruckentwässerung,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(notablaufDruckentwässerung, pipeSement2RohrMapping);
            var dachablaufProperties = new DachablaufProperties(
                _abwasserBerechnungsOptions.DimensioningOptions.RegenwasserOptionen.CustomAbflussbeiwerte,
                notablaufDruckentwässerung, _entwässerungsflächenRepository,
                TryGetTeilstreckeVonEinbauteil(notablaufDruckentwässerung));

            var flanschdichtungsgradA = notablaufDruckentwässerung.DachablaufMerkmale?.FlanschDichtung1 ??
                                        FlanschDichtung.Pvc;

            _fließwegNummernDict.TryGetValue(notablaufDruckentwässerung, out var laufendeNummer);
            var istNotentwässerungsSchutz = notablaufDruckentwässerung.Merkmale.IstNotentwässerungsSchutz ??
                                            _regenwasserOptions.IstNotentwässerungsSchutz;

            // Here the result type is checked after properties and flags are read. A
            // non-wastewater result still throws `NotImplementedException` before anything is
            // built.
            if (!(AuslegungsErgebnis is IAbwasserAuslegungsErgebnis abwasserErgebnis))
            {
                throw new NotImplementedException();
            }

            // A drain without a pressure-drainage flow path gets null pressures, which go through
            // `GetValue`.
            var fließweg = abwasserErgebnis.TryGetFließweg(notablaufDruckentwässerung)
                           as DruckentwässerungsFließweg;
            var anlaufabfluss = GetValue(dachablaufProperties.AnlaufAbfluss?.InLtrProSek);
            var anteilistzusollabfluss = GetValue(dachablaufProperties.AnteilIstZuSollVolumenstrom?.InProzent);
            var relvolumenstromabweichung = GetValue(dachablaufProperties.VolumenstromAbweichung?.InLtrProSek);
            var beheizung = GetValue(notablaufDruckentwässerung.DachablaufMerkmale?.SollBeheiztSein);
            var daemmung = GetValue(notablaufDruckentwässerung.DachablaufMerkmale?.SollGedämmtSein);
            var einbauhoehedachablauf = GetHöheDachablauf(notablaufDruckentwässerung);
            var trapezblech = GetValue(notablaufDruckentwässerung.DachablaufMerkmale?.HatTrapezblechAnschluss);
            var regenspende = (RegenwasserOptionsExtensions.TryGetRegenspende(_regenwasserOptions, _regenwasserOptions.Notentwässerung)?.InLtrProSekHa) ?? 0;
            var reqVolIst = GetValue(notablaufDruckentwässerung.RegenwasserIstAbfluss?.InLtrProSek);
            var reqVolRegench = GetValue(notablaufDruckentwässerung.ZuEntwässerndeFläche?.InM2);
            var regenwasserSollAbfluss = GetValue(notablaufDruckentwässerung.RegenwasserSollAbfluss?.InLtrProSek);
            var foerderhoeheRep = dachablaufProperties.AbflussbeiwertDetails?.ToString() ?? string.Empty;
            var wasserstauhöhe = GetValue(notablaufDruckentwässerung.TryGetStauhöhe()?.InMilliMeter);
            var wiederkehreszeit = _regenwasserOptions.Notentwässerung.WiederkehrZeitInJahren;
            var zugehoerigenFlaeche = GetValue(dachablaufProperties.Dachfläche?.Fläche?.InM2);
            var entwaesserungsflaechenbezeichnung = notablaufDruckentwässerung.DachablaufMerkmale?.Entwässerungsflächenbezeichnung ?? string.Empty;
            var foerderhoeheAnlage = GetValue(fließweg?.AnlaufDruck?.InHPa);
            var geodaetischeDifferenz =
                DruckentwässerungsFließweg.BerechneGeodätischeHöheVonDachablauf(notablaufDruckentwässerung).InMeter;

            var betriebskennzahl = anteilistzusollabfluss;
            var pumpendurchfluss = GetValue(fließweg?.VerfügbarerDruck?.InHPa);
            var ausfluss = flanschdichtungsgradA.GetDisplayValue();

            return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Notablaufdruckentwässerung(
                componentData,
                zugehoerigenFlaeche,
                entwaesserungsflaechenbezeichnung,
                laufendeNummer,
                anlaufabfluss,
                foerderhoeheAnlage,
                geodaetischeDifferenz,
                betriebskennzahl,
                pumpendurchfluss,
                relvolumenstromabweichung,
                beheizung,
                daemmung,
                einbauhoehedachablauf.InCm,
                trapezblech,
                istNotentwässerungsSchutz,
                regenspende,
                reqVolIst,
                reqVolRegench,
                5,
                regenwasserSollAbfluss,
                foerderhoeheRep,
                wasserstauhöhe,
                wiederkehreszeit,
                ausfluss
            );
        }

        /// <summary>
        /// Builds a pump station. It follows the lifting-plant builder and also reports a pictogram
        /// volume from the station's attributes.
        /// </summary>
        private Component GetComponentForPumpStation(PumpStation pumpStation,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(pumpStation, pipeSement2RohrMapping);

            // The same outlet cast and physical-pump check as for lifting plants apply: no
            // physical pump gives a current head of zero, and a non-`Pumpe` outlet throws.
            var geodätischerFörderdruck = ((Pumpe)pumpStation.PumpenAusgang).Merkmale.EingestelltesPumpenProdukt.PhysicalPump != null
                ? Länge.FromCm(((Pumpe)pumpStation.PumpenAusgang).Merkmale.EingestelltesPumpenProdukt.CurrentOperationPoint.FörderHöheInCm)
                : Länge.Zero;

            var sollFörderdruck =
                Länge.FromCm(((Pumpe)pumpStation.PumpenAusgang).Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint.FörderHöheInCm);

            var formstückeDruckverlust = GetValue(pumpStation.FormstückeDruckVerlust?.InHPa);
            var rohrreibungsDruckverlust = GetValue(pumpStation.RohrreibungsDruckVerlust?.InHPa);
            var gesamtförderhoehe = geodätischerFörderdruck.InMeter;
            var istFörderstrom = GetValue(pumpStation.IstFörderstrom?.InLtrProSek);
            var statischeFörderhoehe = sollFörderdruck.InMeter;
            var geodätischerDruckverlust = GetValue(pumpStation.GeodätischerDruckVerlust?.AsHeight().InMeter);
            var speichervolumen = GetValue(pumpStation.Produkt?.ReservoirVolume.InLtr);
            var nutzungsvolumen = GetValue(pumpStation.Produkt?.NutzVolumen.InLtr);
            var sollFörderstrom = GetValue(pumpStation.SollFörderstrom?.InLtrProSek);
            // This volume comes from the station's attributes, while the two volumes above come
            // from its product.
            var piktogrammvolumen = GetValue(pumpStation.Merkmale.Nutzvolumen?.InLtr);

            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Pumpstation(
                componentData,
                piktogrammvolumen,
                formstückeDruckverlust,
                rohrreibungsDruckverlust,
                gesamtförderhoehe,
                istFörderstrom,
                statischeFörderhoehe,
                sollFörderstrom,
                geodätischerDruckverlust,
                speichervolumen,
                nutzungsvolumen);
        }

        /// <summary>
        /// Builds a rain retention space from its calculation result and its heights. Without a
        /// result, every calculated value is reported as 0 and the return period falls back to the
        /// roof-area option.
        /// </summary>
        private Component GetComponentForRegenrückhalteraum(
            Regenrückhalteraum regenrückhalteraum,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping
        )
        {
            var componentData = GetComponentData(regenrückhalteraum, pipeSement2RohrMapping);

            var berechnungsergebnisse = regenrückhalteraum.Ergebnis;
            var abfluss = berechnungsergebnisse?.Drosselabfluss.InLtrProSek ?? 0;
            // Example: no result and a roof-area return period of 5 years exports 5 years.
            var maßgeblicheWichederkehrzeit = berechnungsergebnisse?.WiederkehrzeitInJahren ??
                                              _regenwasserOptions.Dachfläche.WiederkehrZeitInJahren;
            var zuschlagsfaktor = berechnungsergebnisse?.ZuschlagsFaktor ?? 0;
            var zufluessendeFlaeche = berechnungsergebnisse?.FlächeGesamt.InM2 ?? 0;
            var wirkaum = berechnungsergebnisse?.AbflusswirksameFläche.InM2 ?? 0;
            // The minimum retention volume is read from the nested minimum-volume result, in m³.
            var vrrrmin = berechnungsergebnisse?.VrrrMind.Vrrr.InM3 ?? 0;
            var abflussfaehigesVolumen = berechnungsergebnisse?.RegenrückhalteVolumen.InM3 ?? 0;
            var reservevolumen = berechnungsergebnisse?.VolumenReserve.InM3 ?? 0;


            // The heights come from the component itself, not the result, and stay null when
            // unset.
            var deckelhoehe = regenrückhalteraum.Deckelhöhe?.InMeter;
            var hoeheRohrsohleEa = regenrückhalteraum.RohrSohlenHöhe?.InMeter;
            var hoeheAblaufEbene = regenrückhalteraum.BerechneteAusgangsHöhe?.InMeter;

            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Regenrückhalteraum(
                componentData,
                abfluss,
                maßgeblicheWichederkehrzeit,
                zuschlagsfaktor,
                zufluessendeFlaeche,
                wirkaum,
                vrrrmin,
                abflussfaehigesVolumen,
                reservevolumen,
                deckelhoehe,
                hoeheRohrsohleEa,
                hoeheAblaufEbene);
        }

        /// <summary>
        /// Builds a rain-intensity change point. It reports inlet and outlet rain events as text
        /// and intensities and flows as numbers, with 0 for missing values.
        /// </summary>
        private Component GetComponentForRegenspendenwechsel(
            Regenspendenwechsel regenspendenwechsel,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(regenspendenwechsel, pipeSement2RohrMapping);
            // Relief points are checked first and also export heights, area name, diameter and
            // height in cm, and the computed volume in liters. Other change points get only the
            // inlet and outlet values.
            if (regenspendenwechsel is Entspannungspunkt entspannungspunkt)
            {

                return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Entspannungspunkt(
                    componentData,
                    entspannungspunkt.RegenereignisEingang.ToString(),
                    entspannungspunkt.RegenspendeEingang?.InLtrProSekHa ?? 0,
                    entspannungspunkt.VolumenstromEingang?.InLtrProSek ?? 0,
                    entspannungspunkt.RegenereignisAusgang.ToString(),
                    entspannungspunkt.RegenspendeAusgang?.InLtrProSekHa ?? 0,
                    entspannungspunkt.VolumenstromAusgang?.InLtrProSek ?? 0,
                    entspannungspunkt.Deckelhöhe?.InMeter,
                    entspannungspunkt.RohrSohlenHöhe?.InMeter,
                    entspannungspunkt.BerechneteAusgangsHöhe?.InMeter,
                    entspannungspunkt.Entwässerungsflächenbezeichnung,
                    entspannungspunkt.Durchmesser.InCm,
                    entspannungspunkt.Höhe.InCm,
                    entspannungspunkt.ComputeVolumen().InLtr);
            }

            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Regenspendenwechsel(
                componentData,
                regenspendenwechsel.RegenereignisEingang.ToString(),
                regenspendenwechsel.RegenspendeEingang?.InLtrProSekHa ?? 0,
                regenspendenwechsel.VolumenstromEingang?.InLtrProSek ?? 0,
                regenspendenwechsel.RegenereignisAusgang.ToString(),
                regenspendenwechsel.RegenspendeAusgang?.InLtrProSekHa ?? 0,
                regenspendenwechsel.VolumenstromAusgang?.InLtrProSek ?? 0);

        }

        /// <summary>
        /// Builds a plug, which carries only the component data and its flow-path number (0 when it
        /// has none).
        /// </summary>
        private Component GetComponentForStopfen(AbwasserStopfen abwasserStopfen,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(abwasserStopfen, pipeSement2RohrMapping);
            _fließwegNummernDict.TryGetValue(abwasserStopfen, out var laufendeNummer);

            return new Api.Hydraulic.Common.Components.Abwasser.Verbraucher.Stopfen(componentData, laufendeNummer);
        }

        /// <summary>
        /// Builds a partial-filling transition from its drainage system's number and type text.
        /// </summary>
        private Component GetComponentForTeilfüllungsÜbergang(TeilfüllungsÜbergang teilfüllungsÜbergang,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(teilfüllungsÜbergang, pipeSement2RohrMapping);
            var abwasserSystem = GetAbwasserSystem(teilfüllungsÜbergang);
            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Teilfüllungsübergang(componentData, abwasserSystem.Item1, abwasserSystem.Item2, 15);
        }

        /// <summary>
        /// Builds a vacuum pump. Tank-count and height limits come from its product, and the
        /// current tank count, suction-side height difference and collecting-network volumes come
        /// from its own results.
        /// </summary>
        private Component GetComponentForVakuumPumpe(VakuumPumpe vakuumPumpe,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(vakuumPumpe, pipeSement2RohrMapping);
            // Without a product the maximum tank count is 0; the product heights go to `GetValue`
            // as null.
            var maxAnzahlSammeltanks = vakuumPumpe.Produkt?.MaximaleAnzahlSammelTanks ?? 0;
            var maximaleHöheSaugleitung = GetValue(vakuumPumpe.Produkt?.MaximaleHöheSaugseite.InMeter);
            var maximaleHöheDruckleitung = GetValue(vakuumPumpe.Produkt?.MaximaleHöheDruckseite.InMeter);
            var geschätzteAnzahlSammeltanks = vakuumPumpe.AnzahlAngeschlosseneSammeltanks ?? 0;
            var längeSaugleitung = GetValue(vakuumPumpe.DeltaHSaugseiteUngünstigsterFließweg?.InMeter);
            var mindestVolumenSammelleitung = GetValue(vakuumPumpe.MindestSammelleitungsNetzVolumen?.InLtr);
            var volumenSammelleitung = GetValue(vakuumPumpe.SammelleitungsNetzVolumen?.InLtr);
            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Vakuumpumpe(
                componentData,
                maxAnzahlSammeltanks,
                maximaleHöheSaugleitung,
                maximaleHöheDruckleitung,
                geschätzteAnzahlSammeltanks,
                längeSaugleitung,
                mindestVolumenSammelleitung,
                volumenSammelleitung);
        }

        /// <summary>
        /// Builds the starting handover point of a pressure drainage from its drainage system's
        /// number and type text, as found by `GetAbwasserSystem`.
        /// </summary>
        private Component GetDruckentwässerungAnfangsübergabePunkt(
            AbwasserDruckentwässerungAnfangsÜbergabePunkt abwasserDruckentwässerungAnfangsÜbergabePunkt,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData =
                GetComponentData(abwasserDruckentwässerungAnfangsÜbergabePunkt, pipeSement2RohrMapping);
            var abwasserSystem = GetAbwasserSystem(abwasserDruckentwässerungAnfangsÜbergabePunkt);
            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Druckentwässerunganfangsübergabepunkt(
                componentData, abwasserSystem.Item1, abwasserSystem.Item2);
        }


        /// <summary>
        /// Looks up the simultaneity setting for a drainage object: first by its fixed
        /// discharge-coefficient id, then by the project default id. Returns null when neither id
        /// is present in the options.
        /// </summary>
        private GleichzeitigkeitOptionen GetGleichzeitigkeit(
            EntwässerungsObjekt entwässerungsObjekt)
        {
            var abflusskennzahlid = entwässerungsObjekt.Merkmale.FestgelegteAbflusskennzahlId;
            // A null or empty id means none was chosen, so the default id is used. Example: ""
            // leads to a lookup of `DefaultGleichzeitigkeitsId`.
            if (string.IsNullOrEmpty(abflusskennzahlid))
            {
                abflusskennzahlid = _abwasserBerechnungsOptions.DimensioningOptions.DefaultGleichzeitigkeitsId;
            }
            var gleichzeitigkeiten = _abwasserBerechnungsOptions.DimensioningOptions.Gleichzeitigkeiten;
            // `SingleOrDefault` throws `InvalidOperationException` if two settings share the
            // searched id, so ids in the option list must be unique.
            var gleichzeitigkeit =
                gleichzeitigkeiten.SingleOrDefault(n => n.AbflusskennzahlId == abflusskennzahlid) ??
                gleichzeitigkeiten.SingleOrDefault(n =>
                    n.AbflusskennzahlId == _abwasserBerechnungsOptions.DimensioningOptions.DefaultGleichzeitigkeitsId);

            return gleichzeitigkeit;
        }

        /// <summary>
        /// Builds a combined shaft. It reports the pipe-invert heights of its foul-water and
        /// rainwater segments separately, along with cover and outlet heights, area name, diameter
        /// and height in cm, and volume in liters.
        /// </summary>
        private Component GetMischSchacht(
            MischSchacht schacht,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(schacht, pipeSement2RohrMapping);
            var deckelhoehe = schacht.Deckelhöhe?.InMeter;
            // Both segments are dereferenced directly; only their invert heights may be missing,
            // which gives null.
            var hoeheRohrsohleIa = schacht.SchmutzwasserSegment.RohrSohlenHöhe?.InMeter;
            var hoeheRohrsohleEa = schacht.RegenwasserSegment.RohrSohlenHöhe?.InMeter;
            var hoeheAblaufEbene = schacht.BerechneteAusgangsHöhe?.InMeter;
            var entwaesserungsflaechenbezeichnung = schacht.Entwässerungsflächenbezeichnung;
            var durchmesser = schacht.Durchmesser.InCm;
            var hoehe = schacht.Höhe.InCm;
            // The volume is computed from the shaft's geometry by `ComputeVolumen` and converted
            // to liters.
            var volumen = schacht.ComputeVolumen().InLtr;

            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Schachtswrw(
                componentData,
                deckelhoehe,
                hoeheRohrsohleIa,
                hoeheRohrsohleEa,
                hoeheAblaufEbene,
                entwaesserungsflaechenbezeichnung,
                durchmesser,
                hoehe,
                volumen);
        }

        /// <summary>
        /// Builds a single-inlet shaft with one pipe-invert height. Unset heights stay null, and
        /// diameter, height and volume are always exported.
        /// </summary>
        private Component GetSchacht(Schacht schacht, IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(schacht, pipeSement2RohrMapping);
            var deckelhoehe = schacht.Deckelhöhe?.InMeter;
            var hoeheRohrsohle = schacht.RohrSohlenHöhe?.InMeter;
            var hoeheAblaufEbene = schacht.BerechneteAusgangsHöhe?.InMeter;
            var entwaesserungsflaechenbezeichnung = schacht.Entwässerungsflächenbezeichnung;
            var durchmesser = schacht.Durchmesser.InCm;
            var hoehe = schacht.Höhe.InCm;
            var volumen = schacht.ComputeVolumen().InLtr;

            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.Schacht(
                componentData,
                deckelhoehe,
                hoeheRohrsohle,
                hoeheAblaufEbene,
                entwaesserungsflaechenbezeichnung,
                durchmesser,
                hoehe,
                volumen);
        }

        /// <summary>
        /// Builds a shaft with two inlets. Each inlet segment's pipe-invert height is reported, and
        /// the rest matches the single-inlet shaft.
        /// </summary>
        private Component GetSchachtMit2Eingängen(SchachtMit2Eingängen schacht,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(schacht, pipeSement2RohrMapping);
            var deckelhoehe = schacht.Deckelhöhe?.InMeter;
            var hoeheRohrsohleEa1 = schacht.Eingang1Segment.RohrSohlenHöhe?.InMeter;
            var hoeheRohrsohleEa2 = schacht.Eingang2Segment.RohrSohlenHöhe?.InMeter;
            var hoeheAblaufEbene = schacht.BerechneteAusgangsHöhe?.InMeter;
            var entwaesserungsflaechenbezeichnung = schacht.Entwässerungsflächenbezeichnung;
            var durchmesser = schacht.Durchmesser.InCm;
            var hoehe = schacht.Höhe.InCm;
            var volumen = schacht.ComputeVolumen().InLtr;

            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.SchachtMit2Eingängen(
                componentData,
                deckelhoehe,
                hoeheRohrsohleEa1,
                hoeheRohrsohleEa2,
                hoeheAblaufEbene,
                entwaesserungsflaechenbezeichnung,
                durchmesser,
                hoehe,
                volumen);
        }

        /// <summary>
        /// Builds a shaft with three inlets, one pipe-invert height per inlet segment. The rest
        /// matches the other shaft builders.
        /// </summary>
        private Component GetSchachtMit3Eingängen(SchachtMit3Eingängen schacht,
            IDictionary<PipeSegment, IRohr> pipeSement2RohrMapping)
        {
            var componentData = GetComponentData(schacht, pipeSement2RohrMapping);
            var deckelhoehe = schacht.Deckelhöhe?.InMeter;
            var hoeheRohrsohleEa1 = schacht.Eingang1Segment.RohrSohlenHöhe?.InMeter;
            var hoeheRohrsohleEa2 = schacht.Eingang2Segment.RohrSohlenHöhe?.InMeter;
            var hoeheRohrsohleEa3 = schacht.Eingang3Segment.RohrSohlenHöhe?.InMeter;
            var hoeheAblaufEbene = schacht.BerechneteAusgangsHöhe?.InMeter;
            var entwaesserungsflaechenbezeichnung = schacht.Entwässerungsflächenbezeichnung;
            var durchmesser = schacht.Durchmesser.InCm;
            var hoehe = schacht.Höhe.InCm;
            var volumen = schacht.ComputeVolumen().InLtr;

            return new Api.Hydraulic.Common.Components.Abwasser.Armaturen.SchachtMit3Eingängen(
                componentData,
                deckelhoehe,
                hoeheRohrsohleEa1,
                hoeheRohrsohleEa2,
                hoeheRohrsohleEa3,
                hoeheAblaufEbene,
                entwaesserungsflaechenbezeichnung,
                durchmesser,
                hoehe,
                volumen);
        }
    }
}
