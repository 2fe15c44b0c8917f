/*
 * Describes a pipe-network unit that groups the consumers it serves with a start component and its
 * features; each of those consumers points back to such a unit through DruckRegulierungsEinheit.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;

public interface IDruckRegulierungsEinheit : IRohrnetzBauteil
{
    IDruckRegulierungsVerbraucher[] Verbraucher { get; }

    IStartBauteil StartBauteil { get; }

    DruckRegulierungsEinheitMerkmale Merkmale { get; }

    bool DefaultWertFürNachRegelnDerDruckerhöhungErmitteln { get; }
}
