/*
 * Models a fitting whose zeta value comes from its assigned product. Setting a product also copies
 * that product's two connection geometries onto the component's two connections. The zeta value is
 * then read from the product each time it is requested.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.ProductSeries;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using Talrovel.Core.Hydraulic.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    [Serializable]
    public abstract class FormstückBauteilMitStandardAuslegung : EinbauteilMitZetaWertUndProdukt<BauteilMerkmale>, IFormstückMitEinzelwiderstandsKurzzeichen
    {
        public abstract EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen { get; }

        public virtual IFormstückMit2Anschlüssen Produkt => (IFormstückMit2Anschlüssen)base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            Anschluss1.GeometrieDaten = Produkt?.Anschluss1;
            Anschluss2.GeometrieDaten = Produkt?.Anschluss2;
        }

        public override ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
        {
            // With no product the resistance falls back to ZetaWert.Zero, which makes the
            // inherited BerechneDruckverlust return DruckVerlust.Zero.
            return Produkt?.TryGetZetaWert() ?? ZetaWert.Zero;
        }
    }
}
