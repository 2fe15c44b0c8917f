/*
 * Merges several dated Blatt45 records into a new Blatt45ErweiterungsDaten by passing the input
 * array and one property selector to the inherited Merge helper.
 */
using Talrovel.VDIErweiterungen.Model;
using Talrovel.VDIErweiterungen.Model.Blatt45;
using Talrovel.VDIErweiterungen.Repositories;

namespace Talrovel.VDIErweiterungen.Services
{
    /// <summary>
    /// Service der mehrere <see cref="Blatt45ErweiterungsDaten" /> Instanzen zu einer einzigen mergt.
    /// </summary>
    internal class Blatt45MergeService
        : MergeService
    {
        /// <inheritdoc/>
        public override BlattErweiterungsDaten Merge(
            VdiDatenProviderErweiterungsRepository.BlattErweiterungsDatenMitRevisionsDatum[]
                blattErweiterungsDatenMitRevisionsDatums)
        {
            var returnValue = new Blatt45ErweiterungsDaten();

            // This is the only property merged here. The selector's cast requires each record it
            // receives to be a Blatt45ErweiterungsDaten.
            returnValue.BodenRückstauVerschlussErweiterungen =
                this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                           erw => ((Blatt45ErweiterungsDaten)erw).BodenRückstauVerschlussErweiterungen);

            return returnValue;
        }
    }
}
