#region Using directives

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;

#endregion

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung
{
  public interface IVerbraucherVolumenstromErmittlungsRegel
  {
    /// <summary>
    /// Wenn für den Verbraucher der Volumenstrom ermittelt werden kann dann wird dieser zurückgegeben.
    /// Ansonsten muss einen Volumenstrom der größten 
    /// Armatur (max. Q) an einem Versorgungsanschluss herangezogen werden.
    /// </summary>
    /// <returns>null wenn keine Bedarf für den Verbraucher vorhanden ist</returns>
    Volumenstrom BerechneVolumenstrom(IEinzelVerbraucher einzelVerbraucher);
  }
}
