using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;

public interface IDruckRegulierungsVerbraucher : IRohrnetzBauteil
{
    EinzelVerbraucherMerkmale Merkmale { get; }
    
    /// <summary>
    /// bestimmt den minimal zulässigen Druck am Verbraucher für den Volumenstrom am Verbraucher
    /// </summary>
    Druck? BerechneterEingangsdruck { get; set; }
    
    /// <summary>
    /// das jeweils zugeordnete DRE (Eine Druckregerung kann zu 0 oder 1 DRE_Einheiten zugeordnet sein).
    /// Ein DRE muss zu einer Druckregerungseinrichtung zugeordnet sein.
    /// </summary>
    IDruckRegulierungsEinheit DruckRegulierungsEinheit { get; }
}
