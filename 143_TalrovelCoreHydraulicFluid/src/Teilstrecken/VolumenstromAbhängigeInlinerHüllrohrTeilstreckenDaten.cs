using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Fluid.Teilstrecken
{
    /// <summary>
    /// The flow-dependent values of a drinking-water section whose pipe may carry a liner: with a
    /// liner the flow runs in the annular gap, so velocity, Reynolds number and R value are taken
    /// on the annulus and its hydraulic diameter; without one they are those of the plain pipe.
    /// </summary>
    [Serializable]
    public class VolumenstromAbhängigeInlinerHüllrohrTeilstreckenDaten : IVolumenstromAbhängigeTeilstreckenDaten
    {
        public VolumenstromAbhängigeInlinerHüllrohrTeilstreckenDaten(IFluid fluid, Teilstrecke teilstrecke, IRohr rohr, IRohr inlinerRohr, Volumenstrom volumenstrom, Temperatur temperatur)
        {
            var querschnitt = inlinerRohr == null ? rohr.Innendurchmesser.Querschnitt : rohr.Innendurchmesser.Querschnitt - inlinerRohr.Aussendurchmesser.Querschnitt;
            var hydraulischerDurchmesser = inlinerRohr == null ? rohr.Innendurchmesser : rohr.Innendurchmesser - inlinerRohr.Aussendurchmesser;
            var rauheitInMilliMeter = rohr.Rohrrauhigkeit.InMilliMeter;
            MittlereFließGeschwindigkeit = volumenstrom.GetStrömungsGeschwindigkeit(querschnitt);
            Reynoldszahl = fluid.GetReynoldszahl(hydraulischerDurchmesser, MittlereFließGeschwindigkeit, temperatur);
            LambdaRohr = fluid.GetLambdaRohr(hydraulischerDurchmesser, MittlereFließGeschwindigkeit, rauheitInMilliMeter, temperatur);
            Rwert = fluid.GetRwertRohr(hydraulischerDurchmesser, MittlereFließGeschwindigkeit, rauheitInMilliMeter, temperatur);
            DruckVerlustAusRohrreibung = DruckVerlust.FromHPa(teilstrecke.Länge.InMeter * Rwert.InHPaProM);
        }

        public DruckVerlust DruckVerlustAusRohrreibung { get; }

        public StrömungsGeschwindigkeit MittlereFließGeschwindigkeit { get; }

        public RWert Rwert { get; }

        public double LambdaRohr { get; }

        public double Reynoldszahl { get; }
    }
}
