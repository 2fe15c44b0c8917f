/*
 * Runs the wastewater-specific follow-up steps after a sizing run, then hands over to the generic
 * follow-up of the base class. Execute works on one result object in a fixed order:
 * ErmittleBrandSchutzManschetten on the sections, the flooding check over the flow paths,
 * BerechneAusgangsHöhen per Abwassersystem, pipe lengths for all sections, and finally
 * base.Execute. The catchment-area service is built once in the constructor and reused by every
 * Execute call.
 */
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Höhenlagen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Überflutungsnachweis;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    public class AbwasserDimensionierungsNachbereitungsService
        : DimensionierungsNachbereitungsService<AbwasserOptionen>
    {
        private readonly BrandSchutzManschettenDimensionierungsRegel _brandSchutzManschettenDimensionierungsRegel;
        private readonly TeilstreckenRohrLängenBerechnungsService _teilstreckenRohrLängenBerechnungsService;
        private readonly TeilstreckenEntwässerungsflächenService _teilstreckenEntwässerungsflächenService;

        public AbwasserDimensionierungsNachbereitungsService(BrandSchutzManschettenDimensionierungsRegel brandSchutzManschettenDimensionierungsRegel,
            IReadOnlyEntwässserungsflächenCollection entwässserungsflächenRepository,
            TeilstreckenRohrLängenBerechnungsService teilstreckenRohrLängenBerechnungsService)
        {
            _brandSchutzManschettenDimensionierungsRegel = brandSchutzManschettenDimensionierungsRegel;
            _teilstreckenRohrLängenBerechnungsService = teilstreckenRohrLängenBerechnungsService;
            // The surface service is built here once from the repository's Entwässerungsflächen
            // and is shared by all Execute calls of this instance.
            _teilstreckenEntwässerungsflächenService = new TeilstreckenEntwässerungsflächenService(entwässserungsflächenRepository.Entwässerungsflächen);
        }

        public override void Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen optionen, RohrOptions rohrOptions)
        {
            // The as-cast yields null when Fließwege is not an IAbwasserFließweg[] array, and that
            // value is passed on to UpdateÜberflutungsnachweisErgebnisse.
            var fließwege = auslegungsErgebnis.Fließwege as IAbwasserFließweg[];
            // Hard cast: a result that does not implement IAbwasserAuslegungsErgebnis throws
            // InvalidCastException here, before any step has run.
            var abwasserauslegungsErgebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

            _brandSchutzManschettenDimensionierungsRegel.ErmittleBrandSchutzManschetten(auslegungsErgebnis.Teilstrecken);

            // Created per call because it is bound to this result and these dimensioning options.
            var überflutungsnachweisBerechnungsService = new ÜberflutungsnachweisBerechnungsService(
                abwasserauslegungsErgebnis,
                optionen.DimensioningOptions,
                _teilstreckenEntwässerungsflächenService
            );

            überflutungsnachweisBerechnungsService.UpdateÜberflutungsnachweisErgebnisse(fließwege);

            var höhenlagenBerechnungsRegel = new HöhenlagenBerechnungsRegel(optionen.DimensioningOptions.AbwasserTeilstreckenOptionen);
            höhenlagenBerechnungsRegel.BerechneAusgangsHöhen(abwasserauslegungsErgebnis.Abwassersysteme);

            // Lengths are set over AlleTeilstrecken, not over Teilstrecken as for the collars, and
            // the MaterialauszugMitÜbermessenenLängen flag is passed through.
            _teilstreckenRohrLängenBerechnungsService.SetzeTeilstreckenRohrLängen(auslegungsErgebnis.AlleTeilstrecken, optionen.BauteilEigenschaftenOptions.MaterialauszugMitÜbermessenenLängen);
            // The base follow-up runs last, so it sees the collars, flooding results, heights and
            // lengths set above.
            base.Execute(auslegungsErgebnis, optionen, rohrOptions);
        }
    }
}
