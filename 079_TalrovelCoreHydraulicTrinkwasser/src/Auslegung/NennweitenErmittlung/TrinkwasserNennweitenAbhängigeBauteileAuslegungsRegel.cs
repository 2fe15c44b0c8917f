/*
 * Specialises the sizing of size-dependent components for drinking-water networks. Whenever a
 * section receives its pipe, an inner liner pipe is chosen as well. Two-connection fittings are
 * matched to the pipe ends, and wall plates are matched against the valve they feed. A default
 * design flow replaces missing flow data, and valves are filtered so ring-line fittings agree with
 * the section's liner use. Everything else is left to the fluid base rule.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Hydraulic.Extensions;

using Talrovel.Core.Products;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung
{
    [PublicAPI]
    public class TrinkwasserNennweitenAbhängigeBauteileAuslegungsRegel : FluidNennweitenAbhängigeBauteileAuslegungsRegel
    {
        private readonly IInlinerInnenrohrErmittlungsRegel _inlinerInnenrohrErmittlungsRegel;
        private readonly IProductData _productData;

        public TrinkwasserNennweitenAbhängigeBauteileAuslegungsRegel(IProduktErmittlungsRegel produktErmittlungsRegel,
            IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel, IMessageCollection messageCollection,
            IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel,
            TeilstreckenAdapterErmittlungsRegel teilstreckenAdapterErmittlungsRegel, IInlinerInnenrohrErmittlungsRegel inlinerInnenrohrErmittlungsRegel, IProductData productData, IProductServices productServices) : 
            base(productServices, produktErmittlungsRegel, bauteilAdapterErmittlungsRegel, messageCollection,
                verzweigungsBauteilAuslegungsRegel, teilstreckenAdapterErmittlungsRegel)
        {
            _inlinerInnenrohrErmittlungsRegel = inlinerInnenrohrErmittlungsRegel;
            _productData = productData;
        }

        protected override void SetzeTeilstreckenRohr(Teilstrecke teilstrecke, IRohr rohr,
            IRohrfolgeErmittler rohrfolgeErmittler)
        {
            // The liner is chosen after the base has set the pipe, and again on every later pipe
            // assignment.
            base.SetzeTeilstreckenRohr(teilstrecke, rohr, rohrfolgeErmittler);

            SetzeTeilstreckenInlinerRohr(teilstrecke, rohrfolgeErmittler);
        }

        private void SetzeTeilstreckenInlinerRohr(Teilstrecke teilstrecke, IRohrfolgeErmittler rohrfolgeErmittler)
        {
            // Cold sections ask for a liner of the cold circulation medium; every other medium asks for Warm.
            var mediumFürInlinerRohr = teilstrecke.Medium == Medium.Kalt ? Medium.KaltwasserZirkulation : Medium.Warm;
            // Only inliner outer-pipe sections get a liner. Any other section type, or a missing liner
            // rule, sets InlinerRohr to null and clears any earlier value.
            teilstrecke.InlinerRohr = teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr
                ? _inlinerInnenrohrErmittlungsRegel?.ErmittleInlinerInnenrohr(teilstrecke, rohrfolgeErmittler,
                    mediumFürInlinerRohr)
                : null;
        }

        protected override IFormstückMit2Anschlüssen TryGetFormstückMit2Anschlüssen(Teilstrecke teilstrecke, Produktfolge rohrFolge, FormstückBauteilMitStandardAuslegung formstück, bool erlaubeNippNipp, bool erlaubeMuffMuff)
        {
            var rohr = teilstrecke.Rohr;
            // Ordinary fittings are matched between the pipe's outlet and inlet connection data.
            // Wall-plate fittings must be a Wandscheibe, or the cast throws, and they are matched
            // between the pipe outlet and the connection of the attached valve.
            if (formstück.EinzelwiderstandsKurzzeichen != EinzelwiderstandsKurzzeichen.Wandscheibe)
            {
                return ProductServices.FormstückErmittlungsService.TryGetFormstückMit2Anschlüssen<IFormstückMit2Anschlüssen>
                    (rohr.Ausgang, rohr.Eingang, formstück.EinzelwiderstandsKurzzeichen, rohrFolge.Produkte, erlaubeNippNipp, erlaubeMuffMuff);
            }

            var wandscheibe = (Wandscheibe) formstück;
            return ProductServices.FormstückErmittlungsService.TryGetFormstückMit2Anschlüssen<IFormstückMit2Anschlüssen>
                (rohr.Ausgang, GetGeometrieAnschlussDatenVonWandscheibenVerbraucher(wandscheibe),
                    formstück.EinzelwiderstandsKurzzeichen, rohrFolge.Produkte, erlaubeNippNipp, erlaubeMuffMuff);
        }

        /// <summary>
        /// Returns null when the wall plate feeds nothing with a fixed product. Otherwise its
        /// product sequence must hold exactly one product, or Single throws. The valve's first
        /// connection is used, falling back to the standard DN15 angle-valve connection when it has
        /// none.
        /// </summary>
        private IGeometrieAnschlussDaten GetGeometrieAnschlussDatenVonWandscheibenVerbraucher(Wandscheibe wandscheibe)
        {
            var bauteilMitFixemProdukt = wandscheibe.AngeschlossenesBauteil as IBauteilMitFixemProdukt;
            if (bauteilMitFixemProdukt == null) return null;

            var datanormLink = bauteilMitFixemProdukt.TryGetProduktfolge(_productData.ProduktfolgeProvider).Produkte.Single();
            var ventil = (IBauteilMitZweiAnschlüssen)wandscheibe.GetProdukt<IEntnahmeArmatur>(_productData.TechnischeDatenRepository, datanormLink);
            return ventil.Anschluss1 ?? ProductServices.FormstückErmittlungsService.StandardEckventilAnschlussDn15;
        }

        protected override Volumenstrom GetAuslegungsVolumenstrom(Teilstrecke teilstrecke)
        {
            var volumenstrom = teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom;

            // A null or zero flow falls through to a fixed 0.5 l/s, so sizing never receives
            // either.
            if (volumenstrom != null && volumenstrom != Volumenstrom.Zero) return volumenstrom.Value;

            return Volumenstrom.FromLtrProSek(.5);
        }

        /// <summary>
        /// Selects a product while ignoring nominal size. Valves that are not ring-line fittings
        /// always pass. A ring-line valve passes only when IsInlinerCompatibel equals whether the
        /// section is an inliner outer or inner pipe. So an inliner section rejects an incompatible
        /// one, and any other type rejects a compatible one.
        /// </summary>
        protected override void ErmittleProdukt(IBauteilMitZuDimensionierendemProdukt bauteil, Teilstrecke teilstrecke)
        {
            ProduktErmittlungsRegel.ErmittleProdukt(bauteil, teilstrecke.Rohr.Nennweite, teilstrecke.Medium,
                teilstrecke.FluidTemperatur, isPossibleProduct: armatur =>
                {
                    var ringleitungsarmatur = armatur as Talrovel.Material.TechnicalData.TrinkwasserArmaturen.IRingleitungsArmatur;
                    var istInlinerTeilstrecke = teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr ||
                                                teilstrecke.Merkmale.TeilstreckenTyp ==
                                                TeilstreckenTyp.Trinkwasser.InlinerInnenrohr;
                    return ringleitungsarmatur == null || ringleitungsarmatur.IsInlinerCompatibel == istInlinerTeilstrecke;
                });
        }
    }
}
