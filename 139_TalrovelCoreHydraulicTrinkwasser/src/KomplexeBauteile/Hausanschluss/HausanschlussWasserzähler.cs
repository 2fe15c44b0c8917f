/*
 * Water meter of the building-connection group that ignores flow. Its pressure drop is the group's
 * DeltaPWz setting, 650 hPa by default.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss
{
  [Serializable]
  public class HausanschlussWasserzähler : Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate.Wasserzähler
  {
    #region Ueberschriebene Methoden

    /// <summary>
    /// Liefert den Druckverlust des Wasserzählers aus den Merkmalen der Hausanschlussgruppe
    /// </summary>
    public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
    {
      // Throws InvalidCastException if HauptBauteil is not a HausanschlussGruppe.
      return ((HausanschlussGruppe)HauptBauteil).Merkmale.DeltaPWz;
    }

    public override string[] TypNamen => new[] { Resources.BauteilTyp_Hausanschlusswasserzähler };

    #endregion
  }
}
