/*
 * Describes a separation station component whose product and pump product are set together in one
 * call. It reports whether it has two inlets, its optional outlet pressure and its pump.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5
{
    public interface ISicherheitsTrennstationBauteil : ITrennstationBauteil
    {
        void SetProduktInklusivePumpe(ISicherheitsTrennstation produkt, IPhysicalPump pumpenProdukt);

        bool Hat2Zuläufe { get; }

        Druck? AusgangsDruck { get; }

        Pumpe Pumpe { get; }
    }
}
