/*
 * Wraps record type 740 under parent 700, which holds approval and standards text fields plus one
 * link to a record of type 960. The link object is built in InitializeProperties before the base
 * initialization runs. This way it already exists whenever the base step touches the record's
 * properties.
 */
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01
{
   [VdiRecord(1, "740", "Normen, Regeln, Richtlinien, Zulassungen (740)", "700", true, false)]
   public class Normen : Vdi3805RecordIndexed
   {
      public Normen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
         : base(vdi3805Library, originalData, recordInformation)
      { }

      protected override void InitializeProperties()
      {
         // Links to type 960 and passes "010" as the extra argument. Because Mediendaten has a
         // private setter, this override is the only assignment of it in this class.
         Mediendaten = new RecordLink("960", this, "010");
         base.InitializeProperties();
      }

      [Category("Satzdaten")]
      [VdiDisplayName(3, "Bezeichnung der Zulassung")]
      [Description("z.B. DIN-Reg.-Nr.; Beim ErP-Label soll die Bezeichnung 'ErP' verwendet werden")]
      public string BezeichnungDerZulassung { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(4, "Zulassungskennzeichnung")]
      [Description("Beispiele: Baumusterprüfungsbescheinigung, Explosionsschutz- Zertifizierung, CE-Konformität, ROHS, Störfestigkeit (Immunität, Schiffszulassung, Brandschutz EN 1366, Spülkästen EN 14055, Schalschutz")]
      public string Zulassungskennzeichnung { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(5, "Mediendaten")]
      [Description("Index auf Satzart 960")]
      public RecordLink Mediendaten { get; private set; }

      [Category("Satzdaten")]
      [VdiDisplayName(6, "Zulassungsstelle")]
      public string Zulassungsstelle { get; set; }
   }
}
