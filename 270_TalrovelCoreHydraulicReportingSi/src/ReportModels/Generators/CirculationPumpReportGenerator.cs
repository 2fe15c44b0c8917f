/*
 * Builds circulation-pump report tables. Each pump becomes a record that holds its data, its
 * location, and pipe lengths and pressure losses summed over its longest flowpath. Each record
 * also nests two tables listing the installed parts and the regulating parts of that flowpath's
 * sections. GetZirkulationsPumpenTable orders the pumps and calls the record builder once per
 * pump, and the record builder calls the two static table builders. Every table also receives a
 * schema record built from null input, so each record builder must accept null. The derivat given
 * to the constructor supplies the sortiment used for the article URL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Installation;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Material.Articles;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels.Generators;

/// <summary>
/// The report generator for the Zirkulationspumpen protocol.
/// </summary>
public class CirculationPumpReportGenerator
{
    /// <summary>
    /// Only its Sortiment is read, when the QR-code URL of a pump's article is built.
    /// </summary>
    private readonly Derivat _derivat;
    /// <summary>
    /// Initializes a new instance of the <see cref="CirculationPumpReportGenerator"/> class.
    /// </summary>
    /// <param name="derivat">The installation's derivat.</param>
    public CirculationPumpReportGenerator(Derivat derivat)
    {
        _derivat = derivat;
    }

    #region Einbauteile und Regelorgane

    /// <summary>
    /// Returns an <see cref="Table"/> containing all Einbauteile (Component) within the sections of an zirkulationspumpe.
    /// </summary>
    /// <param name="flowpath">The flowpath of the pump.</param>
    /// <returns>A table.</returns>
    public static Table GetEinbauteileTable(Flowpath flowpath)
    {
        // If the flowpath or its section list is null, the table has no rows but still carries the
        // schema record from GetComponentRecord().
        var records = new List<Record>();

        if (flowpath?.Sections != null)
        {
            foreach (var sec in flowpath.Sections)
            {
                // Rows are grouped by section in flowpath order. Within a section, apparatuses
                // come first, then armatures, then forced-flow branches, each tagged with its own
                // formula symbol.
                records.AddRange(sec.Apparats.Select(s => GetComponentRecord(s, "Ap")));
                records.AddRange(sec.Armatures.Select(s => GetComponentRecord(s, "Arm")));
                records.AddRange(sec.ForceFlowBranches.Select(s => GetComponentRecord(s, "St-Te")));
            }
        }

        // nameof(Section) yields "Section", so the table is named "SectionComponents".
        return new Table(nameof(Section) + "Components", GetComponentRecord(), records);
    }

    /// <summary>
    /// Returns an <see cref="Table"/> containing all Regelorgane (Regulator) within the sections of an zirkulationspumpe.
    /// </summary>
    /// <param name="flowpath">The flowpath of the pump.</param>
    /// <returns>A table.</returns>
    public static Table GetRegelorganeTable(Flowpath flowpath)
    {
        var records = new List<Record>();

        if (flowpath?.Sections != null)
        {
            foreach (var sec in flowpath.Sections)
            {
                // Valves and thermal valves both get the symbol "ZRV", so the report does not tell
                // them apart by symbol.
                records.AddRange(sec.Valves.Select(s => GetComponentRecord(s, "ZRV")));
                records.AddRange(sec.ThermValves.Select(s => GetComponentRecord(s, "ZRV")));
            }
        }

        return new Table("RegulateComponents",
            GetComponentRecord(), records);
    }


    /// <summary>
    /// Gets a component record containing the section's id, the component's short text, the component's pressure loss and the unit.
    /// </summary>
    /// <param name="component">(Optional) The component.</param>
    /// <param name="formulaSymbol">(Optional) The formula symbol.</param>
    /// <returns>The component record.</returns>
    private static Record GetComponentRecord(Symbol component = null, string formulaSymbol = null)
    {
        // Called without arguments, this returns the schema record. Every value is then null
        // except Unit, which is always read from the global hectopascal globalizer. PressureLoss
        // is also null for a component that does not implement IDruckverlust.
        return new Record(
            new Field("SectionId", typeof(string), component?.Section.Id),
            new Field(nameof(Apparat.ShortText1), typeof(string), component?.ShortText1),
            new Field(nameof(Apparat.ShortText2), typeof(string), component?.ShortText2),
            new Field("FormulaSymbol", typeof(string), formulaSymbol),
            new Field("PressureLoss", typeof(double),
                GlobalizationHelper.GetDruckverlustInHPa((component as IDruckverlust)?.Druckverlust)),
            new Field("Unit", typeof(string),
                DruckverlustHPaGlobalizer.Global.Unit));
    }

    #endregion

    #region SimulationPump

    /// <summary>
    /// Gets the zirkulationspump tables.
    /// </summary>
    /// <param name="pumps">The pumps.</param>
    /// <param name="materialRepository">The material repository.</param>
    /// <param name="raumRepository">The room repository.</param>
    /// <param name="getPumpCharacteristicLineImage">The get pump characteristic line image.</param>
    /// <param name="getHerstellerLogo">The get hersteller logo.</param>
    /// <returns>The table.</returns>
    public Table GetZirkulationsPumpenTable(SimulationPump[] pumps, IMaterialRepository materialRepository,
        IRaumRepository raumRepository, Func<SimulationPump, Bitmap> getPumpCharacteristicLineImage, Func<string, Bitmap> getHerstellerLogo)
    {
        // A null pump array yields a table with the schema record and no rows.
        var records = new List<Record>();
        if (pumps != null)
        {
            // Pumps without an Oks are treated as having an empty string, so they sort ahead of
            // pumps that have one.
            foreach (var pumpe in pumps.OrderBy(p => p.Oks ?? string.Empty))
            {
                var entry = GetZirkulationspumpenRecord(pumpe, materialRepository, raumRepository, getPumpCharacteristicLineImage, getHerstellerLogo);
                records.Add(entry);
            }
        }

        // The schema record is built with a null pump. The two image callbacks are therefore also
        // invoked for it, with null as their argument.
        return new Table("ZirkulationspumpenTable",
            GetZirkulationspumpenRecord(null, materialRepository, raumRepository, getPumpCharacteristicLineImage, getHerstellerLogo),
            records);
    }

    /// <summary>
    /// Gets the zirkulationspumpen record.
    /// </summary>
    /// <param name="pumpe">The zirkulationspumpe.</param>
    /// <param name="materialRepository">The material repository.</param>
    /// <param name="raumRepository">The room repository.</param>
    /// <param name="getPumpCharacteristicLineImage">The get pump characteristic line image.</param>
    /// <param name="getHerstellerLogo">The get hersteller logo.</param>
    private Record GetZirkulationspumpenRecord(SimulationPump pumpe, IMaterialRepository materialRepository,
        IRaumRepository raumRepository, Func<SimulationPump, Bitmap> getPumpCharacteristicLineImage, Func<string, Bitmap> getHerstellerLogo)
    {
        // Sorting ascending by length and taking the last entry selects the longest flowpath.
        // OrderBy is stable, so among equally long flowpaths the last one in the original order
        // wins. The result is null for a null pump or an empty flowpath list.
        var flowpath = pumpe?.Flowpathes.OrderBy(f => f.Length).LastOrDefault();
        var sortiment = _derivat.Sortiment;
        // The article lookup runs only for a real pump. A null article later leaves the QR-code
        // field null.
        var article = pumpe != null ? materialRepository.TryGetArticle(pumpe.DatanormLink.ToArticleLink()) : null;

        // Sections in the Tww or Twk layer are summed as supply (Vorlauf). Sections in the Twz or
        // Twc layer are summed as return (Rücklauf). For example, return sections of 3.5 m and 6.5
        // m give a LeitungslängeRücklauf of 10 m. Sections in any other layer count only toward
        // the total Leitungslänge.
        var inflowSections = flowpath?.Sections.Where(sec => sec.Layer == SectionLayer.Tww ||
                                                             sec.Layer == SectionLayer.Twk).ToArray();
        var outflowSections = flowpath?.Sections.Where(sec => sec.Layer == SectionLayer.Twz ||
                                                              sec.Layer == SectionLayer.Twc).ToArray();

        // The room lookup uses the pump's Oks, which is null for the schema record. Each location
        // part is null-propagated. The combined fields then still contain the separator: a
        // building "B1" with no floor name gives "B1 - ".
        var raumInfo = raumRepository.TryGetRaumInfo(pumpe?.Oks);
        var gebaeudeNr = raumInfo?.Gebäude.FormattedId;
        var geschossName = raumInfo?.Geschoss.Name;
        var geschossId = raumInfo?.Geschoss.Id;
        var raumNr = raumInfo?.Raum.FormattedId;
        var raumName = raumInfo?.Raum.Name;

        // The two nested tables come from the same chosen flowpath, so their rows match the
        // sections that were summed. DeltaP is written twice, as DeltaP and as
        // DruckdifferenzDerZirkulationspumpen. Betriebsdauer is always the fixed text "24/7". The
        // manufacturer logo callback receives the pump's manufacturer id, which is null for the
        // schema record. LaufendeNummer is the id of the chosen flowpath, not of the pump.
        var record = new Record(
            new[] {GetEinbauteileTable(flowpath), GetRegelorganeTable(flowpath)},
            new Field(nameof(SimulationPump.Id), typeof(string), pumpe?.Id),
            new Field(nameof(SimulationPump.Company), typeof(string), pumpe?.Company),
            new Field(nameof(SimulationPump.DeltaP), typeof(string), GlobalizationHelper.GetDruckInHPa(pumpe?.DeltaP)),
            new Field(nameof(SimulationPump.Description), typeof(string), pumpe?.Description),
            new Field(nameof(SimulationPump.Handle), typeof(string), pumpe?.Handle),
            new Field(nameof(SimulationPump.Model), typeof(string), pumpe?.Model),
            new Field(nameof(SimulationPump.Name), typeof(string), pumpe?.Name),
            new Field(nameof(SimulationPump.P), typeof(string), GlobalizationHelper.GetDruckInHPa(pumpe?.P)),
            new Field(nameof(SimulationPump.P1), typeof(double), pumpe?.P1),
            new Field(nameof(SimulationPump.ProductName), typeof(string), pumpe?.ProductName),
            new Field(nameof(SimulationPump.PumpMode), typeof(string), pumpe?.PumpMode),
            new Field(nameof(SimulationPump.UserText), typeof(string), pumpe?.UserText),
            new Field(nameof(SimulationPump.V), typeof(string), GlobalizationHelper.GetVolumenstromInLh(pumpe?.V)),
            new Field("ProduktBild", typeof(Bitmap), pumpe?.Image),
            new Field("QRCode", typeof(string), article != null ? ArticlesExtensions.TryGetRalmeriaArticlesUrl(pumpe.DatanormLink.HerstellerId, article.ArticleLink.ArticleNumber, sortiment) : null),
            new Field("Kurztext1", typeof(string), pumpe?.ShortText1),
            new Field("Kurztext2", typeof(string), pumpe?.ShortText2),
            new Field("LevelId", typeof(string), pumpe?.Level.ID),
            new Field("Betriebsdauer", typeof(string), "24/7"),
            new Field("HerstellerLogo", typeof(Bitmap), getHerstellerLogo(pumpe?.DatanormLink.HerstellerId)),
            new Field("Kennlinie", typeof(Bitmap), getPumpCharacteristicLineImage(pumpe)),
            new Field("IsCooler", typeof(bool), pumpe?.Section.Boiler.IsCooler),
            new Field("LaufendeNummer", typeof(string), flowpath?.Id),
            new Field("LeitungslängeVorlauf", typeof(string), GlobalizationHelper.GetLängeInM(inflowSections?.Sum(s => s.Length))),
            new Field("LeitungslängeRücklauf", typeof(string), GlobalizationHelper.GetLängeInM(outflowSections?.Sum(s => s.Length))),
            new Field("Leitungslänge", typeof(string), GlobalizationHelper.GetLängeInM(flowpath?.Length)),
            new Field("LxR_Rücklauf", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(outflowSections?.Sum(s => s.RxL))),
            new Field("Z_Rücklauf", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(outflowSections?.Sum(s => s.Z))),
            new Field("LxR+Z_Rücklauf", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(outflowSections?.Sum(s => s.RxLz))),
            new Field("LxR_Vorlauf", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(inflowSections?.Sum(s => s.RxL))),
            new Field("Z_Vorlauf", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(inflowSections?.Sum(s => s.Z))),
            new Field("LxR+Z_Vorlauf", typeof(string), GlobalizationHelper.GetDruckverlustInHPa(inflowSections?.Sum(s => s.RxLz))),
            new Field("DruckdifferenzDerZirkulationspumpen", typeof(string), GlobalizationHelper.GetDruckInHPa(pumpe?.DeltaP)),
            new Field("GebäudeNummerUndGeschossName", typeof(string), $"{gebaeudeNr} - {geschossName}"),
            new Field("RaumNummerUndRaumName", typeof(string), $"{raumNr} - {raumName}"),
            new Field("GebäudeNummer", typeof(string), gebaeudeNr),
            new Field("GeschossNummer", typeof(string), geschossId),
            new Field("RaumNummer", typeof(string), raumNr)
        );
        // Field order in this record must match the schema record, because both come from this
        // same method.
        return record;
    }

    #endregion
}
