/*
 * Sizes the pipes of a circulation plant's flow paths for one return medium. It takes the flow
 * paths that carry that medium and gives each a friction pressure budget from its length and the
 * plant's per-meter pressure loss. It then asks a rule which pipes each segment may use and
 * narrows that choice for segments that have a minimum pipe. Last, it hands paths, pipe choices
 * and options to the sizing service. The narrowing step also copies design reasons onto the
 * segments and writes to the current logger.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services;

public class ZirkulationsNennweitenErmittlungsRegel
{
    readonly INennweitenBerechnungsService _nennweitenBerechnungsService;
    readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory;
    readonly IVerfügbareTeilstreckenRohreErmittlungsRegel _verfügbareTeilstreckenRohreErmittlungsRegel;

    /// <summary>
    /// Fetched from the factory on each access, so lines go to whichever logger is current when
    /// they are written.
    /// </summary>
    BackTrackLoggingBase Logger => _auslegungsLoggerFactory.GetCurrentLogger();

    public ZirkulationsNennweitenErmittlungsRegel(
        IVerfügbareTeilstreckenRohreErmittlungsRegel verfügbareTeilstreckenRohreErmittlungsRegel,
        INennweitenBerechnungsService nennweitenBerechnungsService,
        IAuslegungsLoggerFactory auslegungsLoggerFactory)
    {
        _verfügbareTeilstreckenRohreErmittlungsRegel = verfügbareTeilstreckenRohreErmittlungsRegel;
        _nennweitenBerechnungsService = nennweitenBerechnungsService;
        _auslegungsLoggerFactory = auslegungsLoggerFactory;
    }


    /// <summary>
    /// Returns without touching anything when no flow path carries the return medium; otherwise the
    /// budget must be set before the pipe lookup and the sizing service run.
    /// </summary>
    internal void BerechneNennweiten(
        ITrinkwasserZirkulationsAnlage zirkulationsAnlage, 
        IterativeDimensionierungsDaten iterativeDimensionierungsDaten, 
        RohrOptions rohrOptions,
        Medium rücklaufMedium,
        IDictionary<Teilstrecke, AuslegungsGründe> teilstreckenMitMindestRohr,
        TrinkwasserOptionen imTrinkwasserOptionen)
    {

        var fließwege = zirkulationsAnlage.Fließwege.Where(fw => fw.Medium == rücklaufMedium).ToArray();
        if (!fließwege.Any())
            return;

        // The per-meter loss comes from the plant's circulation options, chosen from the
        // drinking-water dimensioning options.
        var druckVerlustProMeter = zirkulationsAnlage.GetZirkulationsOptionen(imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen).GetDruckVerlustProMeter();

        SetzeVerfügbareRohrreibungsDruckdifferenz(fließwege, druckVerlustProMeter);

        var verfügbareTeilstreckenRohre = _verfügbareTeilstreckenRohreErmittlungsRegel.ErmittleVerfügbareRohre(
            rohrOptions.RohrfolgeErmittler,
            fließwege,
            Wasser.Fluid,
            null,
            new TrinkwasserRohrFilterArgs(imTrinkwasserOptionen));

        // Runs after the lookup because it edits the dictionary that the lookup returned, so the
        // sizing service sees the narrowed arrays.
        EntferneVerfügbareRohreFürTeilstreckenMitMindestRohr(verfügbareTeilstreckenRohre, teilstreckenMitMindestRohr);

        _nennweitenBerechnungsService.BerechneNennweiten(
            fließwege.Cast<ITrinkwasserFließweg>(), 
            verfügbareTeilstreckenRohre, 
            iterativeDimensionierungsDaten, 
            rohrOptions, 
            imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen);
    }

    /// <summary>
    /// The segment's current pipe size is the lower bound: with a current size of 20 and available
    /// sizes 15, 20 and 25, only 20 and 25 remain. The dictionary of available pipes must hold
    /// every key of teilstreckenMitMindestRohr.
    /// </summary>
    void EntferneVerfügbareRohreFürTeilstreckenMitMindestRohr(
        IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre,
        IDictionary<Teilstrecke, AuslegungsGründe> teilstreckenMitMindestRohr)
    {
        // A null lookup result leaves nothing to narrow, so the design reasons are not copied
        // either.
        if (verfügbareTeilstreckenRohre == null)
            return;

        foreach (var item in teilstreckenMitMindestRohr)
        {
            var teilstrecke = item.Key;
            var minimaleNennweite = teilstrecke.Rohr.Nennweite;

            var verfügbareRohre = verfügbareTeilstreckenRohre[teilstrecke].Where(r => r.Nennweite >= minimaleNennweite).ToArray();

            // Only when the filter removed at least one pipe are the array replaced, the reasons
            // copied and the log written; if every available pipe already meets the minimum, the
            // segment is left as it is.
            if (verfügbareRohre.Length < verfügbareTeilstreckenRohre[teilstrecke].Length)
            {
                verfügbareTeilstreckenRohre[teilstrecke] = verfügbareRohre;
                teilstreckenMitMindestRohr[teilstrecke].CopyTo(teilstrecke.AuslegungsGründe);

                // Called on the dictionary entry after its reasons were copied onto the segment;
                // nothing is logged when it returns null.
                var letzterGrund = teilstreckenMitMindestRohr[teilstrecke].TryChangeLetztenGrundAufNichtIterativ();
                if (letzterGrund != null)
                {
                    Logger.WriteLine($"Zirkulations-Teilstrecke '{teilstrecke.TeilstreckenId}': ändere Dimensionierungsgrund auf 'nicht iterativ': '{letzterGrund}'");
                }
            }
        }
    }

    /// <summary>
    /// Budget equals path length times the per-meter loss: 25 m at 0.2 hPa/m gives 5 hPa.
    /// </summary>
    void SetzeVerfügbareRohrreibungsDruckdifferenz(IEnumerable<IFluidFließweg> fließwege, DruckVerlust druckVerlustProMeter)
    {
        foreach (var fw in fließwege)
            fw.VerfügbareRohrreibungsDruckdifferenz = Druck.FromHPa(fw.Länge.InMeter * druckVerlustProMeter.InHPa);
    }
}
