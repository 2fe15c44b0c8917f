/*
 * Merges several dated Blatt35 records into a new Blatt35ErweiterungsDaten by passing the input
 * array and a single property selector to the inherited Merge helper.
 */
using Talrovel.VDIErweiterungen.Model;
using Talrovel.VDIErweiterungen.Model.Blatt35;
using Talrovel.VDIErweiterungen.Repositories;

namespace Talrovel.VDIErweiterungen.Services
{
    /// <summary>
    /// Service der mehrere <see cref="Blatt35ErweiterungsDaten" /> Instanzen zu einer einzigen mergt.
    /// </summary>
    internal class Blatt35MergeService
        : MergeService
    {
        /// <inheritdoc/>
        public override BlattErweiterungsDaten Merge(
            VdiDatenProviderErweiterungsRepository.BlattErweiterungsDatenMitRevisionsDatum[]
                blattErweiterungsDatenMitRevisionsDatums)
        {
            var returnValue = new Blatt35ErweiterungsDaten();

            // This is the only property set here. The selector's cast requires each record it
            // receives to be a Blatt35ErweiterungsDaten.
            returnValue.RückstauverschlussErweiterungen =
                this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                           erw => ((Blatt35ErweiterungsDaten)erw).RückstauverschlussErweiterungen);

            return returnValue;
        }
    }
}
