/*
 * Turns a physical pump into a Pumpe. Its characteristic curve is built from the data points of
 * the pump's maximum level, keeping their order, along with its connections.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.ComponentData.Contracts.Components;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Material.ComponentData.Converters
{
    internal class PumpenConverter : ComponentConverter<IPhysicalPump>
    {
        protected override ComponentBase ConvertInternal(DatanormLink datanormLink, IPhysicalPump produkt)
        {
            var kennlinie = CreatePumpenKennlinie(produkt);

            return new Pumpe(datanormLink, kennlinie, produkt.GetAnschlüsse());
        }

        private static KennlinienPunkt[] CreatePumpenKennlinie(IPhysicalPump pumpe)
        {
            var kennlinie = new List<KennlinienPunkt>();

            foreach (var pumpenData in pumpe.MaxLevel.DataPoints)
            {
                // Flow arrives in l/h and is stored in m³/s, e.g. 3600 l/h becomes 0.001 m³/s.
                var volumenstrom = Volumenstrom.FromLtrProH(pumpenData.Volumenstrom);
                // Delivery head arrives in centimetres and is turned into a pressure, stored in
                // Pa.
                var förderdruck = DruckVerlust.FromHeight(Länge.FromCm(pumpenData.Förderhöhe));

                kennlinie.Add(new KennlinienPunkt(volumenstrom.InM3ProSec, förderdruck.InPa));
            }

            return kennlinie.ToArray();
        }
    }
}
