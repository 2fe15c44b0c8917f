/*
 * Describes the potable-water report options as a tree of PrintVariable entries added to those
 * inherited from DeckblattReportOptionen. CreateDefault builds that tree and is the factory the
 * options repository receives, so it defines what a fresh preset contains. The computed Print
 * properties ask IsVariableChecked about a single Id. The XmlIgnore properties hold filters,
 * print-all flags and the report model, which exist only while the program runs and are not
 * written when options are serialized with XmlSerializer.
 */
namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels;

using System.Xml.Serialization;
using Common.Printing.Contracts;
using System.Collections.Generic;

public class TrinkwasserReportOptionen: DeckblattReportOptionen
{ 
    /// <summary>
    /// These constants are the Ids of PrintVariable entries; child Ids such as SchemaübersichtId
    /// and DruckverlaufId recur under several parents, so they name a section only together with
    /// their parent.
    /// </summary>
    public const string FließwegeId = "Fließwege";
    public const string ZirkulationId = "Zirkulation";
    public const string SpülFließwegeId = "SpülFließwege";
    public const string DruckstufenId = "Druckstufen";
    public const string SchemaübersichtId = "Schemaübersicht";
    public const string DruckverlaufId = "Druckverlauf";
    public const string ZapfprofilId = "Zapfprofil";
    public const string TemperaturverlaufId = "Temperaturverlauf";
    public const string TeilstreckenId = "Teilstrecken";
    public const string ApparateKennlinienId = "ApparateKennlinien";
    public const string MitNutzungsartGrafikId = "Grafik";
    
    
    /// <summary>
    /// Get-only, so XmlSerializer skips it; the answer always comes from the Variables tree.
    /// </summary>
    public bool PrintArmaturenApparateFormUndVerbindungsstücke => IsVariableChecked("ArmaturenApparateFormUndVerbindungsstücke");
    
    public bool PrintTeilstrecken => IsVariableChecked(TeilstreckenId);
    
    /// <summary>
    /// Set at run time and not serialized, so a reloaded preset does not restore it.
    /// </summary>
    [XmlIgnore]
    public bool AlleFließwegeDrucken { get; set; }
    
    [XmlIgnore]
    public bool AlleDruckstufenDrucken { get; set; }

    [XmlIgnore]
    public string? DruckstufenFilter { get; set; }
    
    [XmlIgnore]
    public string? FließwegFilter { get; set; }
    
    /// <summary>
    /// Builds new PrintVariable objects on every call, so changing the result leaves later defaults
    /// unaffected.
    /// </summary>
    public static TrinkwasserReportOptionen CreateDefault()
    {
        // Entries that leave IsEnabled or IsChecked unset keep the PrintVariable defaults;
        // Infolasche and the Grafik child are set off explicitly.
        var genericVariables = new[]
        {
            new PrintVariable { Id = "Inhaltsverzeichnis", Name = "Inhaltsverzeichnis" },
            new PrintVariable { Id = "Berechnungsvorgaben", Name = "Berechnungsvorgaben", IsEnabled = true, IsChecked = true },
            new PrintVariable { Id = "Meldungsliste", Name = "Meldungsliste", IsEnabled = true, IsChecked = true },
            new PrintVariable
            {
                Id = DruckstufenId, Name = DruckstufenId, IsChecked = true, ChildVariables = new[]
                {
                    new PrintVariable { Id = "Übersicht", Name = "Übersicht" },
                    new PrintVariable { Id = "Statistik", Name = "Statistik" },
                    new PrintVariable { Id = "Entnahmearmaturen", Name="Spitzenvolumenstromberechnung der Entnahmearmaturen", IsChecked = true },
                    new PrintVariable { Id = MitNutzungsartGrafikId, Name="Spitzenvolumenstromberechnung mit Grafik", IsChecked = false }                        
                }
            },
            new PrintVariable { Id = "Fließwegübersicht", Name = "Fließwegübersicht" },
            new PrintVariable
            {
                Id = FließwegeId, Name = "Fließwege PWC/PWH", IsChecked = true, ChildVariables = new[]
                {
                    new PrintVariable { Id = SchemaübersichtId, Name = SchemaübersichtId },
                    new PrintVariable { Id = DruckverlaufId, Name = DruckverlaufId },
                    new PrintVariable { Id = ZapfprofilId, Name = ZapfprofilId },
                    new PrintVariable { Id = "Teilstreckenliste", Name = "Teilstreckenliste" },
                    new PrintVariable { Id = "Infolasche", Name = "Infolasche", IsEnabled = false, IsChecked = false }
                }
            },
            new PrintVariable
            {
                Id = ZirkulationId, Name = "Zirkulationkreise", IsEnabled = true, IsChecked = true, ChildVariables = new[]
                {
                    new PrintVariable { Id = SchemaübersichtId, Name = SchemaübersichtId, IsEnabled = true, IsChecked = true },
                    new PrintVariable { Id = DruckverlaufId, Name = DruckverlaufId, IsEnabled = true, IsChecked = false },
                    new PrintVariable { Id = TemperaturverlaufId, Name = TemperaturverlaufId, IsEnabled = true, IsChecked = false },
                    new PrintVariable { Id = "Teilstreckenliste", Name = "Teilstreckenliste", IsEnabled = true, IsChecked = false }
                }
            },
            new PrintVariable
            {
                Id = SpülFließwegeId, Name = "Spülfließwege", IsEnabled = true, IsChecked = true, ChildVariables = new[]
                {
                    new PrintVariable { Id = SchemaübersichtId, Name = SchemaübersichtId, IsEnabled = true, IsChecked = true },
                    new PrintVariable { Id = DruckverlaufId, Name = DruckverlaufId, IsEnabled = true, IsChecked = false },
                    new PrintVariable { Id = "Teilstreckenliste", Name = "Teilstreckenliste", IsEnabled = true, IsChecked = false }
                }
            },
            new PrintVariable
            {
                Id = TeilstreckenId, Name = "Teilstrecke PWC/PWH/PWC-C/PWH-C", IsChecked = true, ChildVariables = new[]
                {
                    new PrintVariable { Id = "Einzelwiderstände", Name = "Auflistung der Einzelwiderstände"},
                    new PrintVariable { Id = ApparateKennlinienId, Name = "Kennlinien der Apparate in den Teilstrecken", IsEnabled = true, IsChecked = false }
                }
            },
            
        };
        // AddRange needs a collection, so the array is copied into a list.
        var variables = new List<PrintVariable>(genericVariables);
        var singleVariables = DeckblattReportOptionen.CreateDefault().Variables;
        // The DeckblattReportOptionen variables come first and the entries above follow, which
        // sets their order in the resulting list.
        singleVariables.AddRange(variables);

        // Only the Variables list is taken over from DeckblattReportOptionen.CreateDefault; the
        // other members of the new object keep their initial values.
        return new TrinkwasserReportOptionen
        {
            Variables = singleVariables
        };
    }
    
    /// <summary>
    /// Not set by CreateDefault and not serialized; whoever prepares the report must assign it.
    /// </summary>
    [XmlIgnore]
    public TrinkwasserReportModel ReportModel { get; set; }
    
}
