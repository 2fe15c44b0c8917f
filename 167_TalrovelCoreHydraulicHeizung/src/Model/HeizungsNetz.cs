/*
 * Heating network that adds a settable root hydraulic section to the base network built from a
 * number, a pump and circulation circuits.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.HydraulischerAbschnitt;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
  [Serializable] 

  public class HeizungsNetz : HydraulischesNetz
  {


    /// <summary>
    /// Not set by the constructor, so it stays null until assigned.
    /// </summary>
    public HydraulischerAbschnitt HydraulischerRootAbschnitt { get; set; }


    public HeizungsNetz(int laufendeNummer, Pumpe pumpe, IEnumerable<IZirkulationsKreis> zirkulationsKreise)
      : base(laufendeNummer, pumpe, zirkulationsKreise)
    {
    }
  }
}
