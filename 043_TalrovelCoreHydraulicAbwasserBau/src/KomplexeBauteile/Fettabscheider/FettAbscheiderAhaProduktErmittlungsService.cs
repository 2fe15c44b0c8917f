/*
 * Assigns catalogue data from a Datanorm link to a grease separator with a lifting station. It
 * looks up both the separator product and the lifting-station product for the same link and passes
 * each to the component's SetProdukt. That method stores an IFettAbscheider in Produkt and passes
 * anything else to the lifting-station base.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Abscheideranlagen;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.Repositories;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider
{
    /// <summary>
    /// Service, Produktdaten aus Datanorm-Vorinformation an <see cref="FettAbscheiderAha"/> zuzuweisen
    /// </summary>
    public class FettAbscheiderAhaProduktErmittlungsService : IProduktErmittlungsService
    {
        /// <inheritdoc />
        public void SetProdukt(
            ITechnischeDatenRepository technischeDatenRepository,
            IBauteilMitDatanormLink bauteil,
            DatanormLink datanormLink)
        {
            // Only FettAbscheiderAha is accepted. Any other component, and null, fails the type
            // test and throws ArgumentException.
            if (!(bauteil is FettAbscheiderAha fettAbscheiderBauteil))
            {
                throw new ArgumentException(
                    $"Service '{nameof(FettAbscheiderAhaProduktErmittlungsService)}' darf " +
                    $"nur für Bauteile vom Typ '{nameof(FettAbscheiderAha)}' aufgerufen werden.");
            }

            if (datanormLink != null)
            {
                var produkt = fettAbscheiderBauteil.GetProdukt<IFettAbscheider>(technischeDatenRepository, datanormLink);
                fettAbscheiderBauteil.SetProdukt(produkt);

                var hebeAnlage = fettAbscheiderBauteil.GetProdukt<ILiftingStation>(technischeDatenRepository, datanormLink);
                fettAbscheiderBauteil.SetProdukt(hebeAnlage);
            }
            else
            {
                // Without a link, both products are cleared: Produkt directly, and the base
                // product through SetProdukt(null), because null does not match IFettAbscheider.
                fettAbscheiderBauteil.Produkt = null;
                fettAbscheiderBauteil.SetProdukt(null);
            }
        }
    }
}
