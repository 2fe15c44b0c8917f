/*
 * Converts heating design results into exchange objects: a single section from one Teilstrecke, or
 * a circulating or terminated flowpath from an ordered run of Teilstrecken. Flowpath values are
 * sums over that run, produced by Teilstrecke array extension methods and converted to hPa.
 * Circulating flowpaths also carry pump-based figures when a pump is given. Inherited helpers such
 * as GetValue, ConvertMedium, ConvertHandles and ProductData come from the base factory, and the
 * methods share no state of their own, so they can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using Talrovel.Api.Hydraulic.Trade.Heating;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.PropertyExtractors.Pipes
{
    /// <summary>
    /// Heating-specific impl of <see cref="SectionAndFlowpathFactory"/>.
    /// </summary>
    public class HeatingSectionAndFlowpathFactory : SectionAndFlowpathFactory
    {
        /// <summary>
        /// Adds no state of its own; all four dependencies are handed to the base factory, which
        /// provides ProductData and the conversion helpers used below.
        /// </summary>
        public HeatingSectionAndFlowpathFactory(
            IAuslegungsErgebnis ergebnis,
            IMaterialRepository materialRepository,
            IProductData productData,
            IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository)
            : base(ergebnis, materialRepository, productData, aktiveProduktfolgenRepository)
        {
        }

        /// <summary>
        /// Erstellt das Modell eines zirkulierenden Flowpaths (Steigleitung, Ringleitung).
        /// Ist eine Pumpe enthalten, so werden die entsprechenden Druckverluste berücksichtigt, sofern eine Pumpeneinheit ausgewählt ist.
        /// </summary>
        /// <param name="id">Id des FLowpaths.</param>
        /// <param name="laufendeNummer">Numerische Id des Flowpaths innerhalb des hydraulischen Graphen.</param>
        /// <param name="teilstreckenInFließrichtung">Alle Teilstrecken die zu diesem Flowpath zählen.</param>
        /// <param name="pumpe">Pumpe die in die Leiutung eingebaut ist (optional).</param>
        /// <param name="nummerHydraulischesNetz">Numerische Id des Flowpaths innerhalb der hydraulischen Teilstrecke.</param>
        /// <returns>Das neue heating Flowpath-Exchange-Objekt.</returns>
        public Flowpath GetZirkulierendenFlowpath(string id, int laufendeNummer, IEnumerable<Teilstrecke> teilstreckenInFließrichtung, Pumpe pumpe, int nummerHydraulischesNetz)
        {
            // The input is materialised once because it is read by more than twenty aggregations
            // below; a lazily evaluated sequence would otherwise be re-run for each one.
            Teilstrecke[] teilstreckenArray = teilstreckenInFließrichtung.ToArray();

            /* Achtung: Pumpendruckdifferenz ist immer positiv! VDI3805 4.2 */
            DruckVerlust pumpenDruckdifferenz = this.GetValue(pumpe?.PumpenDruckdifferenz);

            // The medium is always the heating supply (warm water) here, unlike the terminated flowpath,
            // which takes it from the last section.
            HeatingCirculatingFlowpath heatingCirculatingFlowpath = new HeatingCirculatingFlowpath(
                new FlowpathId(id),
                laufendeNummer,
                new LengthInMeters(teilstreckenArray.Sum(ts => ts.Länge.InMeter)),
                Medium.VL,
                nummerHydraulischesNetz,
                teilstreckenArray.SummeDruckverlustAusEinzelwiderständenMitZetawert().InHPa,
                teilstreckenArray.SummeDruckverlustEinbauteile().InHPa,
                teilstreckenArray.SummeDruckverlustAusRohrreibung().InHPa,
                teilstreckenArray.SummeDruckverlustAusRohrreibungUndEinzelwiderständen().InHPa,
                teilstreckenArray.Select(ts => new SectionId(ts.TeilstreckenId)).ToArray(),
                teilstreckenArray.SummeDruckVerlustHeizungsVerbraucher().InHPa,
                teilstreckenArray.SummeDruckverlustWärmeMengenZähler().InHPa,
                teilstreckenArray.SummeDruckverlustMischer().InHPa,
                teilstreckenArray.SummeDruckverlustHeizungsFilter().InHPa,
                teilstreckenArray.SummeDruckverlustThermostatVentil().InHPa,
                teilstreckenArray.SummeDruckverlustRücklaufVerschraubung().InHPa,
                teilstreckenArray.SummeDruckverlustRegelOrgane().InHPa,
                teilstreckenArray.DruckverlustStrangRegulierVentile().InHPa,
                teilstreckenArray.SummeDruckverlustEinbauteile().InHPa,
                teilstreckenArray.SummeDruckverlustAllerEinbauteile().InHPa,
                teilstreckenArray.SummeDruckverlustRegelOrgane().InHPa,
                teilstreckenArray.SummeDruckverlustAbgleich().InHPa,
                pumpe != null ? teilstreckenArray.VerfügbaresRohrreibungsgefälle(pumpenDruckdifferenz).InHPa : 0,
                pumpe != null ? teilstreckenArray.Restdruck(pumpenDruckdifferenz).InHPa : 0,
                pumpe != null ? teilstreckenArray.VerfügbarerDruckVerlust(pumpenDruckdifferenz).InHPa : 0,
                pumpe != null ? pumpenDruckdifferenz.InHPa : 0);

            return heatingCirculatingFlowpath;
        }

        /// <summary>
        /// Gets the section from the teilstrecke.
        /// </summary>
        /// <param name="teilstrecke">The teilstrecke.</param>
        /// <returns>The corresponding <see cref="Section"/>.</returns>
        public override Section GetSection(Teilstrecke teilstrecke)
        {
            // The hard cast throws InvalidCastException when a non-heating Teilstrecke is passed,
            // so callers must only route heating sections here.
            var heizungsTeilstrecke = (HeizungsTeilstrecke)teilstrecke;
            // All hydraulic results (pressure losses, flow, power, velocity, R-value, zeta) are
            // read from the heating data of the section's design case, not from the Teilstrecke
            // itself.
            var ergebnis = teilstrecke.AuslegungsFall.GetHeizungsDaten();

            var dämmung = teilstrecke.Dämmung;

            // The pipe may be null; every later use goes through a null-conditional and falls back
            // to 0, an empty string or GetValue, and the content is forced to 0 when no pipe is
            // set.
            var rohr = teilstrecke.Rohr;
            // Stays empty unless both an insulation and a section type are known, because the
            // description needs the type value.
            var dämmungsBeschreibung = string.Empty;
            if (dämmung != null && teilstrecke.Merkmale.TeilstreckenTyp != null)
            {
                dämmungsBeschreibung = dämmung.GetDämmungsBeschreibung(ProductData.ProduktfolgeProvider, teilstrecke.Merkmale.TeilstreckenTyp.Value, true);
            }

            // Both insulation values stay 0 when there is no insulation or it has no layer
            // thickness.
            var isolationsDurchmesser = 0.0d;
            var isolationsStärke = 0.0d;
            if (dämmung != null && dämmung.DämmschichtDicke != null)
            {
                isolationsStärke = dämmung.DämmschichtDicke.Value.InMilliMeter;
                // Despite the variable name this reads the outer radius, which is why the sum
                // below is doubled to give a diameter.
                var außenduchmesserDesRohres = rohr?.Aussendurchmesser.Radius;
                // Without a pipe radius the insulation diameter stays 0 while the thickness is
                // still reported.
                if (außenduchmesserDesRohres != null)
                {
                    // Outer diameter over the insulation is twice the outer radius plus the layer
                    // thickness; for example radius 11 mm and thickness 20 mm give (11 + 20) * 2 =
                    // 62 mm.
                    isolationsDurchmesser = (außenduchmesserDesRohres.Value.InMilliMeter + isolationsStärke) * 2;
                }
            }

            var teilstreckenInnendruckdifferenzDruckverlustAusRohrreibung = ergebnis.DruckVerlustAusRohrreibung;
            var teilstreckenInnendruckdifferenzDruckverlustAusEinzelwiderständenMitZetaWert = ergebnis.DruckVerlustAusEinzelwiderständenMitZetaWert;
            // The reported total is friction plus zeta-based single resistances only, for example
            // 12 hPa + 3 hPa = 15 hPa; single resistances without a zeta value are kept separately
            // and are not included.
            var teilstreckenInnendruckdifferenzDruckverlustInsgesammt = teilstreckenInnendruckdifferenzDruckverlustAusRohrreibung + teilstreckenInnendruckdifferenzDruckverlustAusEinzelwiderständenMitZetaWert;
            var teilstreckenInnendruckdifferenzDruckverlustEinzelwiderständeOhneZetaWert = ergebnis.DruckVerlustEinzelwiderständeOhneZetaWerte;

            // The suffix is empty only for dew-point calculation; any other calculation type, and
            // also a missing insulation (the comparison is then false), yields "-TI".
            var istTartSystem = heizungsTeilstrecke.Dämmung?.DämmstoffBerechnungsArt == DämmstoffBerechnungsArt.TautropfenBerechnung ? string.Empty : "-TI";

            var teilstreckenLeistung = ergebnis.Leistung;

            // The HeatingSection constructor is purely positional, so the argument order here must
            // match its parameter list exactly; swapping two doubles would compile but mislabel
            // values.
            return new HeatingSection(
                new SectionId(teilstrecke.TeilstreckenId),
                ConvertHandles(teilstrecke.GetCadHandles()),
                teilstrecke.Merkmale.TeilstreckenNummer,
                teilstrecke.Merkmale.TeilstreckenTyp?.GetBeschriftungsId() ?? string.Empty,

                ConvertMedium(teilstrecke.Medium),
                heizungsTeilstrecke.AuslegungsGründe.ToString(),
                teilstrecke.Merkmale.AnzahlWinkel45Grad,
                teilstrecke.Merkmale.AnzahlWinkel90Grad,
                GetValue(rohr?.Nennweite),

                teilstrecke.Rohr == null ? 0 : teilstrecke.Inhalt.InLtr,
                dämmung?.ToString() ?? string.Empty,
                dämmungsBeschreibung,
                GetValue(rohr?.MittlereWärmeleitfähigkeitDämmung?.InWattProMeterKelvin),
                GetValue(rohr?.MittlereWärmeleitfähigkeitRohr.InWattProMeterKelvin),
                teilstrecke.Länge.InMeter,
                teilstrecke.RohrLänge?.InMeter ?? 0,

                isolationsDurchmesser,
                teilstrecke.Merkmale?.BauabschnittId ?? string.Empty,
                isolationsStärke,
                rohr?.DaMals ?? string.Empty,
                rohr?.Aussendurchmesser.InMilliMeter ?? 0,
                rohr?.Produktname ?? string.Empty,
                rohr?.Innendurchmesser.InMilliMeter ?? 0,
                teilstrecke.AuslegungsTemperatur?.InGradC ?? 0,
                teilstreckenInnendruckdifferenzDruckverlustAusRohrreibung.InHPa,

                teilstreckenInnendruckdifferenzDruckverlustInsgesammt.InHPa,
                teilstreckenInnendruckdifferenzDruckverlustAusEinzelwiderständenMitZetaWert.InHPa,
                teilstreckenInnendruckdifferenzDruckverlustEinzelwiderständeOhneZetaWert.InHPa,

                teilstrecke.FluidTemperatur?.InGradC ?? 0,
                istTartSystem,
                teilstreckenLeistung.InWatt,
                ergebnis.Massenstrom.InKgProH,
                ergebnis.MittlereFließGeschwindigkeit.InMeterProSec,
                ergebnis.Rwert.InHPaProM,
                ergebnis.GetZetaWert().Value,
                teilstrecke.UmgebungsTemperatur?.InGradC ?? 0,
                ergebnis.Volumenstrom?.InLtrProH ?? 0,
                GetValue(rohr?.Wandstärke.InMilliMeter));
        }

        /// <summary>
        /// Erstellt das Modell eines endständigen Flowpaths (Anbindeleitungen).
        /// </summary>
        /// <param name="id">Id des FLowpaths.</param>
        /// <param name="laufendeNummer">Numerische Id des Flowpaths innerhalb des hydraulischen Graphen.</param>
        /// <param name="teilstreckenInFließrichtung">Alle Teilstrecken die zu diesem Flowpath zählen.</param>
        /// <returns>Das neue heating Flowpath-Exchange-Objekt.</returns>
        public Flowpath GetEndständigenFlowpath(string id, int laufendeNummer, IEnumerable<Teilstrecke> teilstreckenInFließrichtung)
        {
            // Unlike the circulating case, the medium is taken from the last Teilstrecke, so Last
            // throws InvalidOperationException when the run is empty.
            Teilstrecke[] teilstreckenArray = teilstreckenInFließrichtung.ToArray();

            /* Keine Pumpee bekannt bei endständigen Strecken. Keine Massenstromreserve und verfügbares Rohrreibungsgefälle vorhanden. VDI3805 4.2*/
            HeatingTerminatedFlowpath heatingTerminatedFlowpath = new HeatingTerminatedFlowpath(
                new FlowpathId(id),
                laufendeNummer,
                new LengthInMeters(teilstreckenArray.Sum(ts => ts.Länge.InMeter)),
                ConvertMedium(teilstreckenArray.Last().Medium),
                teilstreckenArray.SummeDruckverlustAusEinzelwiderständenMitZetawert().InHPa,
                teilstreckenArray.SummeDruckverlustEinbauteile().InHPa,
                teilstreckenArray.SummeDruckverlustAusRohrreibung().InHPa,
                teilstreckenArray.SummeDruckverlustAusRohrreibungUndEinzelwiderständen().InHPa,
                teilstreckenArray.Select(ts => new SectionId(ts.TeilstreckenId)).ToArray());

            return heatingTerminatedFlowpath;
        }
    }
}
