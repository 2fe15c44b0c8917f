/*
 * Models a rainwater connection part that has one rainwater connection of type
 * RWAnschlusswertEbene. Setting a product copies that product's drain connection geometry onto the
 * connection. The minimum nominal size and the connection value each prefer a fixed user value,
 * then product data, then a constant fallback.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.SanitärObjekte;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaRegenwasserAnschlussteil)]
    public class AnschlussteilRw : RegenwasserEntwässerungsObjekt, IHatHebeAnlagenVolumenstrom, IBauteilMitFixemProdukt, IBauteilMitDatanormLink
    {
        public AnschlussteilRw()
        {
            Merkmale = new AbwasserAnschlussteilMerkmale();
            Anschlüsse = new AnschlussCollection(new Anschluss[]{
                new AbwasserAnschluss(Anschlusstyp.RWAnschlusswertEbene)
                {
                    Medium = Medium.Regenwasser,
                    Name = "RW",
                }
            });
        }

        public AbwasserAnschlussteilMerkmale Merkmale
        {
            get => (AbwasserAnschlussteilMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        /// <summary>
        /// The `new` keyword hides the base Produkt. The cast throws InvalidCastException if the
        /// product is not an ISanitärObjekt.
        /// </summary>
        public new ISanitärObjekt Produkt => (ISanitärObjekt)base.Produkt;

        /// <summary>
        /// DatanormLink is only another name for AusgelegterArtikel, so both read and write the
        /// same value.
        /// </summary>
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

        public override string[] TypNamen => new[] { Resources.BauteilTyp_RW_Anschlussteil };
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Without a product, or when the product has no drain connection, the geometry data
            // becomes null.
            Anschluss1.GeometrieDaten = Produkt?.AbwasserAnschluss;
        }

        public override int MindestAnschlussNennweite
        {
            get
            {
                // Example: with no fixed size and a product minimum of 75 mm the result is 75.
                // With no product, or no minimum, it is 50.
                return Merkmale.FestgelegteMindestNennweite ??
                    (Produkt?.AbwasserAnschluss?.MinimalerVerbindungsdurchmesserInMillimeter == null ?
                    50 : Convert.ToInt32(Produkt?.AbwasserAnschluss?.MinimalerVerbindungsdurchmesserInMillimeter));
            }
        }

        public Volumenstrom GetAnschlussWert()
        {
            // The fixed value wins. If it is null, the product's Du is used, and with no product
            // or no Du the result is zero.
            return Merkmale.FestgelegterAnschlusswert ?? (Produkt?.Du ?? Volumenstrom.Zero);
        }

        public Volumenstrom? PumpenVolumenstrom => Merkmale.PumpenVolumenstrom;
    }
}
