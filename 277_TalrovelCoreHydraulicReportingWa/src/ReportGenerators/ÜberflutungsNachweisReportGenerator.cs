/*
 * Builds the flooding-verification table for the report. It gathers every connection channel from
 * all sections of the waste water result. It makes one record per channel that has a flooding
 * verification result. Each record carries four sub-tables and a fixed set of scalar fields.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators;

public static class ÜberflutungsNachweisReportGenerator
{
    public static Table GetÜberflutungsTable(IAbwasserAuslegungsErgebnis abwasserErgebnis, string plzUndOrt)
    {
        var recordList = new List<Record>();

        // Built with null inputs, so it has the same sub-tables and fields as a real record but no
        // values. It is passed to the Table next to the real records.
        var emptyRecord = GenerateÜberflutungsNachweisProAnbindungskanalRecord(null, null);

        // Flattens the components of every section and keeps only connection channels. ToArray
        // takes a snapshot of that list before the loop runs.
        foreach (var anbindungsKanal in abwasserErgebnis.Teilstrecken.SelectMany(ts => ts.Bauteile).OfType<AnbindungsKanal>().ToArray())
        {
            // Channels without a result add no record. If no channel has one, the table is built
            // with an empty record list.
            if (anbindungsKanal.ÜberflutungsnachweisErgebnis != null)
            {
                var record = GenerateÜberflutungsNachweisProAnbindungskanalRecord(
                    anbindungsKanal.ÜberflutungsnachweisErgebnis,
                    plzUndOrt);

                recordList.Add(record);
            }
        }

        return new Table("Überflutungsachweis", emptyRecord, recordList);
    }

    /// <summary>
    /// Accepts null for both arguments. Every nested generator and field then gets null through the
    /// null-conditional accesses, which is how the empty record is produced.
    /// </summary>
    public static Record GenerateÜberflutungsNachweisProAnbindungskanalRecord(ÜberflutungsnachweisErgebnis? überflutungsNachweisErgebnis, string? plzUndOrt)
    {
        var tablesList = new List<Table>();
        var regenereignisTable = RegenEreignisTableGenerator.GenerateRegenEreignisTable(überflutungsNachweisErgebnis?.Regenereignisse);
        tablesList.Add(regenereignisTable);

        var schächteTable = RegenEreignisTableGenerator.GenerateSchächteTable(überflutungsNachweisErgebnis?.Schächte);
        tablesList.Add(schächteTable);

        var stauräumeTable = RegenEreignisTableGenerator.GenerateStauräumeTable(überflutungsNachweisErgebnis?.Stauräume);
        tablesList.Add(stauräumeTable);

        var einzelNachweisTable = RegenEreignisTableGenerator.GenerateEinzelNachweisSchadlosÜberflutbareFlächenTable(überflutungsNachweisErgebnis?.Einzelnachweise);
        tablesList.Add(einzelNachweisTable);

        // Most field names come from nameof on the result type. "Hü" and "Vstau" are literal names
        // instead, and "Hü" reads its value from HüEbene.
        var fields = new[]
        {
            new Field("PlzUndOrt", typeof(string), plzUndOrt),
            new Field(nameof(ÜberflutungsnachweisErgebnis.Ages), typeof(Fläche), überflutungsNachweisErgebnis?.Ages),
            new Field(nameof(ÜberflutungsnachweisErgebnis.Qvoll), typeof(Volumenstrom), überflutungsNachweisErgebnis?.Qvoll),
            new Field(nameof(ÜberflutungsnachweisErgebnis.Vrück), typeof(Volumen), überflutungsNachweisErgebnis?.Vrück),
            new Field(nameof(ÜberflutungsnachweisErgebnis.Vrrr), typeof(Volumen), überflutungsNachweisErgebnis?.Vrrr),
            new Field(nameof(ÜberflutungsnachweisErgebnis.VrückOberfläche), typeof(Volumen), überflutungsNachweisErgebnis?.VrückOberfläche),
            new Field(nameof(ÜberflutungsnachweisErgebnis.Afg), typeof(Fläche), überflutungsNachweisErgebnis?.Afg),
            new Field("Hü", typeof(Länge), überflutungsNachweisErgebnis?.HüEbene),
            new Field("Vstau", typeof(Volumen), überflutungsNachweisErgebnis?.VStau),
            new Field(nameof(ÜberflutungsnachweisErgebnis.Vschacht), typeof(Volumen), überflutungsNachweisErgebnis?.Vschacht),
        };

        return new Record(tablesList, fields);
    }
}
