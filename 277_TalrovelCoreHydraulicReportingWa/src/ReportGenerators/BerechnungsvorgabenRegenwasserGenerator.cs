/*
 * Turns the rainwater options into a one-row report table. It covers the three drainage cases
 * (roof, emergency drainage, open ground): for each it gives the return period, the rain event
 * label and a formatted rain intensity, alongside the location and switch settings.
 */
namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators;

using System.Collections.Generic;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;

internal static class BerechnungsvorgabenRegenwasserGenerator
{
    /// <summary>
    /// Holds no state and reads only regenwasserOptions; each call builds a new Table with exactly
    /// one Record.
    /// </summary>
    internal static Table GetBerechnungsvorgabenRegenwasserTabelle(
        RegenwasserOptionen regenwasserOptions,
        RegenspendenPositionsInfo regenspendenPositionsInfo)
    {
        var recordList = new List<Record>();
        // Each rain event label is "R duration,period", so a 5-minute duration with a 2-year
        // period gives "R 5,2". When TryGetRegenspende returns null for a case, Regenspende.Zero
        // is formatted instead, so the field is never empty. A null coordinate string shows as
        // "?". NachKostraDwd is the negation of IstFestgelegteRegenspende, so it is true only when
        // the intensity is not a fixed value. MaximaleStauhöhe is the only field passed as a typed
        // Länge rather than text or bool.
        recordList.Add(new Record(
            new Field("RegenhäufigkeitDachflächeInJahren", typeof(string), regenwasserOptions.Dachfläche.WiederkehrZeitInJahren.ToString()),
            new Field("RegenhäufigkeitNotentwässerungInJahren", typeof(string), regenwasserOptions.Notentwässerung.WiederkehrZeitInJahren.ToString()),
            new Field("RegenhäufigkeitFreiflächeInJahren", typeof(string), regenwasserOptions.Freifläche.WiederkehrZeitInJahren.ToString()),
            new Field("RegenereignisGrundstücksEntwässerung", typeof(string), $"R {regenwasserOptions.Freifläche.RegendauerInMinuten},{regenwasserOptions.Freifläche.WiederkehrZeitInJahren}"),
            new Field("RegenereignisDachEntwässerung", typeof(string), $"R {regenwasserOptions.Dachfläche.RegendauerInMinuten},{regenwasserOptions.Dachfläche.WiederkehrZeitInJahren}"),
            new Field("RegenereignisNotEntwässerung", typeof(string), $"R {regenwasserOptions.Notentwässerung.RegendauerInMinuten},{regenwasserOptions.Notentwässerung.WiederkehrZeitInJahren}"),

            new Field("RegenspendeDachEntwässerung", typeof(string), RegenspendenLtrProSekHaGlobalizer.Global.GetDisplayString(regenwasserOptions.TryGetRegenspende(regenwasserOptions.Dachfläche) ?? Regenspende.Zero)),
            new Field("RegenspendeGrundstücksEntwässerung", typeof(string), RegenspendenLtrProSekHaGlobalizer.Global.GetDisplayString(regenwasserOptions.TryGetRegenspende(regenwasserOptions.Freifläche) ?? Regenspende.Zero)),
            new Field("RegenspendeNotentwässerung", typeof(string), RegenspendenLtrProSekHaGlobalizer.Global.GetDisplayString(regenwasserOptions.TryGetRegenspende(regenwasserOptions.Notentwässerung) ?? Regenspende.Zero)),

            new Field("Postleitzahl", typeof(string), regenwasserOptions.RegenSpendePlz),
            new Field("Ort", typeof(string), regenwasserOptions.RegenspendeOrt),
            new Field("GeoKoordinate", typeof(string), regenwasserOptions.GeoCoordinateString ?? "?"),
            new Field("NachKostraDwd", typeof(bool), !regenwasserOptions.IstFestgelegteRegenspende),
            new Field("MitNotentwässerungsSchutz", typeof(bool), regenwasserOptions.IstNotentwässerungsSchutz),
            new Field("MaximaleStauhöhe", typeof(Länge), regenwasserOptions.MaximalZulässigeStauhöhe),
            new Field("MitSicherheitszuschlag", typeof(bool), regenwasserOptions.IstSicherheitsZuschlag)));
        // The table name and field names are the keys under which these values appear, so renaming
        // one changes what a reader of the Table must look up.
        return new Table("BerechnungsvorgabenRegenwasser", recordList);
    }
}
