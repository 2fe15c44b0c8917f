/*
 * Recursively checks the Index values of indexed records. At each level, the direct indexed
 * children are grouped by Satzart. Within each group, in SubRecords order, a missing, repeated or
 * falling index is logged. One shared list collects the messages from every level of the
 * recursion.
 */
using Talrovel.VDI3805;
using Talrovel.VDI3805.Records;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class IndexValidator : IValidator
    {
        public string Name => "Validierung der Indizes aller Rekords";

        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            List<Vdi3805Message> log = new List<Vdi3805Message>();
            DoValidate(root, log);
            return log;
        }

        private void DoValidate(Vdi3805Record record, List<Vdi3805Message> log)
        {

            foreach (var group in record.SubRecords.OfType<Vdi3805RecordIndexed>().GroupBy(r => r.Satzart))
            {
                string satzart = group.Key;
                // Starting at -1 lets any first index of 0 or more pass both comparisons. A first
                // index of -1 would be reported as a duplicate.
                int lastIndex = -1;
                foreach (var subRecord in group)
                {
                    if (!subRecord.Index.HasValue)
                    {
                        log.Add(new Vdi3805Message("Index nicht vorhanden.", subRecord));
                    }

                    // Comparisons with a null Index are false, so a missing index gets only the
                    // first message. lastIndex keeps the earlier value, so the sequence 1, null, 1
                    // reports a duplicate at the third record.
                    if (subRecord.Index == lastIndex)
                    {
                        log.Add(new Vdi3805Message("Doppelter Index für Satzart '" + satzart + "'.", subRecord));
                    }

                    if (subRecord.Index < lastIndex)
                    {
                        log.Add(new Vdi3805Message("Index steigt nicht stätig für Satzart '" + satzart + "'.", subRecord));
                    }

                    if (subRecord.Index.HasValue)
                        lastIndex = subRecord.Index.Value;
                        
                    // Recursion follows only indexed children. Non-indexed children and everything
                    // below them are never visited.
                    DoValidate(subRecord, log);
                }
            }
        }
    }
}
