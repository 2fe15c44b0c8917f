/*
 * Requires each circuit of a circulation system to own at least one regulating valve that no other
 * circuit shares. It first maps each valve to the circuits that list it, keeps the valves found in
 * exactly one circuit, and reports an error for each circuit left without one.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Validation
{
   public class RegulierVentilValidierungsRegel
   {
      public void Validate(IZirkulationsAnlage zirkulationsAnlage, IMessageCollection messageCollection)
      {
         var zirkulationsKreise = zirkulationsAnlage.ZirkulationsKreise.ToArray();

         // With zero or one circuits, the check is skipped.
         if (zirkulationsKreise.Length <= 1)
            return; //Ein OMEA hat eben nur einen Zck.

         // The same valve listed twice in one circuit is counted twice, so it is treated as
         // shared.
         var regulierVentilToKreise = new Dictionary<RegulierVentil, List<IZirkulationsKreis>>();
         foreach (var zck in zirkulationsKreise)
         {
            foreach (var regulierVentil in zck.Bauteile.OfType<RegulierVentil>())
            {
               if (regulierVentilToKreise.ContainsKey(regulierVentil))
                  regulierVentilToKreise[regulierVentil].Add(zck);
               else
                  regulierVentilToKreise.Add(regulierVentil, new List<IZirkulationsKreis> { zck });
            }
         }
         // For example, with V1 in circuits A and B and V2 only in A, just V2 counts and yields A.
         var zckMitRegulierVentil = regulierVentilToKreise.Keys.Where(r => regulierVentilToKreise[r].Count == 1).Select(r => regulierVentilToKreise[r].Single());
         // Except uses default equality and drops duplicates, so B from the example above is
         // reported once.
         var zckOhneRegulierVentil = zirkulationsKreise.Except(zckMitRegulierVentil);
         foreach (var zck in zckOhneRegulierVentil)
         {
            messageCollection.Add(new InvalidZirkulationsKreisException(zck, DitaTextFactory.FehlendesRegulierventil()), MessageLevel.Error);
         }
      }
   }
}
