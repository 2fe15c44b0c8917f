/*
 * Checks every ZubehörAlsF record found anywhere under the root and reports one message for each
 * missing pipe field: material identifier, outer diameter or wall thickness.
 */
using System.Collections.Generic;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Records;
using System.Linq;
using Talrovel.VDI3805.Blatt02.Records;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt02;

namespace Talrovel.Vdi3805.Validation.Blatt02
{
    [Blattnummer(2)]
    public class ZubehörAlsFunktionValidator : IValidator
    {
        public string Name => "Zubehör als Funktion von Rohr";

        public bool Active => true;

        public IEnumerable<Talrovel.VDI3805.Vdi3805Message> Validate(Vdi3805Record root)
        {
            var result = new List<Vdi3805Message>();
            // Materialized once because the records are scanned three times, once per check.
            var zubehörAlsFRecords = root.GetFlattenSubRecords().OfType<ZubehörAlsF>().ToArray();
            // Messages come grouped by check, not by record, so a record lacking all three fields
            // yields three separate messages, each naming its grandparent and parent records.
            result.AddRange(zubehörAlsFRecords.Where(z => string.IsNullOrEmpty(z.KennungRohrmaterial))
                .Select(r => new Vdi3805Message($"Kennung für Rohrmaterial fehlt: {((Bauteildaten)r.ParentRecord).ParentRecord} ({r.ParentRecord})", r)));
            result.AddRange(zubehörAlsFRecords.Where(z => !z.AußendruchmesserRohr.HasValue)
                .Select(r => new Vdi3805Message($"Außendruchmesser für Rohr fehlt: {((Bauteildaten)r.ParentRecord).ParentRecord} ({r.ParentRecord})", r)));
            result.AddRange(zubehörAlsFRecords.Where(z => !z.Rohrwanddicke.HasValue)
                .Select(r => new Vdi3805Message($"Rohrwanddicke für Rohr fehlt: {((Bauteildaten)r.ParentRecord).ParentRecord} ({r.ParentRecord})", r)));
            return result;
        }
    }
}
