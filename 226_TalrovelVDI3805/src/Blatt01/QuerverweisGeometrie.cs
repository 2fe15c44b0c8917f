/*
 * Wraps record type 720 under parent 700 as a set of fifteen link properties at field positions 3
 * to 17. These point to records of types 970, 160, 200 to 560 and 760. InitializeProperties
 * creates every link before calling the base initialization. Each variant-kind link (250/260,
 * 350/360, 450/460, 550/560) is a SubRecordLink tied to its product-variant link (200, 300, 400,
 * 500) through a delegate. That delegate reads the product-variant property each time it is
 * invoked.
 */
using System;
using System.ComponentModel;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;

namespace Talrovel.VDI3805.Blatt01
{
   [VdiRecord(1, "720", "Querverweis Geometrie (720)", "700", true, false)]
   public class QuerverweisGeometrie : Vdi3805RecordIndexed
   {
      public QuerverweisGeometrie(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
         : base(vdi3805Library, originalData, recordInformation)
      { }

      /// <summary>
      /// Builds all link objects first and calls the base last, so none of the properties is null
      /// when base.InitializeProperties runs.
      /// </summary>
      protected override void InitializeProperties()
      {
         // This is the only link created without a third argument. The 160 and product-variant
         // links pass "110", and the 760 link passes "700".
         IndexzeigerAufSatzart970 = new RecordLink("970", this);
         IndexzeigerAufSatzart160Zubehör = new RecordLink("160", this, "110");
         IndexzeigerAufSatzart200ProduktVarianteA = new RecordLink("200", this, "110");
         // The lambda captures this, not the current value, so it returns whatever
         // IndexzeigerAufSatzart200ProduktVarianteA holds at call time. That means a later
         // assignment through the public setter is seen by this sub-link. It also means the
         // sub-link does not depend on being created after the 200 link.
         IndexzeigerAufSatzart250VariantenartA1 = new SubRecordLink("250", this, () => IndexzeigerAufSatzart200ProduktVarianteA);
         IndexzeigerAufSatzart260VariantenartA2 = new SubRecordLink("260", this, () => IndexzeigerAufSatzart200ProduktVarianteA);
         IndexzeigerAufSatzart300ProduktvarianteB = new RecordLink("300", this, "110");
         // Follows the same pattern as the A pair, with both B sub-links bound to the Satzart 300
         // link.
         IndexzeigerAufSatzart350VariantenartB1 = new SubRecordLink("350", this, () => IndexzeigerAufSatzart300ProduktvarianteB);
         IndexzeigerAufSatzart360VariantenartB2 = new SubRecordLink("360", this, () => IndexzeigerAufSatzart300ProduktvarianteB);
         IndexzeigerAufSatzart400ProduktvarianteC = new RecordLink("400", this, "110");
         // Both C sub-links read IndexzeigerAufSatzart400ProduktvarianteC through the delegate, so
         // replacing that property also changes their parent.
         IndexzeigerAufSatzart450VariantenartC1 = new SubRecordLink("450", this, () => IndexzeigerAufSatzart400ProduktvarianteC);
         IndexzeigerAufSatzart460VariantenartC2 = new SubRecordLink("460", this, () => IndexzeigerAufSatzart400ProduktvarianteC);
         IndexzeigerAufSatzart500ProduktvarianteD = new RecordLink("500", this, "110");
         // Both D sub-links read IndexzeigerAufSatzart500ProduktvarianteD when invoked.
         IndexzeigerAufSatzart550VariantenartD1 = new SubRecordLink("550", this, () => IndexzeigerAufSatzart500ProduktvarianteD);
         IndexzeigerAufSatzart560VariantenartD2 = new SubRecordLink("560", this, () => IndexzeigerAufSatzart500ProduktvarianteD);
         // Passes "700", the same parent type that ZubehörProduktelement declares for record type
         // 760.
         IndexzeigerAufSatzart760GrößenabhängigesZubehör = new RecordLink("760", this, "700");
         base.InitializeProperties();
      }

      [Category("Satzdaten")]
      [VdiDisplayName(3, "Indexzeiger auf Satzart 970")]
      [Description("z. B. 5432 für Datensatz mit Index 5432")]
      public RecordLink IndexzeigerAufSatzart970 { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(4, "Indexzeiger auf Satzart 160 Zubehör")]
      [Description("z. B. 6 für Zubehördatensatz mit Index 6")]
      public RecordLink IndexzeigerAufSatzart160Zubehör { get; set; }

      /// <summary>
      /// Two sub-links (250 and 260) depend on this property through their delegates, so assigning
      /// a new object here also moves their parent.
      /// </summary>
      [Category("Satzdaten")]
      [VdiDisplayName(5, "Indexzeiger auf Satzart 200 Produktvariante A")]
      [Description("z. B. 28 für Produktvariante A mit In-dex 28")]
      public RecordLink IndexzeigerAufSatzart200ProduktVarianteA { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(6, "Indexzeiger auf Satzart 250 Variantenart A1")]
      [Description("z. B. unbesetzt (;;), wenn nicht benötigt")]
      public SubRecordLink IndexzeigerAufSatzart250VariantenartA1 { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(7, "Indexzeiger auf Satzart 260 Variantenart A2")]
      [Description("z. B. 46 für Variantenart A2 mit Index 46")]
      public SubRecordLink IndexzeigerAufSatzart260VariantenartA2 { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(8, "Indexzeiger auf Satzart 300 Produktvariante B")]
      [Description("z. B. unbesetzt, wenn ohne Einfluss auf Geometrie")]
      public RecordLink IndexzeigerAufSatzart300ProduktvarianteB { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(9, "Indexzeiger auf Satzart 350 Variantenart B1")]
      [Description("z. B. unbesetzt, wenn ohne Einfluss auf Geometrie")]
      public SubRecordLink IndexzeigerAufSatzart350VariantenartB1 { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(10, "Indexzeiger auf Satzart 360 Variantenart B2")]
      [Description("z. B. unbesetzt, wenn ohne Einfluss auf Geometrie")]
      public SubRecordLink IndexzeigerAufSatzart360VariantenartB2 { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(11, "Indexzeiger auf Satzart 400 Produktvariante C")]
      [Description("z. B. unbesetzt, wenn ohne Einfluss auf Geometrie")]
      public RecordLink IndexzeigerAufSatzart400ProduktvarianteC { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(12, "Indexzeiger auf Satzart 450 Variantenart C1")]
      [Description("z. B. unbesetzt, wenn ohne Einfluss auf Geometrie")]
      public SubRecordLink IndexzeigerAufSatzart450VariantenartC1 { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(13, "Indexzeiger auf Satzart 460 Variantenart C2")]
      [Description("z. B. unbesetzt, wenn ohne Einfluss auf Geometrie")]
      public SubRecordLink IndexzeigerAufSatzart460VariantenartC2 { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(14, "Indexzeiger auf Satzart 500 Produktvariante D")]
      [Description("z. B. 13 für Produktvariante D mit In-dex 13")]
      public RecordLink IndexzeigerAufSatzart500ProduktvarianteD { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(15, "Indexzeiger auf Satzart 550 Variantenart D1")]
      [Description("z. B. unbesetzt, wenn ohne Einfluss auf Geometrie")]
      public SubRecordLink IndexzeigerAufSatzart550VariantenartD1 { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(16, "Indexzeiger auf Satzart 560 Variantenart D2")]
      [Description("z. B. 5 für Variantenart D2 mit Index 5")]
      public SubRecordLink IndexzeigerAufSatzart560VariantenartD2 { get; set; }

      [Category("Satzdaten")]
      [VdiDisplayName(17, "Indexzeiger auf Satzart 760 größenabhängiges Zubehör")]
      [Description("z. B. unbesetzt, wenn ohne Einfluss auf Geometrie")]
      public RecordLink IndexzeigerAufSatzart760GrößenabhängigesZubehör { get; set; }
   }
}
