/*
 * Holds the balancing results, grouped by hydraulic network. Each network maps to the list of
 * section results added for it. Each section result bundles a fixed array of pipe segments with a
 * pressure loss and a handover-circuit flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.Ergebnis
{
  [Serializable]
  public class HydraulischeAbschnittsErgebnisse
  {
    public HydraulischeAbschnittsErgebnisse()
    {
      HydraulischeAbschnitteDict = new Dictionary<IHydraulischesNetz, List<HydraulischesAbschnittsErgebnis>>();
    }

    public Dictionary<IHydraulischesNetz, List<HydraulischesAbschnittsErgebnis>> HydraulischeAbschnitteDict { get; set; }

    public virtual void AddAbgeglichenerHydraulischeAbschnitte(IHydraulischesNetz hydraulischesNetz, IEnumerable<HydraulischesAbschnittsErgebnis> abgeglicheneHydraulischeAbschnitte)
    {
      // A network may be added only once. A second call with the same key throws before anything
      // is stored, so results already stored are never overwritten.
      if (HydraulischeAbschnitteDict.ContainsKey(hydraulischesNetz))
      {
        throw new Exception(string.Format("HydraulischeAbschnittsErgebnisse enthält bereits: {0}", hydraulischesNetz));
      }
      HydraulischeAbschnitteDict.Add(hydraulischesNetz, abgeglicheneHydraulischeAbschnitte.ToList());
    }
  }

  [Serializable]
  public class HydraulischesAbschnittsErgebnis
  {
    public HydraulischesAbschnittsErgebnis(IEnumerable<Teilstrecke> teilstrecken, DruckVerlust druckVerlust, bool istÜbergabeKreis)
    {
      // ToArray fixes the segments at construction, so later changes to the passed sequence do not
      // alter this result.
      Teilstrecken = teilstrecken.ToArray();
      DruckVerlust = druckVerlust;
      IstÜbergabeKreis = istÜbergabeKreis;
    }

    public Teilstrecke[] Teilstrecken { get; set; }

    public DruckVerlust DruckVerlust { get; set; }

    public bool IstÜbergabeKreis { get; set; }
  }
}
