/*
 * Rule that maps each pipe section of the given section chains to the array of pipes it may use.
 * The choice is based on dimensioning and pipe options, the flow path medium and the filter
 * arguments.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    public interface IAbwasserVerfügbareTeilstreckenRohreErmittlungsRegel
    {
        /// <summary>
        /// The medium is nullable, so an implementation has to handle a call that passes no medium.
        /// </summary>
        IDictionary<Teilstrecke, IRohr[]> ErmittleVerfügbareRohre(ITeilstreckenKette[] teilstreckenKetten, 
            AbwasserDimensioningOptions dimensionierungsOptionen,
            RohrOptions rohrOptions,
            Medium? fließwegMedium, 
            IAbwasserRohrFilterArgs args);

    }
}
