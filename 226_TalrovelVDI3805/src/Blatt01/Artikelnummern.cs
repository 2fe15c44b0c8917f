/*
 * Holds one record of type "810" as typed properties, each tagged with a category and a numbered
 * display position. The record attribute names "800" as the parent type, and ParentRecord narrows
 * the base parent to TgaNummer. Field 13 is a RecordLink to type "960", which InitializeProperties
 * creates before the base initialization runs. All other fields are plain strings or nullable
 * numbers.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System;
using System.ComponentModel;

namespace Talrovel.VDI3805.Blatt01
{
    [VdiRecord(1, "810", "Artikelnummern (810)", "800", false, false)]
    public class Artikelnummern : Vdi3805RecordIndexed
    {
        public Artikelnummern(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation)
            : base(vdi3805Library, originalData, recordInformation)
        {
        }

        /// <summary>
        /// Creates the link object first, so it already exists when the base InitializeProperties
        /// runs; the link gets the target type "960" and this record as its second argument.
        /// </summary>
        protected override void InitializeProperties()
        {
            this.IndexDesStartdatensatzes960MedienangabenLabelingGrafik = new RecordLink("960", this);
            base.InitializeProperties();
        }

        [Browsable(false)]
        public new TgaNummer ParentRecord
        {
            // The "as" cast yields null when the base parent is missing or is not a TgaNummer,
            // instead of throwing.
            get { return base.ParentRecord as TgaNummer; }
        }

        [Category("Satzdaten")]
        [VdiDisplayName(3, "Hersteller-Bestellnummer")]
        public string HerstellerBestellnummer { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(4, "DATANORM-Nummer")]
        public string DatanormNummer { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(5, "StLB-Nummer")]
        [Description("dynamische Länge")]
        public string StlbNummer { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(6, "GTIN-Nummer")]
        [Description("Die GTIN-13 entspricht der früheren EAN-Nummer.")]
        public string GtinNummer { get; set; }
        /// <summary>
        /// Kept as a plain string, unlike field 13, which also points at type 960 but is held as a
        /// RecordLink.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Medien-Anbindenummer")]
        [Description("Verweis auf Satzart 960")]
        public string MedienAnbindenummer { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(8, "Kommentarfeld")]
        public string Kommentarfeld { get; set; }
        /// <summary>
        /// Null stands for an empty field. The quantity of 1 named in the description is not
        /// applied here, so a reader of this property has to fall back to 1 itself.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(9, "Bestellmenge (Multiplikator)")]
        [Description("Die Menge ist 1, falls dieses Feld hier nicht ausgefüllt ist.")]
        public double? Bestellmenge { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(10, "Beschreibungs-/Ergänzungstext zur Bestellnummer")]
        [Description("z. B. Sonderfarbe XYZ; leer, falls kein Ergänzungstext erforderlich")]
        public string BeschreibungsErgänzungstextZurBestellnummer { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(11, "Kennung des Labelings")]
        [Description("z. B. A+++; leer, falls kein Labeling")]
        public string KennungDesLabelings { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(12, "Grundlage (Richtlinie, Vorschrift) für das Label")]
        [Description("z. B. ErP_Richtlinie; leer, falls keine Richtlinie")]
        public string GrundlageFürDasLabel { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(13, "Labeling-Grafik")]
        [Description("Index des Startdatensatzes 960 Medienangaben; leer, falls kein Labeling oder keine Grafik")]
        public RecordLink IndexDesStartdatensatzes960MedienangabenLabelingGrafik { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(14, "Mengeneinheiten")]
        [Description("siehe Tabelle 4 in Ab-schnitt 5.2.2.12")]
        public string Mengeneinheiten { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(15, "Menge pro Verpackungseinheit")]
        public double? MengeProVerpackungseinheit { get; set; }
        [Category("Satzdaten")]
        [VdiDisplayName(16, "Name der Verpackungseinheit")]
        [Description("siehe Tabelle 4 in Abschnitt 5.2.2.12")]
        public string NameDerVerpackungseinheit { get; set; }
        /// <summary>
        /// Nullable, so an empty field stays distinguishable from an explicit 0, although the
        /// description gives both the same meaning.
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(17, "Produkt ist nicht einzeln bestellbar")]
        [Description("1 – Produkt ist nicht einzeln bestellbar, leer oder 0 – Produkt ist einzeln bestellbar")]
        public int? ProduktIstNichtEinzelnBestellbar { get; set; }
    }
}
