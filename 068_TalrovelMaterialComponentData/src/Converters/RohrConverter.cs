/*
 * Turns a pipe product into the contracts Rohr component; the alias fixes which Rohr type is
 * constructed.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ComponentData.Contracts.Components;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Rohr = Talrovel.Material.ComponentData.Contracts.Components.Rohr;

namespace Talrovel.Material.ComponentData.Converters
{
    internal class RohrConverter : ComponentConverter<IRohr>
    {
        protected override ComponentBase ConvertInternal(DatanormLink datanormLink, IRohr produkt)
        {
            // Inner diameter and roughness are passed in millimetres, followed by the minimal
            // connection diameter of the outlet, and then all connections.
            return new Rohr(datanormLink, produkt.Nennweite, produkt.Innendurchmesser.InMilliMeter,
                produkt.Rohrrauhigkeit.InMilliMeter, produkt.Ausgang.MinimalerVerbindungsdurchmesserInMillimeter,
                produkt.GetAnschlüsse());
        }
    }
}
