/*
 * Models an air admittance valve as a ventilation start component whose single connection takes
 * its geometry from the chosen valve product. SetProdukt copies that product's connection data
 * onto the first connection and allows adapters there. The connection geometry therefore always
 * follows the product that was set last.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.SanitärObjekte;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Hydraulik, componentKind.Belüftungsventil)]
    public class BelüftungsVentil : LüftungsStartBauteil, IBauteilMitZuDimensionierendemProdukt
    {
        /// <summary>
        /// Reads the base product as a valve product; a null product stays null.
        /// </summary>
        public new IBelüftungsVentil? Produkt => (IBelüftungsVentil?)base.Produkt;
        public override string[] TypNamen => new[] { Core.Hydraulic.Abwasser.Bauteile.Properties.Resources.BauteilTyp_Belüftungsventil };

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // This runs after the base call, so Produkt already returns the new product, and its
            // Anschluss becomes the connection geometry.
            Anschluss1.GeometrieDaten = Produkt?.Anschluss;
            Anschluss1.CanHaveAdapters = true;
        }
    }
}
