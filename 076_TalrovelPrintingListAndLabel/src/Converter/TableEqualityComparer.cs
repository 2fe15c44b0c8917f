/*
 * Treats two tables as equal when they are the same reference or share a Name, hashing by Name to
 * match, so that child tables can be merged by name; two null tables count as equal.
 */
using Talrovel.Printing.Contracts.UniversalReportModel;
using System.Collections.Generic;

namespace Talrovel.Printing.ListAndLabel.Converter
{
    public class TableEqualityComparer : EqualityComparer<Table>
    {
        public override bool Equals(Table t1, Table t2)
        {
            if (t1 == t2)
            {
                return true;
            }

            if (t1 is null || t2 is null)
            {
                return false;
            }

            return t1.Name == t2.Name;
        }

        public override int GetHashCode(Table table)
        {
            return table.Name.GetHashCode();
        }
    }
}
