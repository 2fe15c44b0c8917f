/*
 * Turns a potable-water design result into flat result objects: one flowpath object per flowpath
 * of each pressure stage, and one section object per pipe section. CreateFlowpaths builds
 * flowpaths of three kinds (withdrawal, circulation circle, flushing) into a pool for each
 * pressure stage, then reorders them to match the stage's flowpath list. Each kind first calls
 * CreateBaseFlowpath, which sums the pressure-loss parts of the sections in flow direction for one
 * operating case chosen by GetBetriebsFall. The builders then copy those sums into the final
 * object and add their own values. GetSection reads each section's design-case data, and its
 * circulation-case data when the section circulates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using Talrovel.Api.Hydraulic.Trade.PotableWater;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Common.Physics.Hydraulics;

using Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.
    PropertyExtractors.Pipes
{

    /// <summary>
    /// Potable-water variant of SectionAndFlowpathFactory, using the design result, material
    /// repository, product data and active product-line repository that the base class holds.
    /// </summary>
    public class PotableWaterSectionAndFlowpathFactory : SectionAndFlowpathFactory
    {
        /// <summary>
        /// All dependencies go unchanged to the base class; GetSection later reads ProductData and
        /// casts Ergebnis to ITrinkwasserAuslegungsErgebnis.
        /// </summary>
        public PotableWaterSectionAndFlowpathFactory(
            IAuslegungsErgebnis ergebnis,
            global::Talrovel.Core.Material.Contracts.IMaterialRepository materialRepository,
            IProductData productData,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository)
        : base(ergebnis, materialRepository, productData, aktiveProduktfolgenRepository)
        {
        }

        /// <summary>
        /// Handles each pressure stage on its own, so a sequence number only has to be unique
        /// within its stage for the lookup at the end of the loop to succeed.
        /// </summary>
        public IEnumerable<Flowpath> CreateFlowpaths(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis)
        {
            // Gathers the flowpaths of all pressure stages, in stage order and then in each
            // stage's Fließwege order.
            var flowpaths = new List<Flowpath>();
            foreach (var druckstufe in auslegungsErgebnis.Druckstufen)
            {

                // Pool of every flowpath built for the current stage; it is searched by sequence
                // number below.
                var druckstufenFlowpaths = new List<Flowpath>();

                // Read atomic flowpaths (withdrawal outlets)

                var atomicFlowpaths =
                    druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()
                        .Select(CreateWithdrawalFlowpath);

                // AddRange enumerates the lazy Select at once, so CreateWithdrawalFlowpath runs
                // here for each withdrawal flowpath.
                druckstufenFlowpaths.AddRange(atomicFlowpaths);

                // Read circulation flowpaths

                var circulationsFlowpaths =
                    druckstufe
                        .ZirkulationsAnlagen
                        .SelectMany(
                            za => za.ZirkulationsKreise,
                            (za, zk) =>
                                CreateCirculationCircleFlowpath(zk,
                                    za));

                // Each circulation circle yields one flowpath whose sequence number is taken from
                // the circle's return flowpath, so the return flowpath in Fließwege is matched to
                // it.
                druckstufenFlowpaths.AddRange(circulationsFlowpaths);


                // Read flushing flowpaths
                var atomicFlowpaths2 = 
                    druckstufe.SpülAnlagen.SelectMany(sa => sa.SpülFließwege,
                        (sa,sf) => CreateWithdrawalFlowpath(sf));

                // Flushing flowpaths go through the withdrawal builder; where they do not
                // implement the withdrawal interfaces, the values read through those interfaces
                // stay null.
                druckstufenFlowpaths.AddRange(atomicFlowpaths2);

                // Maps each entry of the stage's Fließwege to the pooled flowpath with the same
                // sequence number. Single throws if none or more than one matches. Pooled
                // flowpaths whose number is not in Fließwege are dropped.
                flowpaths.AddRange(druckstufe.Fließwege.Select(
                    fw => druckstufenFlowpaths.Single(
                        fp => fp.LaufendeNummer == fw.LaufendeNummer)));
            }

            return flowpaths;
        }

        /// <summary>
        /// Builds a terminated flowpath: sums and section ids from the base flowpath, id and
        /// sequence number from the flowpath itself, and supply-pressure values from the withdrawal
        /// interfaces when the flowpath implements them.
        /// </summary>
        private PotableWaterFlowpath CreateWithdrawalFlowpath(ITrinkwasserFließweg fließweg)
        {
            // The base flowpath's own id and sequence number are not used; only its sums, length,
            // medium and section ids are copied.
            var baseFlowpath = CreateBaseFlowpath(fließweg);

            // Both casts give null when the flowpath does not implement that interface. The ?.
            // chains below then give null for every value read through it.
            var einFließweg = fließweg as IEntnahmeFließweg;
            var pwcPwhEntnahmeFließweg = fließweg as IPwcPwhEntnahmeFließweg;

            // Id and sequence number come from the flowpath itself, which lets CreateFlowpaths
            // find it by LaufendeNummer.
            var flowpathId = new FlowpathId(fließweg.FließwegId);
            var apparateDruckverluste = baseFlowpath.ApparateDruckverluste;
            var laufendeNummer = fließweg.LaufendeNummer;
            var lengthInMeters = baseFlowpath.LengthInMeters;
            var medium = baseFlowpath.Medium;
            var summeDruckverlustAusEinzelwiderständenMitZetawert = baseFlowpath.SummeDruckverlustAusEinzelwiderständenMitZetawert;
            var summeDruckverlustAusRohrreibung = baseFlowpath.SummeDruckverlustAusRohrreibung;
            var summeDruckverlustAusRohrreibungUndEinzelwiderständen = baseFlowpath.SummeDruckverlustAusRohrreibungUndEinzelwiderständen;
            var sectionIds = baseFlowpath.SectionIds;
            // Fills the parameter named zeitbasisDruckverlustbilanz with the apparatus loss that
            // leaves out house-connection meters and lines.
            var zeitbasisDruckverlustbilanz = baseFlowpath.ApparateDruckverlusteOhneHausWasserzähler;
            // Discharge time in seconds as a double; null when the flowpath is not a PWC/PWH
            // withdrawal or has no discharge time.
            var austoßzeit = pwcPwhEntnahmeFließweg?.Austoßzeit?.TotalSeconds;
            var druckstufe = fließweg.Druckstufe.Id;
            // Each pressure below is read in hPa and is null when einFließweg is null, because ?.
            // short-circuits the whole call chain.
            var geodätischeDruckverlust = GetValue(einFließweg?.GetGeodätischenDruckverlust().InHPa);
            var druckverlustHausanschlussZähler = GetValue(einFließweg?.GetDruckverlustHausanschlussZähler().InHPa);
            var druckverlustInHausanschlussleitung = GetValue(einFließweg?.
                GetDruckverlustInDerHausanschlussleitung().InHPa);
            var fließdruck = GetValue(einFließweg?.GetFließdruck().InHPa);
            var geodätischeHöhendifferenz = GetValue(einFließweg?.GetGeodätischeHöhendifferenz().InMeter);
            var mindestdruckNachDemHauswasserzähler = GetValue(
                einFließweg?.GetMindestdruckNachDemHauswasserzähler()
                .InHPa);
            var mindestFließdruck = GetValue(einFließweg?.GetMindestFließDruck().InHPa);
            var mindestversorgungsdruck = GetValue(einFließweg?.GetMindestVersorgungsdruck().InHPa);
            // For PWC this is the volume to flush; for other media it falls back to the
            // non-circulating volume.
            var nichtZirkulierendesOderZuSpülendesVolumen = GetValue(
                GetNichtZirkulierendesOderZuSpülendesVolumen(pwcPwhEntnahmeFließweg)?.InLtr);
            var nichtZirkulierendesVolumen = GetValue(
                TryGetNichtZirkulierendesVolumen(pwcPwhEntnahmeFließweg)?.InLtr);
            // GetNutzungsEinheit gives "-" for a null einFließweg.
            var nutzungsEinheit = GetNutzungsEinheit(einFließweg);
            var prozentualerAnteilFürEinzelwiderstände = baseFlowpath.ProzentualerAnteilFürEinzelwiderstände;
            var ruheDruck = GetValue(einFließweg?.GetRuhedruck().InHPa);
            var druckverlustOhneRohreUndZetaWerte = GetValue(
                einFließweg?.GetDruckverlustOhneRohreUndZetaWerte().InHPa);
            var summeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf =
                baseFlowpath.SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf;
            var summeDruckverlustAusStrömungsteilern = baseFlowpath.SummeDruckverlustAusStrömungsteilern;
            var verfügbarenDruckVerlustProMeter = GetValue(
                einFließweg?.GetVerfügbarenDruckVerlustProMeter().InHPa);
            var verfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken = GetValue(
                einFließweg?.
                    GetVerfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken()
                .InHPa);
            // Yields an empty string, not null, when the flowpath is not a PWC/PWH withdrawal.
            var weitereFließwegeZumSelbenVerbraucher =
                TryGetWeitereFließwegeZumSelbenVerbraucher(pwcPwhEntnahmeFließweg);
            var zapfVolumenstrom = GetValue(
                pwcPwhEntnahmeFließweg?.ZapfVolumenstrom?.InLtrProMin);

            // The arguments are positional, so their order has to match the constructor's
            // parameter list exactly.
            return new PotableWaterTerminatedFlowpath(flowpathId, apparateDruckverluste,
                laufendeNummer, lengthInMeters, medium, summeDruckverlustAusEinzelwiderständenMitZetawert,
                summeDruckverlustAusRohrreibung, summeDruckverlustAusRohrreibungUndEinzelwiderständen,
                sectionIds, zeitbasisDruckverlustbilanz, austoßzeit, druckstufe, geodätischeDruckverlust,
                druckverlustHausanschlussZähler, druckverlustInHausanschlussleitung, fließdruck,
                geodätischeHöhendifferenz, mindestdruckNachDemHauswasserzähler, mindestFließdruck,
                mindestversorgungsdruck, nichtZirkulierendesOderZuSpülendesVolumen, nichtZirkulierendesVolumen,
                nutzungsEinheit, prozentualerAnteilFürEinzelwiderstände, ruheDruck,
                druckverlustOhneRohreUndZetaWerte, summeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf,
                summeDruckverlustAusStrömungsteilern, verfügbarenDruckVerlustProMeter,
                verfügbarFürDruckverlusteAusRohrreibungUndEinzelwiderständenInTeilstrecken,
                weitereFließwegeZumSelbenVerbraucher, zapfVolumenstrom
            );
        }

        /// <summary>
        /// Computes the summed values for a run of sections in flow direction. Every section's data
        /// is taken for the single operating case that GetBetriebsFall picks for the whole run.
        /// </summary>
        private PotableWaterFlowpath CreateBaseFlowpath(ITeilstreckenFolge teilstreckenFolge)
        {
            var betriebsFall = GetBetriebsFall(teilstreckenFolge);

            // Materialised once because the sections are walked by several queries and Last is
            // used for the medium.
            var teilstrecken = teilstreckenFolge.TeilstreckenInFließrichtung.ToArray();

            // Sums, over all sections, the loss of every apparatus that reports one, computed from
            // the section's flow rate in the chosen case. That flow rate must have a value, since
            // .Value is read.
            var alleApparateDruckverluste =
                (from teilstrecke in teilstrecken
                 from apparat in teilstrecke.Einbauteile.OfType<IApparateDruckverlust>()
                 let betriebsFallDaten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                 select
                     apparat.BerechneDruckverlust(betriebsFallDaten.BetriebsFall,
                         betriebsFallDaten.GetTrinkwasserDaten().Volumenstrom
                         .Value))
                 .Sum();

                // Pairs each section with its data for the chosen case so the sums below look it
                // up only once.
                var teilstreckeMitDaten = teilstrecken.Select(teilstrecke => new
                        { teilstrecke, daten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)})
                    .ToArray();


                var druckverlustAusEinzelwiderständenMitZetaWert = teilstreckeMitDaten.Select(a => a.daten.GetTrinkwasserDaten()
                    .DruckVerlustAusEinzelwiderständenMitZetaWert).Sum()
                    .InHPa;

                // Check-valve losses count only on return sections. A check valve on a supply
                // section adds nothing to this sum.
                var summeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf =  teilstreckeMitDaten.Where(teilstrecke=>teilstrecke.teilstrecke.IstRücklaufTeilstrecke()).Select(a=>a.daten.GetTrinkwasserDaten().DruckVerlustAusRückflussverhinderern).Sum();

                var summeDruckverlustAusRohrreibungUndEinzelwiderständen = teilstreckeMitDaten.Select(a => a.daten.GetTrinkwasserDaten()
                        .DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert)
                    .Sum();


                var summeDruckverlustAusRohrreibung = teilstreckeMitDaten.Select(a => a.daten.GetTrinkwasserDaten()
                    .DruckVerlustAusRohrreibung).Sum();



                var summeDruckverlustAusStrömungsteilern = teilstreckeMitDaten.Select(a => a.daten.GetTrinkwasserDaten()
                    .DruckVerlustAusStrömungsteilern).Sum();

                // Same as the apparatus sum above, but it skips apparatus that
                // IstHausanschlussZählerOderLeitung reports as a house-connection meter or line on
                // that section.
                var apparateDruckverlusteOhneHausWasserzähler =
                (from teilstrecke in teilstrecken
                 from apparat in teilstrecke.Einbauteile.OfType<IApparateDruckverlust>()
                 where !apparat.IstHausanschlussZählerOderLeitung(teilstrecke)
                 let betriebsFallDaten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                 select
                     apparat.BerechneDruckverlust(betriebsFallDaten.BetriebsFall,
                         betriebsFallDaten.GetTrinkwasserDaten().Volumenstrom
                         .Value))
                 .Sum();


            // Total of friction plus individual resistances, flow dividers and return-section
            // check valves. For example, 80 + 5 + 3 hPa gives 88 hPa. The percentage below uses
            // the 80 without the other two parts.
            var summeDruckverlustAusRohrreibungUndEinzelwiderständenMitZetawert 
                =  summeDruckverlustAusRohrreibungUndEinzelwiderständen + summeDruckverlustAusStrömungsteilern + summeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf ;

            // The flowpath is returned only as a carrier of these values; callers take the id and
            // sequence number from elsewhere.
            return new PotableWaterHelperFlowpath(
                new FlowpathId("X"),
                alleApparateDruckverluste.InHPa,
                0,
                new LengthInMeters(teilstrecken.Sum(ts => ts.Länge).InMeter),
                ConvertMedium(teilstrecken.Last().Medium),
                druckverlustAusEinzelwiderständenMitZetaWert,
                summeDruckverlustAusRohrreibung.InHPa,
                summeDruckverlustAusRohrreibungUndEinzelwiderständenMitZetawert.InHPa,
                teilstrecken.Select(ts => new SectionId(ts.TeilstreckenId)).ToArray(),
                apparateDruckverlusteOhneHausWasserzähler.InHPa,
                GetValue(TryGetProzentualerAnteilFürEinzelwiderstände(
                    druckverlustAusEinzelwiderständenMitZetaWert,
                    summeDruckverlustAusRohrreibungUndEinzelwiderständen.InHPa
                )?.InProzent),
                summeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf.InHPa,
                summeDruckverlustAusStrömungsteilern.InHPa,
                0);
        }

        /// <summary>
        /// Joins the sequence numbers of the other flowpaths to the same consumer with ";". Numbers
        /// 3 and 7 give "3;7", and no others give "".
        /// </summary>
        private static string TryGetWeitereFließwegeZumSelbenVerbraucher(
            IPwcPwhEntnahmeFließweg fließweg)
        {
            if (fließweg == null) return "";

            return string.Join(";", fließweg.WeitereFließwegeZumSelbenVerbraucher.Select(
                fw => fw.LaufendeNummer));
        }

        /// <summary>
        /// Only PWC or PWH flowpaths without a pressure-regulating consumer return a
        /// non-circulating volume; all other cases return null.
        /// </summary>
        private static Volumen? TryGetNichtZirkulierendesVolumen(IPwcPwhEntnahmeFließweg fließweg)
        {
            if (fließweg is null) return null;

            if (fließweg.Medium is Medium.PWC or Medium.PWH)
            {
                if (fließweg.TryGetDruckRegulierungsVerbraucher() is null)
                    return fließweg.NichtZirkulierendesPwcPwhVolumen;
            }

            return null;

        }

        /// <summary>
        /// PWC returns the volume to flush. Any other medium takes the non-circulating-volume rule,
        /// so only PWH can still get a value there.
        /// </summary>
        private static Volumen? GetNichtZirkulierendesOderZuSpülendesVolumen(
            IPwcPwhEntnahmeFließweg fließweg)
        {
            if (fließweg is null) return null;

            if (fließweg.Medium == Medium.PWC)
                return fließweg.ZuSpülendesPwcVolumen;

            return TryGetNichtZirkulierendesVolumen(fließweg);
        }

        /// <summary>
        /// Reads the usage-unit id of the flowpath's consumer; a missing consumer, a null id and an
        /// empty id all end as "-".
        /// </summary>
        private static string GetNutzungsEinheit(IEntnahmeFließweg fließweg)
        {
            var nutzungsEinheit = fließweg?.
                GetVerbraucher()?.
                Merkmale.NutzungseinheitId;

            if (String.IsNullOrEmpty(nutzungsEinheit))
                return "-";
            return nutzungsEinheit;
        }

        /// <summary>
        /// Needs both sums; if either is null the share is null rather than zero.
        /// </summary>
        private static Verhältnis? TryGetProzentualerAnteilFürEinzelwiderstände(double? summeDruckverlustAusEinzelwiderständenMitZetawert,
            double? summeDruckverlustAusRohrreibungUndEinzelwiderständen)
        {
            if (!summeDruckverlustAusEinzelwiderständenMitZetawert.HasValue 
                || !summeDruckverlustAusRohrreibungUndEinzelwiderständen.HasValue)
            {
                return null;
            }

            return new Verhältnis(summeDruckverlustAusEinzelwiderständenMitZetawert.Value / summeDruckverlustAusRohrreibungUndEinzelwiderständen.Value);
        }

        /// <summary>
        /// Builds a circulating flowpath for one circulation circle. The loss sums come from the
        /// circle's sections, the id and sequence number from its return flowpath, and the R-value
        /// target from the circulation plant.
        /// </summary>
        private PotableWaterFlowpath CreateCirculationCircleFlowpath(
            ITrinkwasserZirkulationsKreis zirkulationsKreis,
            ITrinkwasserZirkulationsAnlage zirkulationsAnlage)
        {

            // The base sums use the case GetBetriebsFall picks for the circle, which may differ
            // from the case picked by the same call below if the circle is a circulation return
            // flowpath.
            var baseFlowpath = CreateBaseFlowpath(zirkulationsKreis);

            // Get atomic calculation base.
            var betriebsFall = GetBetriebsFall(zirkulationsKreis);

            var teilstrecken = zirkulationsKreis.TeilstreckenInFließrichtung.ToArray();

            // Adds the pressure difference of every pump on the circle; a pump without one counts
            // as zero.
            var summeDruckverlustVonPumpen =
                (from teilstrecke in teilstrecken
                 from pumpe in teilstrecke.Einbauteile.OfType<Pumpe>()
                 select pumpe.PumpenDruckdifferenz ?? DruckVerlust.Zero)
                 .Sum();

            // Only regulating valves with a Kv value are counted, because
            // GetDruckverlustInReguliereinrichtung reads KvWert.Value. This query walks Bauteile,
            // while the pump query walks Einbauteile.
            var druckVerlustInReguliereinrichtungen =
                (from teilstrecke in teilstrecken
                 from bauteil in teilstrecke.Bauteile.OfType<RegulierVentil>()
                 select new { teilstrecke, bauteil }
                ).Where(a=>a.bauteil.Merkmale.KvWert.HasValue)
                .Select(a => GetDruckverlustInReguliereinrichtung(betriebsFall, a.bauteil, a.teilstrecke)).Sum();

            // The arguments are positional, so their order has to match the constructor; the
            // R-value target is passed in hPa per metre.
            return new PotableWaterCirculatingFlowpath(
                new FlowpathId(zirkulationsKreis.RücklaufFließweg.FließwegId),
                baseFlowpath.ApparateDruckverluste,
                zirkulationsKreis.RücklaufFließweg.LaufendeNummer,
                baseFlowpath.LengthInMeters,
                baseFlowpath.Medium,
                baseFlowpath.SummeDruckverlustAusEinzelwiderständenMitZetawert,
                baseFlowpath.SummeDruckverlustAusRohrreibung,
                baseFlowpath.SummeDruckverlustAusRohrreibungUndEinzelwiderständen,
                baseFlowpath.SectionIds,
                baseFlowpath.ApparateDruckverlusteOhneHausWasserzähler,
                summeDruckverlustVonPumpen.InHPa,
                baseFlowpath.ProzentualerAnteilFürEinzelwiderstände,
                druckVerlustInReguliereinrichtungen.InHPa,
                baseFlowpath.SummeDruckverlustAusRückflussverhinderernUndKfrVentilenRücklauf,
                baseFlowpath.SummeDruckverlustAusStrömungsteilern,
                zirkulationsAnlage.RWertVorgabe.InHPaProM
                );

        }

        /// <summary>
        /// Loss across one regulating valve, from its Kv value and the section's flow rate in the
        /// given case. Both values must be present.
        /// </summary>
        private static DruckVerlust GetDruckverlustInReguliereinrichtung(BetriebsFall betriebsFall,  RegulierVentil regulierVentil, Teilstrecke teilstrecke)
        {
            return HydraulicCalculator.BerechneDruckverlust(regulierVentil.Merkmale.KvWert.Value,
                teilstrecke
                    .GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                    .GetTrinkwasserDaten()
                    .Volumenstrom.Value);
        }

        /// <summary>
        /// A circulation return flowpath takes the case meant for pressure-loss calculation at its
        /// last section; any other run takes the design case of its last section. Last throws on a
        /// run with no sections.
        /// </summary>
        private static BetriebsFall GetBetriebsFall(ITeilstreckenFolge fließweg)
        {
            return fließweg is ITrinkwasserZirkulationsRücklaufFließweg rueckflussFw
                ? rueckflussFw
                    .GetBetriebsFallFürDruckVerlustBerechnung(rueckflussFw
                        .TeilstreckenInFließrichtung.Last())
                    .BetriebsFall
                : fließweg
                    .TeilstreckenInFließrichtung
                    .Last()
                    .AuslegungsFall.BetriebsFall;
        }



        /// <summary>
        /// Builds one section result from the section's design-case data. Circulation-case values,
        /// such as heat loss, temperatures and circulation flow, are filled only when the section
        /// circulates and stay null otherwise.
        /// </summary>
        public override Section GetSection(Teilstrecke teilstrecke)
        {
            // Design-case data feeds every pressure loss, velocity, R-value and zeta value below.
            var trinkwasserDaten = teilstrecke.AuslegungsFall.GetTrinkwasserDaten();
            var daemmungOption = teilstrecke.Dämmung;

            var daemmungsschlauch = teilstrecke.Rohr;

            var isolationDescription = String.Empty;
            // The insulation text needs both an insulation and a section type, since the type is
            // passed to GetDämmungsBeschreibung. Otherwise it stays empty.
            if (daemmungOption is not null &&
                teilstrecke.Merkmale.TeilstreckenTyp is not null)
            {
                isolationDescription = daemmungOption
                    .GetDämmungsBeschreibung(ProductData
                        .ProduktfolgeProvider,
                        teilstrecke.Merkmale.TeilstreckenTyp.Value);
            }

            // Both thicknesses stay 0 without insulation thickness. The insulated diameter also
            // needs a pipe.
            double wallThicknessRohrum = 0;
            double wallThicknessRohr = 0;
            if (daemmungOption is not null && (daemmungOption.DämmschichtDicke is not null))
            {
                wallThicknessRohr =
                    daemmungOption.DämmschichtDicke.Value
                        .InMilliMeter;
                if (daemmungsschlauch is not null)
                {
                    var pipeOuterRadius =
                        (daemmungsschlauch.Aussendurchmesser)
                        .Radius;
                    // Outer radius plus insulation thickness, doubled. For example, an 11 mm
                    // radius and a 20 mm layer give 62 mm.
                    wallThicknessRohrum = (pipeOuterRadius
                                           .InMilliMeter +
                                           wallThicknessRohr) *
                                          2;
                }
            }

            Volumenstrom? summenVstrAllerNutzungsarten, spitzenVstrMaxSpülenMitFaktor, vstrAllerDauerverbraucher,
                vstrAllerHydranten, vstrMCDurchTeilstrecke, vstrMCMitSpitzenUndDauer;
            // Without flow-rate details in the design case, all six flow rates stay null and their
            // outputs go through GetValue as null.
            if(teilstrecke.AuslegungsFall.TryGetErgebnis<ITeilstreckenVolumenstromDetails>(out var volumenstromDetails))
            {
                summenVstrAllerNutzungsarten = volumenstromDetails.SummenVolumenstromAllerNutzungsarten;
                spitzenVstrMaxSpülenMitFaktor = volumenstromDetails.SpitzenVolumenstrom;
                vstrAllerDauerverbraucher = volumenstromDetails.VolumenstromAllerDauerVerbraucher;
                vstrAllerHydranten = volumenstromDetails.HydrantenVolumenstrom;
                vstrMCDurchTeilstrecke = volumenstromDetails.AuslegungsVolumenstrom;
                // Peak flow plus the flow of all continuous consumers, used for the withdrawal
                // flow output.
                vstrMCMitSpitzenUndDauer = volumenstromDetails.SpitzenVolumenstrom +
                                           volumenstromDetails.VolumenstromAllerDauerVerbraucher;
            }
            else
            {
                summenVstrAllerNutzungsarten = null;
                spitzenVstrMaxSpülenMitFaktor = null;
                vstrAllerDauerverbraucher = null;
                vstrAllerHydranten = null;
                vstrMCDurchTeilstrecke = null;
                vstrMCMitSpitzenUndDauer = null;
            }
            
            Leistung? waermeVerlustVorlauRuecklauf = null;
            Volumenstrom? volumenstrom = null;
            TrinkwasserTeilstreckenErgebnis zirkuationErgebnis = null;
            // Only circulating sections read the circulation case. Non-circulating sections keep a
            // null heat loss, circulation flow and circulation result.
            if (teilstrecke.IstZirkulierend)
            {

                // Case picked by medium in GetZirkulationsBetriebsfall.
                var zirkulationsBetriebsfall = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(GetZirkulationsBetriebsfall(teilstrecke));

                if (zirkulationsBetriebsfall
                        .TryGetErgebnis<IWärmeVerlustEffektiv>(out var wärmeVerlustEffektiv))
                {
                    waermeVerlustVorlauRuecklauf = wärmeVerlustEffektiv.WärmeVerlust;
                }

                // Kept so the inlet and outlet temperatures can be read later through ?., which
                // yields null for non-circulating sections.
                zirkuationErgebnis = zirkulationsBetriebsfall.GetTrinkwasserDaten();

                volumenstrom = zirkuationErgebnis.Volumenstrom;
            }

            var flowpathProvidingSectionId = new SectionId(teilstrecke.TeilstreckenId);

            // Converts the section's CAD handles with the base class helper.
            var materials = SectionAndFlowpathFactory.ConvertHandles(
                teilstrecke.GetCadHandles());


            // The nominal width also serves as the name passed further down.
            var diameterAsInteger = GetValue(daemmungsschlauch?.Nennweite);

            var sectionNumberAsInteger = teilstrecke.Merkmale.TeilstreckenNummer;
            var sectionType = teilstrecke.Merkmale.TeilstreckenTyp?.GetBeschriftungsId() ?? "";
            var medium = ConvertMedium(teilstrecke.Medium);
            var ursache = teilstrecke.AuslegungsGründe.ToString();
            var rohrbogen45 = teilstrecke.Merkmale.AnzahlWinkel45Grad;
            var rohrbogen90 = teilstrecke.Merkmale.AnzahlWinkel90Grad;
            var name = diameterAsInteger;
            // Content in litres only when the section has a pipe; otherwise 0.
            var max = teilstrecke.Rohr is not null ? teilstrecke.Inhalt.InLtr :
                0;

            var isolierung = daemmungOption?.ToString() ?? "";
            var isolationsdescription = isolationDescription;
            var waermeleitfFedamm = GetValue(daemmungsschlauch?.MittlereWärmeleitfähigkeitDämmung
                ?.InWattProMeterKelvin);

            // The ?. on the pipe covers a missing pipe, but the pipe's conductivity is read
            // without ?., so it is expected to be present whenever a pipe is.
            var waermeleitfRohr = GetValue(daemmungsschlauch?.MittlereWärmeleitfähigkeitRohr
                .InWattProMeterKelvin);

            var daMals = daemmungsschlauch
                ?.DaMals
                ?? string.Empty;

            var aussendurchmesserRohr = GetValue(daemmungsschlauch?.Aussendurchmesser
                .InMilliMeter);

            var produktname = daemmungsschlauch?.Produktname
                ?? string.Empty;

            var innendurchmesserRohr = GetValue(daemmungsschlauch?.Innendurchmesser.InMilliMeter);

            var laengeTeilstrecke
                = teilstrecke.Länge.InMeter;

            // A missing pipe length becomes 0 metres.
            var rohrlaenge = teilstrecke.RohrLänge?.InMeter ?? 0;

            var daemmdurchmesserRohrRohrum = wallThicknessRohrum;

            var daemmdurchmesserRohr = wallThicknessRohr;

            var bauabschnitt =  teilstrecke.Merkmale?.BauabschnittId ?? string.Empty;

            var anzahlWw = trinkwasserDaten.AnzahlAnhängigeWasserwechselVerbraucher.ToString();

            var ausgangstemperaturRohrIst = zirkuationErgebnis?.AusgangsTemperatur?.InGradC;

            var druckverlustAusBauteilen = trinkwasserDaten.DruckVerlustAusApparaten.InHPa;
            
            // The design data must be a FluidTeilstreckenErgebnis, because this and the following
            // casts throw otherwise.
            var druckverlustAusReibung =
                ((FluidTeilstreckenErgebnis)trinkwasserDaten).DruckVerlustAusRohrreibung.InHPa;

            // Friction plus zeta-value resistances, added before conversion to hPa.
            var druckverlustAusReibungUndWiderständen =
                (((FluidTeilstreckenErgebnis)trinkwasserDaten).DruckVerlustAusRohrreibung +
                 ((FluidTeilstreckenErgebnis)trinkwasserDaten).DruckVerlustAusEinzelwiderständenMitZetaWert).InHPa;

            var druckverlustAusStroemungsteilern = trinkwasserDaten.DruckVerlustAusStrömungsteilern.InHPa;
            var druckverlustAusWiderständen
                = ((FluidTeilstreckenErgebnis)trinkwasserDaten).DruckVerlustAusEinzelwiderständenMitZetaWert.InHPa;

            var eingangstemperaturZirkRohr = zirkuationErgebnis?.EingangsTemperatur?.InGradC;

            // Withdrawal flow in litres per second, from the peak-plus-continuous sum above.
            var entnahmeVsr = GetValue(vstrMCMitSpitzenUndDauer?.InLtrProSek);

            var geschwindigkeit = ((FluidTeilstreckenErgebnis)trinkwasserDaten).MittlereFließGeschwindigkeit.InMeterProSec;

            var rewert = ((FluidTeilstreckenErgebnis)trinkwasserDaten).Rwert.InHPaProM;

            var hauptstromVsr = GetValue(spitzenVstrMaxSpülenMitFaktor?.InLtrProSek);

            var zetawert = ((FluidTeilstreckenErgebnis)trinkwasserDaten).GetZetaWert().InSiBasisEinheiten;

            var vstrConstPublicTsMass = GetValue(summenVstrAllerNutzungsarten?.InLtrProSek);

            // Requires the result given to the constructor to be an
            // ITrinkwasserAuslegungsErgebnis; the section's pressure stage is passed as text.
            var druckstufe = ((ITrinkwasserAuslegungsErgebnis)Ergebnis).GetDruckstufe(teilstrecke).ToString();
                

            // The five ruhedruck values carry the pressure-loss parts computed above: apparatus,
            // friction, friction plus resistances, flow dividers and resistances.
            var ruhedruckDw = druckverlustAusBauteilen;

            var ruhedruckPw = druckverlustAusReibung;

            var ruhedruckRw = druckverlustAusReibungUndWiderständen;

            var ruhedruckSw = druckverlustAusStroemungsteilern;

            var ruhedruckWiderst = druckverlustAusWiderständen;

            // Takes the circulation inlet temperature, so it is null for non-circulating sections.
            var temperaturStrangIst = eingangstemperaturZirkRohr;

            // The "-TI" marker is set only when insulation exists and its calculation type is not
            // Ungedämmt.
            var wEinheit = daemmungOption is null || daemmungOption.DämmstoffBerechnungsArt == DämmstoffBerechnungsArt.Ungedämmt
            ? "" : "-TI";

            var umgebungstemperatur = GetValue(teilstrecke.UmgebungsTemperatur?.InGradC);

            var wattverlust = GetValue(waermeVerlustVorlauRuecklauf?.InWatt);

            // Holds the circulation flow rate in litres per hour; it is null for non-circulating
            // sections.
            var obeoberflaeche = GetValue(volumenstrom?.InLtrProH);

            var wallThicknessRohruminlLength = GetValue(daemmungsschlauch?.WanddickeRohr.InMilliMeter);

            var istZirkulierend = teilstrecke.IstZirkulierend;
                
            // A missing flushed flag counts as false.
            var zirkuationsteilnehmerSort = trinkwasserDaten.IstGespült.GetValueOrDefault();

            var durchflussdbpart = GetValue(
                vstrAllerDauerverbraucher?.InLtrProSek);

            var durchflusshyd = GetValue(
                vstrAllerHydranten?.InLtrProSek);

            var durchflussmaxwegzirk = GetValue(
                vstrMCDurchTeilstrecke?.InLtrProSek);

            var wasserharte = trinkwasserDaten.Wasserhärte?.InGradDeutscherHärte;

            var temperaturstrangsoll = GetValue(teilstrecke.AuslegungsTemperatur?.InGradC);

            // The arguments are positional, so their order has to match the PotableWaterSection
            // constructor.
            return new PotableWaterSection(flowpathProvidingSectionId, materials,
                sectionNumberAsInteger, sectionType, medium, ursache, rohrbogen45,
                rohrbogen90, name, max, isolierung, isolationsdescription, waermeleitfFedamm,
                waermeleitfRohr, laengeTeilstrecke, rohrlaenge,
                daemmdurchmesserRohrRohrum, bauabschnitt, daemmdurchmesserRohr,
                daMals, aussendurchmesserRohr, produktname, innendurchmesserRohr, anzahlWw,
                ausgangstemperaturRohrIst, druckstufe, ruhedruckDw,
                ruhedruckPw, ruhedruckRw, ruhedruckSw, ruhedruckWiderst,
                temperaturStrangIst, entnahmeVsr, wEinheit,
                geschwindigkeit, rewert, hauptstromVsr, zetawert, vstrConstPublicTsMass,
                umgebungstemperatur, wallThicknessRohruminlLength, wattverlust,
                obeoberflaeche, istZirkulierend, zirkuationsteilnehmerSort,
                durchflussdbpart, durchflusshyd, durchflussmaxwegzirk, wasserharte,
                temperaturstrangsoll);
        }

        /// <summary>
        /// Gives the circulation case whose data GetSection reads for a circulating section.
        /// </summary>
        private Teilstrecken.BetriebsFall GetZirkulationsBetriebsfall(Teilstrecke teilstrecke)
        {
            // The hot-water circulation for PWH, PW and the circulation return, the cold-water
            // circulation for every other medium.
            return teilstrecke.Medium is Medium.PWH or Medium.PW or Medium.PWH_C ? BetriebsFall.PwhZirkulation : BetriebsFall.PwcZirkulation;
        }
    }
}
