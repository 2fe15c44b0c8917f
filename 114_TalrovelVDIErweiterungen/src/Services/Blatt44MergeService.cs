/*
 * Merges several dated Blatt44 records into a new Blatt44ErweiterungsDaten. Two properties are
 * filled, each by a separate call to the inherited Merge helper. Both calls receive the same input
 * array and a selector that casts a record to Blatt44ErweiterungsDaten.
 */
using Talrovel.VDIErweiterungen.Model;
using Talrovel.VDIErweiterungen.Model.Blatt44;
using Talrovel.VDIErweiterungen.Repositories;

namespace Talrovel.VDIErweiterungen.Services
{
    /// <summary>
    /// Service der mehrere <see cref="Blatt44ErweiterungsDaten" /> Instanzen zu einer einzigen mergt.
    /// </summary>
    internal class Blatt44MergeService
        : MergeService
    {
        /// <inheritdoc/>
        public override BlattErweiterungsDaten Merge(
            VdiDatenProviderErweiterungsRepository.BlattErweiterungsDatenMitRevisionsDatum[]
                blattErweiterungsDatenMitRevisionsDatums)
        {
            var returnValue = new Blatt44ErweiterungsDaten();

            // Every record passed to this selector must be a Blatt44ErweiterungsDaten, because the
            // cast throws InvalidCastException for any other subtype.
            returnValue.WohnungsstationErweiterungen = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                                  erw => ((Blatt44ErweiterungsDaten)erw)
                                                                     .WohnungsstationErweiterungen);

            // This second property is merged independently of the first, using the same array and
            // its own selector.
            returnValue.NeutraleWohnungsstationErweiterungen = this.Merge(
                blattErweiterungsDatenMitRevisionsDatums,
                erw => ((Blatt44ErweiterungsDaten)erw).NeutraleWohnungsstationErweiterungen);

            return returnValue;
        }
    }
}
