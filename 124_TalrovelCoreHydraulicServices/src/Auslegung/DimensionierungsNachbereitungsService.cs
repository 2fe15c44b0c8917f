/*
 * Base for services that run after dimensioning. Its virtual Execute does nothing, so a subclass
 * overrides it only when it needs post-processing.
 */
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
    public abstract class DimensionierungsNachbereitungsService<TDimensioningOptions> : IDimensionierungsNachbereitungsService<TDimensioningOptions>
    {
        public virtual void Execute(IAuslegungsErgebnis auslegungsErgebnis, TDimensioningOptions dimensioningOptions, RohrOptions rohrOptions)
        {

        }
    }
}
