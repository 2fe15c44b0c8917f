/*
 * Holds one report row as arrays of fields and sub-tables. Each constructor ends in the one taking
 * two sequences, which copies both with ToArray, so later changes to the caller's sequences do not
 * show in the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Printing.Contracts.UniversalReportModel
{
    /// <summary>
    /// Eine Zeile eines Reports: ihre Felder und die Untertabellen, die an ihr hängen.
    /// </summary>
    public class Record
    {
        public Record(params Field[] fields)
            : this(null, (IEnumerable<Field>)fields)
        {
        }

        public Record(IEnumerable<Field> fields)
            : this(null, fields)
        {
        }

        public Record(IEnumerable<Table> tables, params Field[] fields)
            : this(tables, (IEnumerable<Field>)fields)
        {
        }

        public Record(IEnumerable<Table> tables, IEnumerable<Field> fields)
        {
            // A null sequence becomes an empty array, so Tables and Fields are never null.
            Tables = tables?.ToArray() ?? Array.Empty<Table>();
            Fields = fields?.ToArray() ?? Array.Empty<Field>();
        }

        public IEnumerable<Field> Fields { get; }

        public IEnumerable<Table> Tables { get; }
    }
}
