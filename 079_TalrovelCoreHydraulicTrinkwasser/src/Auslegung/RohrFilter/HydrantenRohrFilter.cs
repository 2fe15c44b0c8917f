/*
 * Raises the smallest allowed pipe size on sections whose volume flow details show a hydrant flow
 * above zero. The threshold is 25, or 50 for a fire-water section that also has a type F hydrant
 * flow. A section of any other medium is left unfiltered unless it has a type S PWC hydrant flow.
 * Removing some sizes adds a hint. An empty result records a reason for reduction to one pipe and
 * throws a RohrFilterException.
 */
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;

/// <summary>
/// Ein <see cref="ITrinkwasserTeilstreckenRohrFilter"/>, der die Einhaltung der Mindestnennweite für die Errichtung von Hydranten überwacht.
/// </summary>
public class HydrantenRohrFilter : TeilstreckenRohrFilter, ITrinkwasserTeilstreckenRohrFilter
{
    public const string Id = nameof(HydrantenRohrFilter);

    public override int Priority => 7;

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="HydrantenRohrFilter" />-Klasse.
    /// </summary>
    public HydrantenRohrFilter()
        : base(Id)
    {
    }

    /// <summary>
    /// Führt die Implementierung des <see cref="TeilstreckenRohrFilter"/> durch.
    /// </summary>
    /// <param name="verfügbareRohre">Eine Collection von Rohren, die im Filter geprüft werden können.</param>
    /// <param name="teilstrecke">Die Teilstrecke, aus der der Filter aufgerufen wird.</param>
    /// <param name="fließwegMedium">Das Medium im Fließweg, in dem die Teilstrecke einsortiert ist.</param>
    /// <param name="args">Objektkontext zur Filterung</param>
    /// <returns>Gefilterte Rohre.</returns>
    /// <exception cref="Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions.RohrFilterException">
    /// Falls die Mindestnennweite für Hydranten nicht eingehalten ist.
    /// </exception>
    protected override IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
    {
        var zulässigeRohre = verfügbareRohre;

        // Die Filterung wird nur bei Teilstrecken mit Hydrantenvolumenstrom aktiv.
        if (teilstrecke.AuslegungsFall.TryGetErgebnis<ITeilstreckenVolumenstromDetails>(out var volumenstromDetails) && verfügbareRohre.Any() &&
            volumenstromDetails.HydrantenVolumenstrom > Volumenstrom.Zero)
        {
            var gewünschteNennweite = 25; // 25 <= DN 65

            // Fire-water sections always get a limit, 25 by default. Other media are limited only
            // when a type S PWC flow is present, and then also to 25.
            if (teilstrecke.Medium == Medium.Löschwasser)
            {
                if (volumenstromDetails.HydrantenVolumenstromTypF > Volumenstrom.Zero)
                {
                    gewünschteNennweite = 50; // 50 <= DN < 80
                }
            }
            else if (volumenstromDetails.HydrantenVolumenstromTypSPwc == Volumenstrom.Zero)
            {
                return zulässigeRohre;
            }

            // Example: candidates 20, 25 and 32 on a fire-water section with a type F flow
            // (threshold 50) leave nothing, which leads to the exception below.
            zulässigeRohre = verfügbareRohre.Where(rohr => rohr.Nennweite >= gewünschteNennweite).ToArray();
            if (!zulässigeRohre.Any())
            {
                var nennweite = verfügbareRohre.Last();

                // Teilstreckengründe für KLR 2.6b DN verjüngung
                teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(
                    Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Trinkwasser.GetGrundZuKleineNennweiteVorHydrant(gewünschteNennweite.ToString()));

                // The message names Typ S for threshold 25 and Typ F for 50 and includes the
                // threshold value. The last input pipe is attached to the exception.
                throw new RohrFilterException(teilstrecke, nennweite, DitaTextFactory.ZuKleineNennweiteFuerHydrantenLeitung(gewünschteNennweite == 25 ? "Typ S" : "Typ F", gewünschteNennweite.ToString()));
            }

            // Only a partial removal is noted as a hint, so an unchanged list leaves the design
            // reasons untouched.
            if (zulässigeRohre.Length < verfügbareRohre.Length)
            {
                // Teilstreckengründe für KLR 2.6b DN verjüngung
                teilstrecke.AuslegungsGründe.AddHinweis(
                    Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Trinkwasser.GetGrundMindestNennweiteHydrant(gewünschteNennweite.ToString()));
            }
        }

        return zulässigeRohre;
    }
}
