/*
 * Models a condensate drain with one inflow connection named "VAC" carrying condensate. Selecting
 * a sanitary-object product copies its wastewater connection geometry onto that connection, and
 * the same connection data drives the minimum nominal connection size.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.SanitärObjekte;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [ComponentKind(componentTrade.santInstallation, componentKind.Kondensatablauf)]

    [BauteilRegistration]
    [Serializable]
    public class KondensatAblauf : BauteilMitEinemAnschluss, IEntwässerungsObjekt
    {
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Kondensatablauf };

        public KondensatAblauf() : base()
        {
            Merkmale = new BauteilMerkmale();
            var anschlussVAC = new AbwasserAnschluss(Anschlusstyp.EinlaufAnschluss)
            {
                Name = "VAC",
                Medium = Medium.Kondensat
            };
            Anschlüsse = new AnschlussCollection(anschlussVAC);
            Anschlüsse.SetCanHaveAdapters(true);
        }

        /// <summary>
        /// The cast throws if the product is not an ISanitärObjekt; a null product stays null.
        /// </summary>
        public new ISanitärObjekt Produkt => (ISanitärObjekt)base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // A missing product, or a product without a wastewater connection, leaves the geometry
            // null.
            Anschluss1.GeometrieDaten = Produkt?.AbwasserAnschluss;
        }

        /// <summary>
        /// Yields 40 when there is no product, no wastewater connection or no minimum diameter;
        /// otherwise the stored diameter is converted, so 50 gives 50.
        /// </summary>
        public virtual int MindestAnschlussNennweite =>
            Produkt?.AbwasserAnschluss?.MinimalerVerbindungsdurchmesserInMillimeter == null ?
            40 : Convert.ToInt32(Produkt?.AbwasserAnschluss?.MinimalerVerbindungsdurchmesserInMillimeter);
    }
}
