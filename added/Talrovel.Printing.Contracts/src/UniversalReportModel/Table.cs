using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Printing.Contracts.UniversalReportModel
{
    /// <summary>
    /// Eine benannte Tabelle eines Reports. Der Schema-Datensatz beschreibt ihre Spalten auch ohne
    /// Zeilen. Ein gesetzter <see cref="RecordFilter"/> wird bei jedem Lesen von
    /// <see cref="Records"/> angewandt, so wirken spätere Änderungen der Filter-Optionen.
    /// </summary>
    public class Table
    {
        private readonly IEnumerable<Record> _records;

        public Table(string name, IEnumerable<Record> records)
            : this(name, null, records)
        {
        }

        public Table(string name, Record schemaRecord, IEnumerable<Record> records = null)
        {
            Name = name;
            SchemaRecord = schemaRecord;
            _records = records?.ToArray();
        }

        public string Name { get; }

        public Record SchemaRecord { get; }

        public Func<Record, bool> RecordFilter { get; set; }

        public IEnumerable<Record> Records => RecordFilter is null || _records is null ? _records : _records.Where(RecordFilter);
    }
}
