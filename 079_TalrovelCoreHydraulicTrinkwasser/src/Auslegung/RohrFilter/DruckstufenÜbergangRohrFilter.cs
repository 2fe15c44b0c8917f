/*
 * Narrows a section's pipe sizes to those at least as wide as the minimum nominal width already
 * computed on its DruckRegulierungsVerbraucher. Sections without such a part, or with no candidate
 * pipes, are passed through unchanged. If some sizes are removed, a hint is added to the section's
 * design reasons. If none remain, a reason for reduction to one pipe is recorded first and then a
 * RohrFilterException is thrown.
 */
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Services;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;

/// <summary>
/// Ein <see cref="ITrinkwasserTeilstreckenRohrFilter"/>, der das Einhalten der berechneten Mindestnennweite
/// beim Übergang zur nächsten Druckstufe sicherstellt.
/// </summary>
public class DruckstufenÜbergangRohrFilter : TeilstreckenRohrFilter, ITrinkwasserTeilstreckenRohrFilter
{
    public const string Id = nameof(DruckstufenÜbergangRohrFilter);

    public override int Priority => 2;

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="DruckstufenÜbergangRohrFilter" />-Klasse.
    /// </summary>
    public DruckstufenÜbergangRohrFilter()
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
    /// Falls die Nennweitenverjüngung nicht eingehalten ist.
    /// </exception>
    protected override IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
    {
        var zulässigeRohre = verfügbareRohre;

        // SingleOrDefault gives null when the section has no DruckRegulierungsVerbraucher and
        // throws when it has more than one, so at most one such part per section is allowed.
        var bruc = teilstrecke.Einbauteile.OfType<DruckRegulierungsVerbraucher>().SingleOrDefault();

        // Die Filterung wird nur im Falle von "Druckstufen übergreifenden" Teilstrecken aktiv.
        if (bruc != null && verfügbareRohre.Any())
        {
            // The minimum width must be computed before this filter runs. A missing value is
            // raised as an InvalidBauteilException against the main component, not as a
            // pipe-sizing failure.
            if (!bruc.BerechneteMindestNennweite.HasValue)
            {
                throw new InvalidBauteilException(bruc.HauptBauteil, DitaTextFactory.Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit());
            }

            var gewünschteNennweite = bruc.BerechneteMindestNennweite.Value;
            // Keeps sizes at or above the minimum. For example, candidates 20, 25 and 32 with a
            // minimum of 25 leave 25 and 32.
            zulässigeRohre = verfügbareRohre.Where(rohr => rohr.Nennweite >= gewünschteNennweite).ToArray();
            if (!zulässigeRohre.Any())
            {
                // The last candidate of the input array is the one attached to the exception. The
                // earlier Any check keeps Last from failing on an empty array.
                var nennweite = verfügbareRohre.Last();

                // Teilstreckengründe für KLR 2.6b DN verjüngung
                teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(
                    Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Trinkwasser.GetGrundZuKleineNennweiteVorDruckstufe(gewünschteNennweite.ToString()));

                throw new RohrFilterException(teilstrecke, nennweite, DitaTextFactory.BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten(nennweite.Nennweite.ToString()));
            }

            // The hint is added only when the rule removed at least one size. In the example
            // above, 2 of 3 remain, so it is added.
            if (zulässigeRohre.Length < verfügbareRohre.Length)
            {
                // Teilstreckengründe für KLR 2.6b DN verjüngung
                teilstrecke.AuslegungsGründe.AddHinweis(
                    Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Trinkwasser.GetGrundNennweiteNachfolgenderDruckstufe(gewünschteNennweite.ToString()));
            }
        }

        return zulässigeRohre;
    }
}
