/*
 * Defines the print options for the waste water report: a tree of PrintVariable entries that
 * switch report sections on or off, plus a flow path filter, a lifting station flag, the report
 * data model and a flow path limit. CreateDefault builds the standard tree and appends it after
 * the cover sheet variables of the base class. The setters of the two field-backed properties
 * raise change notifications so that bound editors refresh. FließwegFilter and ReportModel are
 * marked XmlIgnore, so XmlSerializer writes only the other settings.
 */
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.Properties;
using Talrovel.Printing.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;

public class WasteWaterReportOptions : DeckblattReportOptionen
{
    /// <summary>
    /// Backing field for IsHebeAnlage; write it only through the property so that each change
    /// raises a notification.
    /// </summary>
    private bool _isHebeAnlage;
    /// <summary>
    /// Filter text of digits, commas and hyphens, as validated by the editor view model; the editor
    /// writes an empty string to mean all flow paths.
    /// </summary>
    private string _fließwegFilter;

    public bool IsHebeAnlage
    {
        get { return _isHebeAnlage; }
        set
        {
            _isHebeAnlage = value;
            // Raised even when the value is unchanged, because no equality check comes before it.
            OnPropertyChanged(nameof(IsHebeAnlage));
        }
    }

    /// <summary>
    /// Skipped by XmlSerializer, so the filter is not written out with the other settings.
    /// </summary>
    [XmlIgnore]
    public string FließwegFilter
    {
        get { return _fließwegFilter; }
        set
        {
            _fließwegFilter = value;
            OnPropertyChanged(nameof(FließwegFilter));
        }
    }

    /// <summary>
    /// Builds a new default options object on each call; WasteWaterReportOptionsRepository is
    /// handed this method as its default options factory.
    /// </summary>
    public static WasteWaterReportOptions CreateDefault()
    {
        var printVariables = new[]
        {
            new PrintVariable
            {
                // Each entry pairs a fixed Id with a localized Name from resources, so the Id
                // stays the same whatever language the Name is shown in.
                Id = "Inhaltsverzeichnis",
                Name = Resources.WasteWaterReportOptions_Inhaltsverzeichnis,
                IsChecked = true,
                IsEnabled = true
            },

            new PrintVariable
            {
                Id   = "Berechnungsvorgaben",
                Name = Resources.WasteWaterReportOptions_Berechnungsvorgaben,

                ChildVariables =
                [
                    new PrintVariable
                    {
                        // Entries with children never set IsEnabled, and Berechnungsvorgaben
                        // leaves IsChecked at its default as well; the leaves and the childless
                        // top-level entries set both flags explicitly.
                        Id = "Normen",
                        Name = Resources.WasteWaterReportOptions_Verwendete_Normen,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "VorgabenRW",
                        Name = Resources.WasteWaterReportOptions_Berechnungsvorgaben_Regenwasser,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "Berechnungsoptionen",
                        Name = Resources.WasteWaterReportOptions_Berechnungsoptionen,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "RohreDämmung",
                        Name = Resources.WasteWaterReportOptions_Voreinstellungen_Rohre_Dämmung,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "Rohrreihen",
                        Name = Resources.WasteWaterReportOptions_Verwendete_Rohrreihen,
                        IsChecked = true,
                        IsEnabled = true
                    }
                ]
            },
            new PrintVariable
            {
                Id = "Meldungsliste",
                Name = Resources.WasteWaterReportOptions_Meldungsliste,
                IsEnabled = true,
                IsChecked = true
            },
            new PrintVariable
            {
                Id = "Gesamtschmutzwasserabfluss",
                Name = Resources.WasteWaterReportOptions_Gesamtschmutzwasserabfluss,
                IsEnabled = true,
                IsChecked = true
            },
            new PrintVariable
            {
                Id = "Entwässerungsflächen",
                Name = Resources.WasteWaterReportOptions_Entwässerungsflächen,
                IsChecked = true,
                ChildVariables =
                [
                    new PrintVariable
                    {
                        Id = "ÜbersichtEntwässerungsflächen",
                        Name = Resources.WasteWaterReportOptions_Übersicht_Entwässerungsflächen,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "Freiflächen",
                        Name = Resources.WasteWaterReportOptions_Freiflächen,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "Dachflächen",
                        Name = Resources.WasteWaterReportOptions_Dachflächen,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "Regenrückhalteräume",
                        Name = Resources.WasteWaterReportOptions_Regenrückhalteräume,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "Überflutungsnachweis",
                        Name = Resources.WasteWaterReportOptions_Überflutungsnachweis,
                        IsChecked = true,
                        IsEnabled = true
                    }
                ]
            },
            new PrintVariable
            {
                Id            = "Fließwege",
                Name          = Resources.WasteWaterReportOptions_Fließwege,
                IsChecked     = true,
                ChildVariables =
                [
                    new PrintVariable
                    {
                        // Schemaübersicht and Teilstreckentabelle appear again under
                        // Fließwegedruckentwässerung with the same Ids, so an Id alone does not
                        // identify one entry and a lookup has to go through its parent.
                        Id = "Schemaübersicht",
                        Name = Resources.WasteWaterReportOptions_Schemaübersicht,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "Teilstreckentabelle",
                        Name = Resources.WasteWaterReportOptions_Teilstreckentabelle,
                        IsChecked = true,
                        IsEnabled = true
                    },
                ]
            },
            new PrintVariable
            {
                Id            = "Fließwegedruckentwässerung",
                Name          = Resources.WasteWaterReportOptions_Fließwege_Druckentwässerung,
                IsChecked     = true,
                ChildVariables =
                [
                    new PrintVariable
                    {
                        // Same Ids as under Fließwege; only the parent entry tells the two apart.
                        Id = "Schemaübersicht",
                        Name = Resources.WasteWaterReportOptions_Schemaübersicht,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "Teilstreckentabelle",
                        Name = Resources.WasteWaterReportOptions_Teilstreckentabelle,
                        IsChecked = true,
                        IsEnabled = true
                    },
                ]
            },
            new PrintVariable
            {
                Id = "Hebeanlagen",
                Name = Resources.WasteWaterReportOptions_Hebeanlagen,
                IsEnabled = true,
                IsChecked = true
            },
            new PrintVariable
            {
                Id = "AuslegungFettabscheider",
                Name = Resources.WasteWaterReportOptions_Auslegung_Fettabscheider,
                IsEnabled = true,
                IsChecked = true
            },
            new PrintVariable
            {
                Id            = "Vakuumentwässerung",
                Name          = Resources.WasteWaterReportOptions_Vakuumentwässerung,
                IsChecked     = true,
                ChildVariables =
                [
                    new PrintVariable
                    {
                        Id = "Vakuumpumpe",
                        Name = Resources.WasteWaterReportOptions_Vakuumpumpe,
                        IsChecked = true,
                        IsEnabled = true
                    },
                    new PrintVariable
                    {
                        Id = "Sammeltanks",
                        Name = Resources.WasteWaterReportOptions_Sammeltanks,
                        IsChecked = true,
                        IsEnabled = true
                    },
                ]
            }
        };

        var abwasserReportOptionsVariables = printVariables.ToList();
        // Order matters: the cover sheet entries from DeckblattReportOptionen.CreateDefault come
        // first and the waste water entries are appended after them, giving the cover sheet items,
        // then Inhaltsverzeichnis, Berechnungsvorgaben and so on.
        var deckblattVariables = DeckblattReportOptionen.CreateDefault().Variables;
        deckblattVariables.AddRange(abwasserReportOptionsVariables);

        // Only Variables is set, so IsHebeAnlage starts false, FließwegFilter and ReportModel
        // start null and MaximaleFließwegAnzahl starts at 10000.
        return new WasteWaterReportOptions
        {
            Variables = deckblattVariables
        };
    }

    /// <summary>
    /// Holds the report data at run time; it is skipped by XmlSerializer like the filter.
    /// </summary>
    [XmlIgnore]
    public WasteWaterReportDataModel ReportModel { get; set; }

    /// <summary>
    /// Flow path count limit, defaulting to 10000; unlike the filter it is not excluded from XML
    /// serialization.
    /// </summary>
    public int MaximaleFließwegAnzahl { get; set; } = 10000;
}
