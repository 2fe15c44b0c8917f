/*
 * Holds one indexed cross-reference record under a VentilGrunddaten parent, with a count and index
 * pointers into other record types named by their record numbers. Every field is a nullable int,
 * so an empty field is null rather than zero. The Description texts give allowed ranges, mostly 1
 * to 999, but the setters store any int without checking it. The VdiRecord attribute here takes
 * four arguments, where the other records of this sheet also pass false.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Utils;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Talrovel.VDI3805.Blatt17.Records
{
    [VdiRecord(17, "710.13", "Querverweis Komponenten (710.13)", "700")]
    public class QuerverweisKomponenten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Has no setter, and Browsable(false) keeps it out of property grids, so only the
        /// Satzdaten fields appear there.
        /// </summary>
        [Browsable(false)]
        public VentilGrunddaten ParentRecord { get; }

        /// <summary>
        /// The Description gives no range for Anzahl; null means the count is unset, while 0 is a
        /// stored value.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Anzahl")]
        public int? Anzahl { get; set; }

        /// <summary>
        /// The upper bound 2147483647 equals int.MaxValue, so the whole documented range fits in
        /// int? without overflow; 0 and negative values fall outside that range but are still
        /// stored.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(4, "Index der Satzart 940")]
        [Description("1 bis 2147483647")]
        public int? IndexDerSatzart940 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(5, "Index Satzart 100")]
        public int? IndexSatzart100 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(6, "Index Satzart 110")]
        public int? IndexSatzart110 { get; set; }

        /// <summary>
        /// From here on, each pointer's Description reads leer or 1 to 999: leer maps to null, and
        /// a value such as 1000 would still be accepted by the setter.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Indexzeiger auf Satzart 160 Zubehör")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart160Zubehör { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(8, "Indexzeiger auf Satzart 200 Produktvariante A")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart200ProduktvarianteA { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(9, "Indexzeiger auf Satzart 250 Variantenart A 1")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart250VariantenartA1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(10, "Indexzeiger auf Satzart 260 Variantenart A 2")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart260VariantenartA2 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(11, "Indexzeiger auf Satzart 300 Produktvariante B")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart300ProduktvarianteB { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(12, "Indexzeiger auf Satzart 350 Variantenart B 1")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart350VariantenartB1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(13, "Indexzeiger auf Satzart 360 Variantenart B 2")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart360VariantenartB2 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(14, "Indexzeiger auf Satzart 400 Produktvariante C")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart400ProduktvarianteC { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(15, "Indexzeiger auf Satzart 450 Variantenart C 1")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart450VariantenartC1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(16, "Indexzeiger auf Satzart 460 Variantenart C 2")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart460VariantenartC2 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(17, "Indexzeiger auf Satzart 500 Produktvariante D")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart500ProduktvarianteD { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(18, "Indexzeiger auf Satzart 550 Variantenart D 1")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart550VariantenartD1 { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(19, "Indexzeiger auf Satzart 560 Variantenart D 2")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart560VariantenartD2 { get; set; }

        /// <summary>
        /// The Description allows up to 99999, five digits, unlike the three-digit pointers around
        /// it; int holds this easily.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(20, "Indexzeiger auf Satzart 700 Produktelementdaten")]
        [Description("leer oder 1 bis 99999")]
        public int? IndexzeigerAufSatzart700Produktelementdaten { get; set; }

        [Category("Satzdaten")]
        [VdiDisplayName(21, "Indexzeiger auf Satzart 760 größenabhängiges Zubehör")]
        [Description("leer oder 1 bis 999")]
        public int? IndexzeigerAufSatzart760GrößenabhängigesZubehör { get; set; }

        /// <summary>
        /// The upper bound depends on the sheet, 999 or 99999 per the Description, so no single
        /// range check fits every sheet; int? covers both.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(22, "Indexzeiger in der Reihenfolge wie für die Erweiterung der Satzart 800 im jeweiligen Blatt beschrieben")]
        [Description("leer oder 1 bis 999 oder 99999 je nach Blatt")]
        public int? IndexzeigerInDerReihenfolgeWieFürDieErweiterungDerSatzart800ImJeweiligenBlattBeschrieben { get; set; }
    }
}
