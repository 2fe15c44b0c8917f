/*
 * Holds one section of a hydraulic network for balancing: the network it belongs to, whether it is
 * fed through a riser control valve, the flow paths it contains, and a target and an actual
 * pressure loss.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices
{
  public class HydraulischerAbschnitt
  {
    public HydraulischerAbschnitt(IHydraulischesNetz hydraulischesNetz, bool istÜberStrangRegulierVentilVersorgt)
    {
      HydraulischesNetz = hydraulischesNetz;
      IstÜberStrangRegulierVentilVersorgt = istÜberStrangRegulierVentilVersorgt;
      // The list starts empty and is settable, so callers either add paths to it or replace it.
      AbschnittsFließwege = new List<AbschnittsFließweg>();
    }

    public IHydraulischesNetz HydraulischesNetz { get; }

    public List<AbschnittsFließweg> AbschnittsFließwege { get; set; }

    public bool IstÜberStrangRegulierVentilVersorgt { get; }

    public DruckVerlust DruckverlustSoll { get; set; }

    public DruckVerlust DruckverlustIst { get; set; }
  }
}
