using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Fluid.Extensions;

/// <summary>
/// Erweiterungsmethoden für das <see cref="ITeilstreckenDatenDesBetriebsFalls"/>.
/// </summary>
public static class TeilstreckenDatenDesBetriebsFallsExtensions
{
    /// <summary>
    /// Gibt die Hydraulik-Ergebnis-Daten ohne Fehlerexception zurück.
    /// </summary>
    /// <param name="teilstreckenDatenDesBetriebsFalls">Die zugrunde liegenden <see cref="ITeilstreckenDatenDesBetriebsFalls"/>.</param>
    /// <returns>Das Hydr. <see cref="FluidTeilstreckenErgebnis"/> falls vorhanden; andernfalls null.</returns>
    public static FluidTeilstreckenErgebnis? TryGetHydraulikDaten(this ITeilstreckenDatenDesBetriebsFalls teilstreckenDatenDesBetriebsFalls)
    {
        // A missing result is reported as null instead of an exception, so callers can treat a
        // section without hydraulic data as absent.
        if (!teilstreckenDatenDesBetriebsFalls.TryGetErgebnis<FluidTeilstreckenErgebnis>(out var hydraulikDaten))
            return null;

        return hydraulikDaten;
    }

    /// <summary>
    /// Bestimmt den Druckverlust der Einbauteile.
    /// </summary>
    /// <param name="ausgelegterFließweg">Die Fließwegdaten.</param>
    /// <returns>Der Druckverlust.</returns>
    public static DruckVerlust GetBauteileDruckverlust(this IFluidFließweg ausgelegterFließweg) => ausgelegterFließweg.Teilstrecken.Select(teilstrecke => new { teilstrecke, betriebsFall = ausgelegterFließweg.GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke) }).Select(b => b.betriebsFall.TryGetHydraulikDaten().GetDruckVerlust()).Sum();

    /// <summary>
    /// Berechnet den Druckverlust für ein <see cref="Einbauteil"/>.
    /// </summary>
    /// <param name="betriebsFallDaten">Das <see cref="ITeilstreckenDatenDesBetriebsFalls"/> um an die Diameter sowie Auslegungstemperaturdaten zu bekommen für die Berechnung.</param>
    /// <param name="fluid">Das <see cref="IFluid"/> für die Datenbasis der Berechnung.</param>
    /// <param name="einbauteil">Das <see cref="Einbauteil"/> dessen Druckverlust berechnet wird.</param>
    /// <returns>Der <see cref="DruckVerlust"/>-Wert.</returns>
    public static DruckVerlust BerechneDruckverlust(this ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten, IFluid fluid, Einbauteil einbauteil)
    {
        // This overload assumes hydraulic data and a flow rate exist; if either is missing it
        // throws, so use TryBerechneDruckverlust when they may be absent.
        var volumenstrom = betriebsFallDaten.TryGetHydraulikDaten().Volumenstrom!.Value;

        return BerechneDruckverlust(betriebsFallDaten, fluid, einbauteil, volumenstrom);
    }

    /// <summary>
    /// Berechnet den Druckverlust für ein <see cref="Einbauteil"/>.
    /// </summary>
    /// <param name="betriebsFallDaten">Das <see cref="ITeilstreckenDatenDesBetriebsFalls"/> um an die Diameter sowie Auslegungstemperaturdaten zu bekommen für die Berechnung.</param>
    /// <param name="fluid">Das <see cref="IFluid"/> für die Datenbasis der Berechnung.</param>
    /// <param name="einbauteil">Das <see cref="Einbauteil"/> dessen Druckverlust berechnet wird.</param>
    /// <returns>Der <see cref="DruckVerlust"/>-Wert.</returns>
    public static DruckVerlust? TryBerechneDruckverlust(this ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten, IFluid fluid, Einbauteil einbauteil)
    {
        var hydraulikDaten = betriebsFallDaten.TryGetHydraulikDaten();

        if (hydraulikDaten == null)
            return null;

        var volumenstrom = hydraulikDaten.Volumenstrom;

        // Null is returned when there is no flow rate yet, so an unsized section is never priced
        // at zero flow.
        return volumenstrom == null ? null : BerechneDruckverlust(betriebsFallDaten, fluid, einbauteil, volumenstrom.Value);
    }

    /// <summary>
    /// Berechnet den Druckverlust für ein <see cref="Einbauteil"/>.
    /// </summary>
    /// <param name="betriebsFallDaten">Das <see cref="ITeilstreckenDatenDesBetriebsFalls"/> um an die Diameter sowie Auslegungstemperaturdaten zu bekommen für die Berechnung.</param>
    /// <param name="fluid">Das <see cref="IFluid"/> für die Datenbasis der Berechnung.</param>
    /// <param name="einbauteil">Das <see cref="Einbauteil"/> dessen Druckverlust berechnet wird.</param>
    /// <param name="volumenstrom">Der <see cref="Volumenstrom"/> für die Druckverlust-Berechnung des Bauteils.</param>
    /// <returns>Der <see cref="DruckVerlust"/>-Wert.</returns>
    public static DruckVerlust BerechneDruckverlust(this ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten, IFluid fluid, Einbauteil einbauteil, Volumenstrom volumenstrom)
    {
        var result = DruckVerlust.Zero;
        var teilstrecke = betriebsFallDaten.Teilstrecke;
        // In the Auslauf and Stillstand cases apparatus are not asked for a loss, and control
        // valves are told the valve is not in flow.
        var istKeinAbsperrventiel = (betriebsFallDaten.BetriebsFall != BetriebsFall.Auslauf) && (betriebsFallDaten.BetriebsFall != BetriebsFall.Stillstand);

        // The type tests run in a fixed order and the first match wins, so a part implementing
        // several interfaces is handled by the earliest branch.
        if (einbauteil is VerzweigungsSegment verzweigungsSegment)
        {
            result = betriebsFallDaten.TryGetDruckVerlustVonVerzweigungsSegment(fluid, verzweigungsSegment, volumenstrom);
            return result;
        }

        if (einbauteil is IEinzelWiderstand widerstand)
        {
            // AuslegungsTemperatur must be set on the section, otherwise this throws.
            result = widerstand.BerechneDruckverlust(fluid, volumenstrom, teilstrecke.AuslegungsTemperatur!.Value, teilstrecke.Rohr.Innendurchmesser, betriebsFallDaten.Fließrichtung);
            return result;
        }

        // In Auslauf or Stillstand an apparatus skips this branch and may still be priced below if
        // it also has a diameter-independent loss.
        if (istKeinAbsperrventiel && einbauteil is IApparateDruckverlust apparateDruckverlust)
        {
            result = apparateDruckverlust.BerechneDruckverlust(betriebsFallDaten.BetriebsFall, volumenstrom, null);
            return result;
        }

        if (einbauteil is RegulierVentil regulierVentil)
        {
            result = regulierVentil.BerechneDruckverlust(volumenstrom, istKeinAbsperrventiel);
            return result;
        }

        // Parts matching no branch keep a loss of zero.
        if (einbauteil is INennweitenUnabhängigerDruckverlust ganzDirektDruckverlustVomProdukt)
        {
            result = ganzDirektDruckverlustVomProdukt.BerechneDruckverlust(volumenstrom);
        }

        return result;

    }

    private static DruckVerlust TryGetDruckVerlustVonVerzweigungsSegment(this ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten, IFluid fluid, IVerzweigungsSegment verzweigungsSegment, Volumenstrom volumenstrom)
    {
        if (verzweigungsSegment != null)
        {
            var verzweigungsSegmentDaten = betriebsFallDaten.GetVerzweigungsSegmentDaten(verzweigungsSegment);

            // Without a connection situation the segment's loss cannot be determined, so it counts
            // as zero.
            if (verzweigungsSegmentDaten.AnschlussSituation != null)
            {
                return verzweigungsSegment.BerechneDruckverlust(fluid, volumenstrom, betriebsFallDaten.Teilstrecke.AuslegungsTemperatur!.Value, betriebsFallDaten.Teilstrecke.Rohr.Innendurchmesser, verzweigungsSegmentDaten.AnschlussSituation.Value);
            }
        }

        return DruckVerlust.Zero;
    }
}
