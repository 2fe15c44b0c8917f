/*
 * Extends the safety separation station with characteristics, product, start component and an
 * outlet pressure range. It also gives a product sequence looked up through a supplied provider.
 * FörderDruckNachDea and AnlagenDruckBerechnet are writable, so results can be stored on the
 * component.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Produktfolgen.Contracts;

using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5
{
    public interface IFK5Bauteil : ISicherheitsTrennstationBauteil
    {
        Produktfolge TryGetProduktfolge(IProduktfolgeProvider produktfolgeProvider);

        FK5Merkmale Merkmale { get; }
        ISicherheitsTrennstation Produkt { get; }
        IStartBauteil StartBauteil { get; }

        Druck GetMinAusgangsDruck();

        Druck GetMaxAusgangsDruck();


        Druck? FörderDruckNachDea { get; set; }

        string AnlagenDruckBerechnet { get; set; }
    }
}
