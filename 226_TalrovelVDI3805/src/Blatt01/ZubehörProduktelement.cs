/*
 * Declares record type 760 under parent 700 as a Produktvariante subclass that adds no members, so
 * all its fields and behaviour come from Produktvariante.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
   [VdiRecord(1, "760", "Zubehör Produktelement (760)", "700", false, false)]
   public class ZubehörProduktelement : Produktvariante
   {
      public ZubehörProduktelement(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
         : base(vdi3805Library, originalData, recordInformation)
      { }
   }
}
