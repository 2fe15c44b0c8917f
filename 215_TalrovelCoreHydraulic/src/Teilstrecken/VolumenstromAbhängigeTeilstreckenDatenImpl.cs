using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// The values of a section with a given pipe at one flow: velocity in the pipe bore, Reynolds
    /// number, friction factor, R value and the friction loss over the section length. The pipe's
    /// roughness is used unless a fixed one is given.
    /// </summary>
    [Serializable]
    public partial class VolumenstromAbhängigeTeilstreckenDaten : IVolumenstromAbhängigeTeilstreckenDaten
    {
        public VolumenstromAbhängigeTeilstreckenDaten(IFluid fluid, Teilstrecke teilstrecke, IRohr rohr, Volumenstrom volumenstrom, Temperatur temperatur, Länge? rohrRauheit = null)
        {
            var innendurchmesser = rohr.Innendurchmesser;
            var rauheitInMilliMeter = (rohrRauheit ?? rohr.Rohrrauhigkeit).InMilliMeter;
            MittlereFließGeschwindigkeit = volumenstrom.GetStrömungsGeschwindigkeit(innendurchmesser.Querschnitt);
            Reynoldszahl = fluid.GetReynoldszahl(innendurchmesser, MittlereFließGeschwindigkeit, temperatur);
            LambdaRohr = fluid.GetLambdaRohr(innendurchmesser, MittlereFließGeschwindigkeit, rauheitInMilliMeter, temperatur);
            Rwert = fluid.GetRwertRohr(innendurchmesser, MittlereFließGeschwindigkeit, rauheitInMilliMeter, temperatur);
            DruckVerlustAusRohrreibung = DruckVerlust.FromHPa(teilstrecke.Länge.InMeter * Rwert.InHPaProM);
        }

        public DruckVerlust DruckVerlustAusRohrreibung { get; }

        public StrömungsGeschwindigkeit MittlereFließGeschwindigkeit { get; }

        public RWert Rwert { get; }

        public double LambdaRohr { get; }

        public double Reynoldszahl { get; }
    }
}
