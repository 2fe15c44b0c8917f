/*
 * Flags connection records whose connection type is "2999" but whose form code is neither "MUFF"
 * nor "NIPP", giving one message per such record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class AnschlussDatenValidator : IValidator
    {
        public string Name => "Geometrische Anschlüsse";
        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            // The query is deferred, so nothing is scanned until the caller enumerates it; a null
            // form code also counts as a mismatch.
            return root.GetFlattenSubRecords().OfType<Anschlussdaten>()
                .Where(a => a.Verbindungsart == "2999" && a.Anschlussformkennung != "MUFF" &&
                            a.Anschlussformkennung != "NIPP")
                .Select(r =>
                    new Vdi3805Message(String.Format(
                        "Anschlussformkennung '" + r.Anschlussformkennung + "' passt nicht zur Verbindungsart: '" +
                        r.Verbindungsart + "'"), r));
        }
    }
}
