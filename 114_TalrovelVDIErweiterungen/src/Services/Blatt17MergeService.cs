/*
 * Combines several Blatt17 extension data records, each paired with a revision date by the
 * repository type, into one new Blatt17ErweiterungsDaten. The override creates the result object.
 * It then fills seven of its properties one after another. For each one it hands the whole input
 * array and a property selector to the inherited Merge helper, and the helper's return value
 * becomes the property value.
 */
using Talrovel.VDIErweiterungen.Model;
using Talrovel.VDIErweiterungen.Repositories;

using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.VDIErweiterungen.Services
{
    /// <summary>
    /// Service der mehrere <see cref="Blatt17ErweiterungsDaten" /> Instanzen zu einer einzigen mergt.
    /// </summary>
    internal class Blatt17MergeService
        : MergeService
    {
        /// <inheritdoc/>
        public override BlattErweiterungsDaten Merge(
            VdiDatenProviderErweiterungsRepository.BlattErweiterungsDatenMitRevisionsDatum[]
                blattErweiterungsDatenMitRevisionsDatums)
        {
            // The assignments below write only to this new instance, never back into any of the
            // input records.
            var returnValue = new Blatt17ErweiterungsDaten();

            // The selector casts its argument to Blatt17ErweiterungsDaten before reading the
            // property. Every record the helper passes to it must therefore be of that type, or
            // the cast throws InvalidCastException.
            returnValue.AuslegungsBereiche = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                        erw => ((Blatt17ErweiterungsDaten)erw).AuslegungsBereiche);

            // Only the selector differs from call to call. Adding another extension property to
            // the merge means adding one more assignment of this same form.
            returnValue.EntnahmeArmaturErweiterungen = this.Merge(
                blattErweiterungsDatenMitRevisionsDatums,
                erw => ((Blatt17ErweiterungsDaten)erw).EntnahmeArmaturErweiterungen);
            returnValue.RingleitungsArmaturErweiterungen = this.Merge(
                blattErweiterungsDatenMitRevisionsDatums,
                erw => ((Blatt17ErweiterungsDaten)erw).RingleitungsArmaturErweiterungen);
            returnValue.SicherheitsTrennstationErweiterungen = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                                          erw => ((Blatt17ErweiterungsDaten)erw)
                                                                               .SicherheitsTrennstationErweiterungen);
            returnValue.DruckverlustKennlinienErweiterungen     = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                                             erw => ((Blatt17ErweiterungsDaten)erw)
                                                                                .DruckverlustKennlinienErweiterungen);
            returnValue.DrosselarmaturMitAntriebErweiterungen   = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                                             erw => ((Blatt17ErweiterungsDaten)erw)
                                                                                 .DrosselarmaturMitAntriebErweiterungen);
            // This is the last property filled here. The full input array is passed again,
            // unchanged, just as for the six calls above.
            returnValue.AuslegungsBereichArmaturMitAntriebErweiterungen = this.Merge(blattErweiterungsDatenMitRevisionsDatums,
                                                                             erw => ((Blatt17ErweiterungsDaten)erw)
                                                                                 .AuslegungsBereichArmaturMitAntriebErweiterungen);
            
            // The result is returned as the base type BlattErweiterungsDaten, so callers must cast
            // it back to reach the Blatt17 properties.
            return returnValue;
        }
    }
}
