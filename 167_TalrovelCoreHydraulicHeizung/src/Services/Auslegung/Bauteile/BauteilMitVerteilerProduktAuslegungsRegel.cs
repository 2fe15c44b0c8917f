/*
 * Picks a distributor product for every component that carries one. It first groups all
 * Teilstrecken by the IBauteilMitVerteilerProdukt components lying on them and takes the largest
 * heating flow in each group. It then walks the component's product list until a product keeps the
 * flow velocity within the limit. Hydraulic separators (HydraulischeWeiche) are held to a fixed
 * 0.2 m/s, and all other components to the configured distributor limit. The chosen product and a
 * text of the applied design rule are written back onto the component. When no product fits, an
 * error message is added and the last product is used anyway.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Verteiler;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Bauteile
{
    public class BauteilMitVerteilerProduktAuslegungsRegel
    {
        private readonly IProductData _productData;
        /// <summary>
        /// Receives the error that is raised when no distributor in the product list keeps the
        /// velocity at or below the limit.
        /// </summary>
        private readonly IMessageCollection _messageCollection;

        public BauteilMitVerteilerProduktAuslegungsRegel(IProductData productData,
            IMessageCollection messageCollection)
        {
            _productData = productData;
            _messageCollection = messageCollection;
        }

        public void ErmittleProdukte(IEnumerable<Teilstrecke> alleTeilstrecken, HeizungsDimensionierungsOptionen dimensioningOptions)
        {
            // Each component maps to every Teilstrecke it lies on, so a component shared by
            // several Teilstrecken is designed once against its worst case.
            var bauteileMitVertielerTeilstrecken = ErmittleVerteilerTeilstrecken(alleTeilstrecken);
            foreach (var vtBauteileKeyValuePair in bauteileMitVertielerTeilstrecken)
            {
                var bauteileMitVt = vtBauteileKeyValuePair.Key;
                var vtTeilstrecken = vtBauteileKeyValuePair.Value;

                var weiche = bauteileMitVt is HydraulischeWeiche;

                var maxFließgeschwindigkeitImVerteiler =
                    weiche
                        ? StrömungsGeschwindigkeit.FromMeterProSec(0.2)
                        : dimensioningOptions.BauteileOptions.MaxFließgeschwindigkeitHeizungsVerteiler;

                string angewandteAuslegungsRegeln;
                var verteiler = ErmittleVerteilerProdukt(bauteileMitVt, vtTeilstrecken,
                    maxFließgeschwindigkeitImVerteiler, out angewandteAuslegungsRegeln);
                // A null result means no product sequence or no products were found, and the
                // component then keeps whatever product it had; in the oversized case the last
                // product is still set.
                if (verteiler != null)
                {
                    bauteileMitVt.SetProdukt(verteiler);
                    bauteileMitVt.AngewandteAuslegungsRegeln = angewandteAuslegungsRegeln;
                }
            }
        }

        /// <summary>
        /// Groups by the component's own equality. Every list gets at least one entry, because a
        /// list is only created right before a Teilstrecke is added to it, and the Max call in
        /// ErmittleVerteilerProdukt relies on that. A component listed twice on one Teilstrecke
        /// adds that Teilstrecke twice, which does not change the maximum.
        /// </summary>
        private IDictionary<IBauteilMitVerteilerProdukt, List<Teilstrecke>> ErmittleVerteilerTeilstrecken(
            IEnumerable<Teilstrecke> alleTeilstrecken)
        {
            var result = new Dictionary<IBauteilMitVerteilerProdukt, List<Teilstrecke>>();

            foreach (var teilstrecke in alleTeilstrecken)
            {
                foreach (var bauteilMitVt in teilstrecke.Bauteile.OfType<IBauteilMitVerteilerProdukt>())
                {
                    List<Teilstrecke> vers;
                    if (!result.TryGetValue(bauteilMitVt, out vers))
                    {
                        vers = new List<Teilstrecke>();
                        result.Add(bauteilMitVt, vers);
                    }

                    vers.Add(teilstrecke);
                }
            }
            return result;
        }

        private IVerteiler ErmittleVerteilerProdukt(IBauteilMitVerteilerProdukt bauteil,
            IEnumerable<Teilstrecke> teilstrecken,
            StrömungsGeschwindigkeit maxFließgeschwindigkeitImVerteiler, out string angewandteAuslegungsRegeln)
        {
            angewandteAuslegungsRegeln = null;

            // This is the largest heating flow over all Teilstrecken of this component; reading
            // Value throws if any of them has no flow set.
            var maxMengenstrom = teilstrecken.Max(ts => ts.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value);

            var produktfolge = bauteil.TryGetProduktfolge(_productData.ProduktfolgeProvider);
            if (produktfolge == null)
            {
                return null;
            }
            var verteiler = bauteil.GetProdukte<IVerteiler>(_productData.TechnischeDatenRepository, produktfolge).ToArray();
            if (!verteiler.Any())
            {
                return null;
            }

            StrömungsGeschwindigkeit? fließGeschw = null;
            // Products are tried in the order GetProdukte returns them and the first one within
            // the limit wins, so that order decides which size is chosen.
            foreach (var verteilerItem in verteiler)
            {
                //Gerader Verteiler
                double wandFactorA = 2.0;
                // 2·√(A/π) is the diameter of a circle of area A. For example, A = 0.00785 m²
                // gives 0.0025, whose root is 0.05, for a diameter of 0.1 m. The velocity is then
                // taken for that diameter's cross-section.
                var durchmesser =
                    Durchmesser.FromMeter(wandFactorA *
                                          Math.Sqrt(verteilerItem.Querschnitt.InM2 / Math.PI));

                fließGeschw = maxMengenstrom.GetStrömungsGeschwindigkeit(durchmesser.Querschnitt);

                // The comparison is inclusive, so a velocity exactly at the limit is accepted.
                if (fließGeschw <= maxFließgeschwindigkeitImVerteiler)
                {
                    angewandteAuslegungsRegeln = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Heizung.GetGrundVerteilerNachFließg(
                        fließGeschw.Value.GetGlobalDisplayStringInMs(),
                        maxMengenstrom.GetGlobalDisplayStringInLh(),
                        maxFließgeschwindigkeitImVerteiler.GetGlobalDisplayStringInMs());

                    return verteilerItem;
                }
            }

            // After the loop, fließGeschw holds the velocity of the last product tried, which is
            // the one returned below.
            var globalFließgeschwKlartext = fließGeschw.HasValue
                ? StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(fließGeschw.Value)
                : "???";

            var validateResultMessage =
                DitaTextFactory.ZuGrosseFliessGeschwInVerteiler(globalFließgeschwKlartext,
                    StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(maxFließgeschwindigkeitImVerteiler));

            var invalidBauteilException = new InvalidBauteilException(bauteil, validateResultMessage);

            _messageCollection.Add(invalidBauteilException, Talrovel.Messages.Contracts.MessageLevel.Error);

            angewandteAuslegungsRegeln = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Heizung.GetGrundVerteilerZuGroßeFließg(
                globalFließgeschwKlartext,
                maxMengenstrom.GetGlobalDisplayStringInLh(),
                maxFließgeschwindigkeitImVerteiler.GetGlobalDisplayStringInMs());

            // Falls back to the last product in the list, so the component still gets a product
            // alongside the error message.
            return verteiler.Last();
        }
    }
}
