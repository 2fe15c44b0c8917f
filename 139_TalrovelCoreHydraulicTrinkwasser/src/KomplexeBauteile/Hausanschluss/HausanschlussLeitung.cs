/*
 * Connection line inside the building-connection group. Its pressure drop is not calculated from
 * flow. It returns the group's DeltaPHal setting, whatever the operating case, volume flow or
 * control difference.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss
{
  [Serializable]
  public class HausanschlussLeitung : BauteilMitZweiAnschlüssen<ApparatMerkmale>, IApparateDruckverlust
  {
    #region IApparateBauteil

    public DruckVerlust BerechneDruckverlust(BetriebsFall betriebsFall, Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
    {
      // The operating case and control difference are dropped, and the call goes to the overload
      // below.
      return BerechneDruckverlust(auslegungsVolumenstrom);
    }
    #endregion;
    #region Ueberschriebene Methoden

    /// <summary>
    /// Liefert den Druckverlust der Hausanschlussleitung aus den Merkmalen der Hausanschlussgruppe
    /// </summary>
    public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
    {
      // Throws InvalidCastException if HauptBauteil is not a HausanschlussGruppe; with the
      // defaults this returns 200 hPa for any flow.
      return ((HausanschlussGruppe)HauptBauteil).Merkmale.DeltaPHal;
    }

    #endregion

    public override string[] TypNamen => new[] { Resources.BauteilTyp_Hausanschlussleitung };
  }
}
