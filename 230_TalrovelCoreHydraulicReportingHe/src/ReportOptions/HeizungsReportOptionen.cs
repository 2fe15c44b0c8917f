/*
 * Defines the print options of a heating report and its default section tree. The filter flags,
 * filter strings and report model are marked XmlIgnore, so XML serialization leaves them out of
 * saved presets. CreateDefault builds the tickable sections, each with a fixed Id and a localized
 * name, and appends them after the cover-page defaults.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels;
using Talrovel.Printing.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportOptions;

public class HeizungsReportOptionen : DeckblattReportOptionen
{
    /// <summary>
    /// Runtime-only choice; it is set for each print run and is not stored with a preset.
    /// </summary>
    [XmlIgnore]
    public bool AlleFließwegeDrucken { get; set; }

    [XmlIgnore]
    public bool AlleRvFließwegeDrucken { get; set; }

    /// <summary>
    /// May be null; like the other filters it is ignored by XML serialization.
    /// </summary>
    [XmlIgnore]
    public string? FließwegFilter { get; set; }

    [XmlIgnore]
    public string? RvFließwegFilter { get; set; }

    /// <summary>
    /// The new modifier hides the base class's static CreateDefault. Code that calls it through
    /// DeckblattReportOptionen gets the cover-page defaults only.
    /// </summary>
    new public static HeizungsReportOptionen CreateDefault()
    {
        // The heating sections in print order, some with child sections.
        var variable = new List<PrintVariable>
        {
            new PrintVariable
            {
                // Id is the fixed key; Name comes from resources and changes with the UI language.
                // Entries that set neither IsChecked nor IsEnabled keep PrintVariable's defaults.
                Id = "Inhaltsverzeichnis",
                Name = Properties.Resources.HeizungsReportOptionen_Inhaltsverzeichnis
            },
            new PrintVariable
            {
                Id = "Berechnungsvorgaben",
                Name = Properties.Resources.HeizungsReportOptionen_Berechnungsvorgaben,
                ChildVariables =
                [
                    new PrintVariable
                    {
                        Id = "Normen",
                        Name = Properties.Resources.HeizungsReportOptionen_Verwendete_Normen
                    },
                    new PrintVariable
                    {
                        Id = "Fließgeschwindigkeit",
                        Name = Properties.Resources.HeizungsReportOptionen_Maximale_Fließgeschwindigkeiten
                    },
                    new PrintVariable
                    {
                        Id = "Ventilautorität",
                        Name = Properties.Resources.HeizungsReportOptionen_Ventilautoritäten
                    },
                    new PrintVariable
                    {
                        Id = "Fluidoptionen",
                        Name = Properties.Resources.HeizungsReportOptionen_Fluidoptionen
                    },
                    new PrintVariable
                    {
                        Id = "RohreDämmung",
                        Name = Properties.Resources.HeizungsReportOptionen_Voreinstellungen_Rohre_Dämmung,
                    },
                    new PrintVariable
                    {
                        Id = "Rohrreihen",
                        Name = Properties.Resources.HeizungsReportOptionen_Verwendete_Rohrreihen
                    }
                ]
            },
            new PrintVariable
            {
                Id = "Meldungsliste",
                Name = Properties.Resources.HeizungsReportOptionen_Meldungsliste,
                IsEnabled = true,
                IsChecked = true
            },
            new PrintVariable
            {
                Id = "RvDaten",
                Name = Properties.Resources.HeizungsReportOptionen_RV_Daten,
                IsChecked = true,
                IsEnabled = true
            },
            new PrintVariable
            {
                Id = "Fließwege",
                Name = Properties.Resources.HeizungsReportOptionen_Fließwege,
                IsChecked = true,
                ChildVariables =
                [
                    new PrintVariable
                    {
                        Id = "Schemaübersicht",
                        Name = Properties.Resources.HeizungsReportOptionen_Schemaübersicht
                    },
                    new PrintVariable
                    {
                        Id = "Teilstreckentabelle",
                        Name = Properties.Resources.HeizungsReportOptionen_Teilstreckentabelle
                    }
                ]
            },
            new PrintVariable
            {
                Id = "Teilstrecken",
                Name = Properties.Resources.HeizungsReportOptionen_Teilstreckenliste,
                IsChecked = true,
                IsEnabled = true
            },
            new PrintVariable
            {
                Id = "Einstellliste",
                Name = Properties.Resources.HeizungsReportOptionen_Einstellliste,
                IsChecked = true,
                IsEnabled = true
            },
            new PrintVariable
            {
                Id = "MagAuslegung",
                Name = Properties.Resources.HeizungsReportOptionen_MAG_Auslegung,
                IsChecked = true,
                IsEnabled = true
            },
            new PrintVariable
            {
                Id = "Umwälzpumpen",
                Name = Properties.Resources.HeizungsReportOptionen_Umwälzpumpen,
                IsChecked = true,
                IsEnabled = true
            },
            new PrintVariable
            {
                Id = "Fußbodenheizungsverteiler",
                Name = Properties.Resources.HeizungsReportOptionen_Fußbodenheizungsverteiler,
                IsChecked = true,
                IsEnabled = true,
                IsVisible=true
            }
        };
        // A fresh cover-page default list is fetched and extended in place, so the cover-page
        // variables come before the heating sections.
        var seitenVariablen = DeckblattReportOptionen.CreateDefault().Variables;
        seitenVariablen.AddRange(variable);
        var options = new HeizungsReportOptionen
        {
            Variables = seitenVariablen
        };
        return options;
    }

    /// <summary>
    /// Runtime data for the print run; it is kept out of saved presets.
    /// </summary>
    [XmlIgnore]
    public HeizungsReportModel ReportModel { get; set; }
}
