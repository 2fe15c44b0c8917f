/*
 * Declares how the inner pipe of an inliner is determined for one Teilstrecke.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung
{
    public interface IInlinerInnenrohrErmittlungsRegel
    {
        /// <summary>
        /// Returns an IRohr, taking the pipe-sequence finder and the return-flow medium as further
        /// inputs.
        /// </summary>
        IRohr ErmittleInlinerInnenrohr(
            Teilstrecke teilstrecke
            , IRohrfolgeErmittler rohrfolgeErmittler
            , Medium rücklaufMedium);
    }
}
