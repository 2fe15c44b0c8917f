/*
 * Turns a fresh-water station into a FrischwasserStation. This needs a second repository lookup
 * for the integrated pump. That pump is converted twice: once by PumpenConverter into a Pumpe for
 * a single device, and once into a combined curve scaled by the number of devices. The primary and
 * secondary pressure-loss curves are copied point by point.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.ComponentData.Contracts.Components;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Material.ComponentData.Converters
{
    internal class ThermoBoxConverter : ComponentConverter<IFrischwasserStation>
    {
        private readonly ITechnischeDatenRepository _technischeDatenRepository;

        public ThermoBoxConverter(ITechnischeDatenRepository technischeDatenRepository)
        {
            _technischeDatenRepository = technischeDatenRepository;
        }

        protected override ComponentBase ConvertInternal(DatanormLink datanormLink, IFrischwasserStation produkt)
        {
            // Exceptions from this lookup propagate to ComponentConverter.Convert, which wraps
            // them, and ComponentDataMaterial then drops the station.
            var pumpe = _technischeDatenRepository.GetProdukt<IPhysicalPump>(produkt.IntegriertePumpe);

            var pumpenConverter = new PumpenConverter();
            return new FrischwasserStation(
                datanormLink,
                produkt.AnzahlGeräte,
                (WaermetauscherArt) System.Enum.Parse(typeof(WaermetauscherArt), produkt.WärmetauscherAusführung.ToString()),
                (GeraeteTyp) produkt.GeräteTyp,
                produkt.MinimaleAufstellflächenBreite.InMilliMeter,
                produkt.MinimaleAufstellflächenTiefe.InMilliMeter,
                produkt.Plattenanzahl,
                produkt.Nennweite,
                produkt.IntegriertePumpe,
                produkt.DruckverlustPrimär.Kennlinie.WertePaare.Select(xy =>
                    new KennlinienPunkt(xy.X.InLtrProH, xy.Y.InHPa)).ToArray(),
                produkt.DruckverlustSekundär.Kennlinie.WertePaare.Select(xy =>
                    new KennlinienPunkt(xy.X.InLtrProH, xy.Y.InHPa)).ToArray(),
                (Pumpe)pumpenConverter.Convert(
                    new ArticleLink(produkt.IntegriertePumpe.HerstellerId, produkt.IntegriertePumpe.ArtikelId), pumpe),
                CreatePumpenKennlinie(pumpe, produkt.AnzahlGeräte),
                produkt.GetAnschlüsse());
        }

        /// <summary>
        /// Models identical pumps running in parallel: flow is multiplied by the count while head
        /// stays the same. For example, two devices turn a point of 1000 l/h at 300 cm into 2000
        /// l/h at the same head; a count of zero gives all-zero flows.
        /// </summary>
        private static KennlinienPunkt[] CreatePumpenKennlinie(IPhysicalPump pumpe, int anzahlPumpen)
        {
            var kennlinie = new System.Collections.Generic.List<KennlinienPunkt>();

            foreach (var pumpenData in pumpe.MaxLevel.DataPoints)
            {
                var volumenstrom = Volumenstrom.FromLtrProH(pumpenData.Volumenstrom * anzahlPumpen);
                var förderdruck = DruckVerlust.FromHeight(Länge.FromCm(pumpenData.Förderhöhe));

                kennlinie.Add(new KennlinienPunkt(volumenstrom.InM3ProSec, förderdruck.InPa));
            }

            return kennlinie.ToArray();
        }
    }
}
