/*
 * Declares a contract that assigns pipes (IRohr) to each Teilstrecke. The input can be designed
 * flow paths, chains of Teilstrecken or a flat set of Teilstrecken. Every member receives the same
 * IRohrfolgeErmittler, an optional Medium and IRohrFilterArgs, so callers can switch between entry
 * points without building other inputs.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter
{
    public interface IVerfügbareTeilstreckenRohreErmittlungsRegel
    {
        Dictionary<Teilstrecke, IRohr[]> ErmittleVerfügbareRohre(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<IAusgelegterFließweg> fließwege, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args);
        Dictionary<Teilstrecke, IRohr[]> ErmittleVerfügbareRohre(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args);
        /// <summary>
        /// Unlike the other lookups, this one maps each Teilstrecke to a single IRohr rather than
        /// to an array.
        /// </summary>
        Dictionary<Teilstrecke, IRohr> ErmittleRohreNachFließgeschwindigkeit(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args);
        Dictionary<Teilstrecke, IRohr[]> ErmittleRohreUnterBerücksichtigungVorgegebenerNennweiten(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args);
        /// <summary>
        /// This is the only lookup that takes no IFluid.
        /// </summary>
        Dictionary<Teilstrecke, IRohr[]> ErmittleAlleVerfügbarenRohre(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken, Medium? fließwegMedium, IRohrFilterArgs args);
        /// <summary>
        /// Returns nothing and takes an existing Teilstrecke-to-pipes dictionary together with the
        /// chains, so it works on the output of an earlier lookup.
        /// </summary>
        void ÜberpüfeAufSteteNennweitenVerjüngung(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten, IRohrFilterArgs args);
    }
}
