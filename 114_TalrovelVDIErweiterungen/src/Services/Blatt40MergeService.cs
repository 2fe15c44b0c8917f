/*
 * Produces one Blatt40ErweiterungsDaten from several dated Blatt40 records. It creates a new
 * instance and fills its one extension property through the inherited Merge helper, passing the
 * input array and a selector.
 */
using Talrovel.VDIErweiterungen.Model;
using Talrovel.VDIErweiterungen.Model.Blatt40;
using Talrovel.VDIErweiterungen.Repositories;

namespace Talrovel.VDIErweiterungen.Services
{
    /// <summary>
    /// Service der mehrere <see cref="Blatt40ErweiterungsDaten" /> Instanzen zu einer einzigen mergt.
    /// </summary>
    internal class Blatt40MergeService
        : MergeService
    {
        /// <inheritdoc/>
        public override BlattErweiterungsDaten Merge(
            VdiDatenProviderErweiterungsRepository.BlattErweiterungsDatenMitRevisionsDatum[]
                blattErweiterungsDatenMitRevisionsDatums)
        {
            var returnValue = new Blatt40ErweiterungsDaten();

            // The selector casts each record it is given to Blatt40ErweiterungsDaten before
            // reading the property. A record of another subtype makes that cast throw
            // InvalidCastException.
            returnValue.FettabscheiderErweiterungen = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                                 erw => ((Blatt40ErweiterungsDaten)erw)
                                                                    .FettabscheiderErweiterungen);

            return returnValue;
        }
    }
}
