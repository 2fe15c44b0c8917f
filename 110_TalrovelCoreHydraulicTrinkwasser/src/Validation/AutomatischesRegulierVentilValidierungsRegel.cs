/*
 * Checks every automatic regulating valve in all circuits of a circulation system against its Kv
 * value. Which limit applies depends on the valve's symbol id. If a valve falls outside its range,
 * an error is added with a quick fix that replaces it with the other valve type.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Validation
{
   public class AutomatischesRegulierVentilValidierungsRegel
   {
      public void Validate(IZirkulationsAnlage zirkulationsAnlage, IMessageCollection messageCollection)
      {
         // A valve listed in several circuits appears here once per circuit.
         var regulierVentile = zirkulationsAnlage.ZirkulationsKreise.SelectMany(z => z.Bauteile.OfType<AutomatischesRegulierVentil>()).ToArray();
         if (!regulierVentile.Any())
            return;
         foreach (var ventil in regulierVentile)
         {
            // KvWert is nullable, so a valve without a value fails both comparisons and gets no
            // message.
            KvWert? kvWert = ventil.Merkmale.KvWert;
            // For example, a floor valve with 0.5 m³/h exceeds 0.3 and gets the automatic valve as
            // its replacement.
            if ((ventil.BauteilSymbolId == "STRANGSTOCKWERKSVENTIL" || ventil.BauteilSymbolId == "STRANGSTOCKWERKSVENTIL_ENTLEERUNG") && kvWert > KvWert.FromM3ProH(0.3))
               messageCollection.Add(new InvalidBauteilExceptionWithReplaceQuickFix("STRANGREGAUTOVENTIL", ventil, DitaTextFactory.MitMultiThermVerbesserteEinregulierungsErgebnisse()), MessageLevel.Error);
            // The two symbol sets do not overlap, so each valve gets at most one message; values
            // from 0.08 to 0.3 pass for both types.
            if ((ventil.BauteilSymbolId == "STRANGREGAUTOVENTIL"
                 || ventil.BauteilSymbolId == "STRANGREGAUTOVENTIL_PROBENAHME"
                 || ventil.BauteilSymbolId == "STRANGREGAUTOVENTIL_ENTLEERUNG"
                 || ventil.BauteilSymbolId == "STRANGREGAUTOVENTIL_ENTLEERUNG_MESSARMATUR"
                 || ventil.BauteilSymbolId == "STRANGREGAUTOVENTIL_MESSARMATUR")
                && kvWert < KvWert.FromM3ProH(0.08))
               messageCollection.Add(new InvalidBauteilExceptionWithReplaceQuickFix("STRANGSTOCKWERKSVENTIL", ventil, DitaTextFactory.MitEtaThermVerbesserteEinregulierungsErgebnisse()), MessageLevel.Error);
         }
      }
   }
}
