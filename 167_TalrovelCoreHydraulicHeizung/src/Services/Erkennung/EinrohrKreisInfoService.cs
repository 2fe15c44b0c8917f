/*
 * Builds one-pipe circuit records from supply flow paths and flattens them back into the pipe
 * sections they cover. ErzeugeEinrohrKreisInfos keys each new record by the first one-pipe section
 * of a supply path. The GetAlleTeilstrecken overloads then gather, for each consumer, its one-pipe
 * supply and return sections plus its consumer and valve sections. GetAlleBypassTeilstrecken
 * returns only the valve sections.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Extensions;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung
{
   public class EinrohrKreisInfoService
   {
      /// <summary>
      /// Keys each circuit by the first one-pipe section of a supply flow path; paths without one
      /// are skipped.
      /// </summary>
      public static IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> ErzeugeEinrohrKreisInfos(IEnumerable<IFließweg> fließwege)
      {
         var retVal = new Dictionary<Teilstrecke, EinrohrKreisInfo>();

         foreach (IFließweg lauf in fließwege.Where(fl => fl.Medium.IstVorlaufMedium()))
         {
            Teilstrecke startTeilstrecke = lauf.Teilstrecken.FirstOrDefault(ts => ts.Medium == Medium.EinrohrLeitung);

            // The ContainsKey check makes paths that share a starting one-pipe section yield a
            // single record, the one from the first such path, since Add would throw on a
            // duplicate key.
            if (startTeilstrecke != null && !retVal.ContainsKey(startTeilstrecke))
            {
               retVal.Add(startTeilstrecke, new EinrohrKreisInfo(startTeilstrecke));
            }
         }

         return retVal;
      }

      public static IEnumerable<Teilstrecke> GetAlleTeilstrecken(IReadOnlyDictionary<Teilstrecke, EinrohrKreisInfo> einrohrKreisInfos)
      {
         return einrohrKreisInfos.SelectMany(kri => GetAlleTeilstrecken(kri.Value)).Distinct();
      }

      public static IEnumerable<Teilstrecke> GetAlleTeilstrecken(EinrohrKreisInfo einrohrKreisInfo)
      {
         return einrohrKreisInfo.VerbraucherInfos.SelectMany(vi => vi.EinrohrVorlaufTeilstrecken.Concat(vi.EinrohrRücklaufTeilstrecken).Concat(new[] { vi.VerbraucherVorlaufTeilstrecke, vi.VerbraucherRücklaufTeilstrecke, vi.VentilTeilstrecke })).Distinct();
      }

      public static IEnumerable<Teilstrecke> GetAlleBypassTeilstrecken(EinrohrKreisInfo einrohrKreisInfo)
      {
         // Unlike the other two methods there is no Distinct here, so this yields one valve
         // section per consumer info, in order.
         return einrohrKreisInfo.VerbraucherInfos.Select(vi => vi.VentilTeilstrecke);
      }
   }
}
