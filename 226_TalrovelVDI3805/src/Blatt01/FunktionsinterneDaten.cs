/*
 * Wraps record type 730 under parent 700. Its one computed property turns the raw
 * semicolon-separated record text into a slice of fields, sized by the parsed count field.
 */
using System.ComponentModel;
using System.Linq;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt01
{
   [VdiRecord(1, "730", "Funktionsinterne Daten (730)", "700", false, false)]
   public class FunktionsinterneDaten : Vdi3805RecordIndexed
   {
      public FunktionsinterneDaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
         : base(vdi3805Library, originalData, recordInformation)
      { }

      [Category("Satzdaten")]
      [VdiDisplayName(3, "Zahl der belegten Felder (n-3)")]
      public int? ZahlDerBelegtenFelder { get; set; }

      [Category("Satzdaten")]
      [DisplayName("04 - Felddefinition je nach Bedarf")]
      public string[] FelddefitionA =>OriginalData.Split(';').Skip(3).Take(ZahlDerBelegtenFelder ?? 0).ToArray();
   }
}
