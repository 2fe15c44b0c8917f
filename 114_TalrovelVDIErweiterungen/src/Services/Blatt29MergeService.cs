/*
 * Merges several dated Blatt29 records into one new Blatt29ErweiterungsDaten. It fills four
 * properties, and each one is filled by its own call to the inherited Merge helper. Every call
 * receives the same input array plus a selector that casts a record to Blatt29ErweiterungsDaten
 * and reads one property.
 */
using Talrovel.VDIErweiterungen.Model;
using Talrovel.VDIErweiterungen.Model.Blatt29;
using Talrovel.VDIErweiterungen.Repositories;

namespace Talrovel.VDIErweiterungen.Services
{
    /// <summary>
    /// Service der mehrere <see cref="Blatt29ErweiterungsDaten" /> Instanzen zu einer einzigen mergt.
    /// </summary>
    internal class Blatt29MergeService
        : MergeService
    {
        /// <inheritdoc/>
        public override BlattErweiterungsDaten Merge(
            VdiDatenProviderErweiterungsRepository.BlattErweiterungsDatenMitRevisionsDatum[]
                blattErweiterungsDatenMitRevisionsDatums)
        {
            // The merged values land only on this new object. The input records are not the target
            // of any assignment here.
            var returnValue = new Blatt29ErweiterungsDaten();

            // The cast in each selector requires every record it is given to be a
            // Blatt29ErweiterungsDaten. Otherwise the call throws InvalidCastException.
            returnValue.BelüftungsVentilDaten = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                           erw => ((Blatt29ErweiterungsDaten)erw).BelüftungsVentilDaten);
            returnValue.TransportTaschenDaten = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                           erw => ((Blatt29ErweiterungsDaten)erw).TransportTaschenDaten);
            returnValue.FormstückZusatzDaten = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                          erw => ((Blatt29ErweiterungsDaten)erw).FormstückZusatzDaten);
            returnValue.RohrDaten = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                               erw => ((Blatt29ErweiterungsDaten)erw).RohrDaten);

            // The result is returned typed as BlattErweiterungsDaten, matching the base method.
            return returnValue;
        }
    }
}
