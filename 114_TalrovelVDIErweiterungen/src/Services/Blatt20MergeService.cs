/*
 * Builds one Blatt20ErweiterungsDaten out of several dated Blatt20 records. It creates a new
 * result object and fills five of its properties. Each property is filled by a separate call to
 * the inherited Merge helper, which receives the unchanged input array and a selector for that
 * property.
 */
using Talrovel.VDIErweiterungen.Model;
using Talrovel.VDIErweiterungen.Model.Blatt20;
using Talrovel.VDIErweiterungen.Repositories;

namespace Talrovel.VDIErweiterungen.Services
{
    /// <summary>
    /// Service der mehrere <see cref="Blatt20ErweiterungsDaten" /> Instanzen zu einer einzigen mergt.
    /// </summary>
    internal class Blatt20MergeService
        : MergeService
    {
        /// <inheritdoc/>
        public override BlattErweiterungsDaten Merge(
            VdiDatenProviderErweiterungsRepository.BlattErweiterungsDatenMitRevisionsDatum[]
                blattErweiterungsDatenMitRevisionsDatums)
        {
            // All five merged values are stored on this fresh object rather than on any input
            // record.
            var returnValue = new Blatt20ErweiterungsDaten();

            // Each selector casts to Blatt20ErweiterungsDaten, so records of any other subtype
            // would throw InvalidCastException once the selector runs on them.
            returnValue.TrinkwasserErwärmer = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                         erw => ((Blatt20ErweiterungsDaten)erw).TrinkwasserErwärmer);
            returnValue.Frischwasserstationen = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                           erw => ((Blatt20ErweiterungsDaten)erw).Frischwasserstationen);
            returnValue.KaltwasserKühlerDaten = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                           erw => ((Blatt20ErweiterungsDaten)erw).KaltwasserKühlerDaten);
            returnValue.ThermoTankDaten = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                     erw => ((Blatt20ErweiterungsDaten)erw).ThermoTankDaten);
            // This is the last of the five per-property calls, following the same selector pattern
            // as the ones above.
            returnValue.ThermoBoxDaten = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                    erw => ((Blatt20ErweiterungsDaten)erw).ThermoBoxDaten);

            // The result is returned as the base type, as the overridden signature requires.
            return returnValue;
        }
    }
}
