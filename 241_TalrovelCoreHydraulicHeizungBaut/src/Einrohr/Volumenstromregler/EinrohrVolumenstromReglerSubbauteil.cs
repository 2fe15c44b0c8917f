/*
 * Flow-controller subpart with no product of its own: Produkt reads the parent's product as
 * IVolumenstromRegler, and SetProdukt forwards to the parent. Its features come from the delegate
 * given to the constructor, which the base stores so it can be replaced later through
 * SetMerkmaleFunc.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler
{
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Material.TechnicalData;
    using Talrovel.Material.TechnicalData.HeizungsArmaturen;
    using System;
    using Properties = Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties.Resources;

    [Serializable]
    public class EinrohrVolumenstromReglerSubbauteil :
        VolumenstromReglerBase,
        ITeilstreckenStartendesBauteil,
        IBauteilMitProdukt
    {
        /// <summary>
        /// The type name is the display name, a single-element array built anew on each read.
        /// </summary>
        public override string[] TypNamen => new[] { DisplayName };
        public override string DisplayName => Properties.BauteilTyp_Volumenstromregler;



        public EinrohrVolumenstromReglerSubbauteil(Func<RegulierVentilMerkmale> bauteilMerkmaleFunc)
        {
            base.SetMerkmaleFunc(bauteilMerkmaleFunc);
        }

        #region props and fields

        IProdukt IBauteilMitProdukt.Produkt => Produkt;
        /// <summary>
        /// Throws if the parent's product is not an IVolumenstromRegler.
        /// </summary>
        public IVolumenstromRegler Produkt => (IVolumenstromRegler)ParentBauteil.Produkt;

        #endregion

        #region functions


        /// <summary>
        /// Forwarding means that setting a product here runs the parent's SetProdukt, including any
        /// geometry it sets there.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            // hier im Subbauteil gibt es noch nichts weiteres zu setzen als im ParenBauteil
            ParentBauteil.SetProdukt(produkt);
        }



        #endregion
    }
}
