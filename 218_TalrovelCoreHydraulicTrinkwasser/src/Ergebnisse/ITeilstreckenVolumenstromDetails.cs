/*
 * Breaks down the volume flows behind one pipe section's result: design and peak flow, continuous
 * consumers, sums over usage types and over consumers, the largest single consumer, and hydrant
 * flows overall and per hydrant type S (PWC and hydrant variants) and F.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    public interface ITeilstreckenVolumenstromDetails : ITeilstreckenErgebnis
    {
        Volumenstrom AuslegungsVolumenstrom { get; }
        Volumenstrom SpitzenVolumenstrom { get; }
        Volumenstrom VolumenstromAllerDauerVerbraucher { get; }
        Volumenstrom SummenVolumenstromAllerNutzungsarten { get; }
        Volumenstrom SummenVolumenstromAllerVerbraucher { get; }
        Volumenstrom VolumenstromDesGrößtenVerbrauchers { get; }

        Volumenstrom HydrantenVolumenstrom { get; }
        Volumenstrom HydrantenVolumenstromTypSPwc { get; }
        Volumenstrom HydrantenVolumenstromTypSHydr { get; }
        Volumenstrom HydrantenVolumenstromTypF { get; }
    }
}
