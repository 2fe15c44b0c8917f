/*
 * Determines the candidate pipes for each section of the given section chains from the pipe
 * options, fluid and optional medium, and returns them as a dictionary from section to pipe array.
 * A second call checks that dictionary along the chains for a steady decrease in nominal size.
 */
using System.Collections.Generic;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    /// <summary>
    /// Ermittlung der verfügbaren Teilstrecken-Rohre
    /// </summary>
    public interface IHeizungVerfügbareTeilstreckenRohreErmittlungsRegel
    {
        IDictionary<Teilstrecke, IRohr[]> ErmittleVerfügbareRohre(IEnumerable<ITeilstreckenKette> teilstreckenKetten, RohrOptions rohrOptions, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args);

        void ÜberpüfeAufSteteNennweitenVerjüngung(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten, IRohrFilterArgs args);
    }
}
