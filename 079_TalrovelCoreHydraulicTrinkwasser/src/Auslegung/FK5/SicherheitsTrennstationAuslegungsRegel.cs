/*
 * Sizes each separation station found at the end of a supply path. It loads the station's product
 * list, picks the first product whose one-inlet or two-inlet flow limit covers the required flow,
 * then installs that product with its pump, sets the pump and writes the start component's minimum
 * supply pressure. A failure on one station is turned into warning and critical messages instead
 * of ending the run, so the other paths are still sized. All messages go to the collection passed
 * in at construction.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.FK5
{
    [Obsolete("Diese Klasse wird nur noch für die alte SicherheitsTrennstation verwendet.")]
    internal class SicherheitstrennstationAuslegungsRegel
    {
        private readonly IProductData _productData;
        private readonly IMessageCollection _messageCollection;

        public SicherheitstrennstationAuslegungsRegel(IProductData productData, IMessageCollection messageCollection)
        {
            _productData = productData;
            _messageCollection = messageCollection;
        }

        public void Dimensioniere(System.Collections.Generic.IEnumerable<IPwcPwhEntnahmeFließweg> fließwege)
        {
            // Only the last section of each path in flow direction is searched, so stations on
            // earlier sections are not sized here.
            foreach (Teilstrecke fw in fließwege.Select(fw => fw.TeilstreckenInFließrichtung.Last()))
            {
                var trennstationen = fw.Einbauteile.OfType<TrennstationVerbraucher>().Where(v => v.Trennstation is Sicherheitstrennstation).ToArray();
                if (trennstationen.Any())
                {
                    // Single allows exactly one matching consumer per section; with two or more it
                    // throws InvalidOperationException, which the catch below does not handle.
                    Dimensioniere(trennstationen.Single());
                }
            }
        }

        private void Dimensioniere(TrennstationVerbraucher verbraucher)
        {
            var trennstation = (Sicherheitstrennstation)verbraucher.Trennstation;

            try
            {
                var produktfolge = trennstation.TryGetProduktfolge(_productData.ProduktfolgeProvider);
                var verfügbareProdukte = trennstation.GetProdukte<ISicherheitsTrennstation>(_productData.TechnischeDatenRepository, produktfolge).ToArray();
                var gewähltesProdukt = WähleAmBestenPassendesProdukt(verfügbareProdukte, trennstation);
                SetzeProduktabhängigeWerte(trennstation, gewähltesProdukt);
            }
            catch (InvalidBauteilException exception)
            {
                _messageCollection.Add(exception, MessageLevel.Warning);
                trennstation.AngewandteAuslegungsRegeln = global::Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Hydraulic.GetGrundBauteilNichtDimensioniert(trennstation.DisplayName, exception.Message);
                var umgewandeltesException = new InvalidBauteilException(trennstation, DitaTextFactory.BauteilDimensionierungNichtMoeglich(trennstation.DisplayName, exception.Message)) { CanDeleteBauteil = false };
                _messageCollection.Add(umgewandeltesException, MessageLevel.FatalError);
            }
        }

        /// <summary>
        /// Products are tried in product-sequence order and the first that fits wins, so the choice
        /// is the smallest product only if the sequence is sorted by size. Example: at 3 l/s, a
        /// first product rated 2 l/s with one inlet and 4 l/s with two is chosen.
        /// </summary>
        private ISicherheitsTrennstation WähleAmBestenPassendesProdukt(ISicherheitsTrennstation[] verfügbareProdukte
                                                                     , Sicherheitstrennstation station)
        {
            if (!verfügbareProdukte.Any())
            {
                throw new InvalidBauteilException(station, DitaTextFactory.ProduktFolgeVonBauteilEnthältKeineProdukte(station.DisplayName)) { CanDeleteBauteil = false };
            }

            Volumenstrom erforderlicherFörderstrom = station.Förderstrom.Value;
            // Holds the largest two-inlet limit among the products that were too small, used only
            // in the "flow too large" message.
            Volumenstrom maximalerFörderstrom = Volumenstrom.Zero;
            ISicherheitsTrennstation gewähltesProdukt = null;
            foreach (ISicherheitsTrennstation produkt in verfügbareProdukte)
            {
                if (erforderlicherFörderstrom <= produkt.MaximalerFörderstromEinZulauf)
                {
                    gewähltesProdukt = produkt;
                    break;
                }

                if (erforderlicherFörderstrom <= produkt.MaximalerFörderstromZweiZuläufe)
                {
                    gewähltesProdukt = produkt;

                    // A station already marked as needing a second inlet gets no warning;
                    // otherwise the user is told one is required.
                    if (station.Merkmale.WirdZweiterZulaufBenötigt)
                    {
                        break;
                    }

                    _messageCollection.Add(new InvalidBauteilMerkmalException(InvalidBauteilMerkmal.AktiviereZweitenZulauf, station
                                                                            , DitaTextFactory.TW_TrennstationZweiterZulaufWirdBenoetigt(VolumenstromLsGlobalizer.Global.GetDisplayString(erforderlicherFörderstrom))) { CanDeleteBauteil = false }, MessageLevel.Warning);
                    break;
                }

                // Reached only when this product cannot deliver the flow even with two inlets.
                if (produkt.MaximalerFörderstromZweiZuläufe > maximalerFörderstrom)
                {
                    maximalerFörderstrom = produkt.MaximalerFörderstromZweiZuläufe;
                }
            }

            // When nothing fits, an error is reported but sizing goes on with the last product of
            // the sequence, so the station still gets a product and a pump.
            if (gewähltesProdukt == null)
            {
                _messageCollection.Add(new InvalidBauteilException(station, DitaTextFactory.TW_TrennstationFoerderstromZuGross(VolumenstromLsGlobalizer.Global.GetDisplayString(erforderlicherFörderstrom), VolumenstromLsGlobalizer.Global.GetDisplayString(maximalerFörderstrom))) { CanDeleteBauteil = false }, MessageLevel.Error);
                gewähltesProdukt = verfügbareProdukte.Last();
            }

            return gewähltesProdukt;
        }

        private void SetzeProduktabhängigeWerte(Sicherheitstrennstation station, ISicherheitsTrennstation produkt)
        {
            // The pump is looked up through the chosen product's DatanormLink.
            IPhysicalPump pumpe = station.GetProdukt<IPhysicalPump>(_productData.TechnischeDatenRepository, produkt.DatanormLink);
            station.SetProduktInklusivePumpe(produkt, pumpe);
            // Appends to the applied rules, unlike the catch path, which overwrites them.
            station.AngewandteAuslegungsRegeln += global::Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Trinkwasser.Sicherheitstrennstation;
            Volumenstrom förderstrom = station.Förderstrom.Value;
            // Uses the last entry of the pump's Levels. The pressure loss at the required flow
            // sets the pump and also becomes the minimum supply pressure. Example: a loss of 0.8
            // bar at 3 l/s gives a minimum supply pressure of 0.8 bar.
            DruckVerlust druckVerlust = pumpe.Levels.Last().GetDruckVerlust(förderstrom);
            station.Pumpe.StellePumpeEin(förderstrom, druckVerlust, null);
            station.StartBauteil.Merkmale.MindestVersorgungsdruck = Druck.Zero + druckVerlust;
        }
    }
}
