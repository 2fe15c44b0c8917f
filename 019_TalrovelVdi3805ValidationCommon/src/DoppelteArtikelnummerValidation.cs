/*
 * Reports Datanorm numbers that occur on more than one article-number record, giving one message
 * per repeated number, attached to the first record of its group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class DoppelteArtikelnummerValidation : IValidator
    {
        public string Name => "Doppelte Artikelnummern";
        public bool Active => false;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            // Example: three records with the same number form one group of count 3 and give a
            // single message; records with null numbers are grouped together too.
            return root.GetFlattenSubRecords().OfType<Artikelnummern>()
                .GroupBy(a => a.DatanormNummer)
                .Where(g => g.Count() > 1)
                .Select(r =>
                    new Vdi3805Message(String.Format("Doppelte Artikelnummer gefunden: " + r.Key),
                        r.First()));
        }
    }
}
