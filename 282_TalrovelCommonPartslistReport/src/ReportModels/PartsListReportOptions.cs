/*
 * Options for the Materialauszug: a PrintVariable tree of report sections plus flags that hold
 * state at run time. CreateDefault takes the DeckblattReportOptionen defaults and appends the
 * parts-list sections after them. PartsListReportModel reads the Stückliste variable's
 * NachRabattgruppenGruppiert child to pick its grouping provider and writes the result back into
 * IsDiscountGrouping.
 */
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Report.Contracts;
using Talrovel.Common.Partslist.Services.Gruppierung;
using Talrovel.Printing.Contracts;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talrovel.Common.Partslist.Report.ReportModels
{
    public class PartsListReportOptions : DeckblattReportOptionen
    {
        /// <summary>
        /// These defaults also matter after loading: XmlSerializer runs this parameterless
        /// constructor and skips the XmlIgnore properties, so a deserialized instance has
        /// MitOptionalemZubehör and MitOptimierung true and the other flags at their type defaults.
        /// </summary>
        public PartsListReportOptions() : base()
        {
            MitOptionalemZubehör = true;
            MitOptimierung = true;
        }

        /// <summary>
        /// Hides the base CreateDefault; a call made through DeckblattReportOptionen returns the
        /// base options without these sections.
        /// </summary>
        public static new PartsListReportOptions CreateDefault()
        {
            // Stückliste must stay unique among top-level Ids and NachRabattgruppenGruppiert among
            // its siblings, because the report model looks both up with SingleOrDefault; Kosten
            // appearing under two different parents is fine.
            var partsListReportOptions = new List<PrintVariable>()
            {
                new PrintVariable()
                {
                    Id = "Inhaltsverzeichnis", Name = "Inhaltsverzeichnis"
                },
                new PrintVariable
                {
                    Id = "BasisDerMassen", Name = "Basis der Massen", IsChecked = false
                },
                new PrintVariable
                {
                    Id = "StücklisteUebersicht",
                    Name = "Stückliste (Übersicht)",
                    IsEnabled = true,
                    IsChecked = true
                },
                new PrintVariable
                {
                    Id = "Stückliste",
                    Name = "Stückliste (nach Hersteller)",
                    IsChecked = true,
                    ChildVariables = new PrintVariable[]
                    {
                        new PrintVariable
                        {
                            // Unchecked by default, so a fresh report model groups with the
                            // HerstellerGruppierungsProvider.
                            Id = "NachRabattgruppenGruppiert",
                            Name = "Nach Rabattgruppen gruppiert",
                            Description = "Anstatt nach Warengruppen nach Rabattgruppen gruppieren.",
                            IsChecked = false
                        },
                        new PrintVariable { Id = "Langtext", Name = "Langtext" },
                        new PrintVariable { Id = "Dimensionstexte", Name = "Dimensionstexte" },
                        new PrintVariable { Id = "Produktbild", Name = "Produktbild" },
                        new PrintVariable { Id = "Artikelnummer", Name = "Artikelnummer" },
                        new PrintVariable { Id = "Kosten", Name = "Kosten" },
                        new PrintVariable { Id = "Zwischensummen", Name = "Zwischensummen" }
                    }
                },
                new PrintVariable
                {
                    Id = "StücklisteTeilstrecken",
                    Name = "Stückliste (nach Teilstrecken)",
                    IsChecked = false,
                    IsEnabled = true
                },
                new PrintVariable
                {
                    Id = "LeistungsverzeichnisUebersicht",
                    Name = "Leistungsverzeichnis (Übersicht)",
                    IsEnabled = true,
                    IsChecked = true
                },
                new PrintVariable
                {
                    Id = "LeistungsverzeichnisDetail",
                    Name = "Leistungsverzeichnis (Detail)",
                    IsEnabled = true,
                    IsChecked = false,
                    ChildVariables = new PrintVariable[]
                    {
                        new PrintVariable { Id = "Kosten", Name = "Kosten", IsEnabled = true, IsChecked = true },
                        new PrintVariable { Id = "Zwischensumme", Name = "Zwischensumme", IsEnabled = true, IsChecked = true }
                    }
                }
            };

            // The base variables stay ahead of these sections, since the new ones are appended to
            // the base list.
            var variables = DeckblattReportOptionen.CreateDefault().Variables;
            variables.AddRange(partsListReportOptions);
            return new PartsListReportOptions { Variables = variables };
        }

        /// <summary>
        /// XmlSerializer neither writes nor reads the XmlIgnore properties below, so they never
        /// survive a save and load.
        /// </summary>
        [XmlIgnore]
        public bool MitOptimierung { get; set; }

        [XmlIgnore]
        public bool BerücksichtigeMedium { get; set; }

        /// <summary>
        /// Written by PartsListReportModel.InitializeGruppierungsProvider to mirror the provider it
        /// selected.
        /// </summary>
        [XmlIgnore]
        public bool IsDiscountGrouping { get; set; }

        [XmlIgnore]
        public bool MitOptionalemZubehör { get; set; }

        [XmlIgnore]
        public PartsListReportModel ReportModel { get; set; }

        [XmlIgnore]
        public IPartslistFilter PartslistFilter { get; set; }
    }
}
