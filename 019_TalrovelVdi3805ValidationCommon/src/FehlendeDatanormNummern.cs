/*
 * Reports article-number records whose Datanorm number is null or empty, one message per record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class FehlendeDatanormNummern : IValidator
    {
        public string Name => "Fehlende Datanorm Nummern";
        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            // The missing value cannot identify the article, so the message names the parent
            // record's Nummer instead.
            return root.GetFlattenSubRecords().OfType<Artikelnummern>()
                .Where(a => String.IsNullOrEmpty(a.DatanormNummer))
                .Select(r =>
                    new Vdi3805Message(String.Format("Fehlende Artikelnummer gefunden: " + r.ParentRecord.Nummer), r));
        }
    }
}
