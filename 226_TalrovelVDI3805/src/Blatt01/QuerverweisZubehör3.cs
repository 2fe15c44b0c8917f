/*
 * Wraps record type 760.01 under parent 760 as a QuerverweisZubehör. It hides ParentRecord behind
 * a typed view that casts the base parent to Variantenart, which yields null for any other parent
 * type, and marks it as not browsable.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
   [VdiRecord(1, "760.01", "Querverweis Zubehör (760.01)", "760", false, false)]
   public class QuerverweisZubehör3 : QuerverweisZubehör
   {
      public QuerverweisZubehör3(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
         : base(vdi3805Library, originalData, recordInformation)
      { }

      [Browsable(false)]
      public new Variantenart ParentRecord => base.ParentRecord as Variantenart;
   }
}
