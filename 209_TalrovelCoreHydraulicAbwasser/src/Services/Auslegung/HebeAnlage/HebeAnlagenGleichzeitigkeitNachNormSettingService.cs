/*
 * Writes the given norm-simultaneity flag for lifting plants into the wastewater data of every
 * section, except those whose medium is air.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;

  public class HebeAnlagenGleichzeitigkeitNachNormSettingService
  {
     public void Exceute(IEnumerable<Teilstrecke> alleTeilstrecken, bool hebeAnlagenGleichzeitigkeitNachNorm)
     {
        // Air sections keep whatever flag they already had.
        foreach (var t in alleTeilstrecken.Where(ts => ts.Medium!=Medium.Luft))
        {
           var eingabeDaten=t.AuslegungsFall.GetAbwasserDaten();
           eingabeDaten.HebeAnlagenGleichzeitigkeitNachNorm = hebeAnlagenGleichzeitigkeitNachNorm;
           
        }
        
     }
  }
