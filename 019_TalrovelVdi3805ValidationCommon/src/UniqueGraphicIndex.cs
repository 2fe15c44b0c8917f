/*
 * Reports AllgemeineGeometriedaten records that reuse an Index already seen. The first record with
 * each index is kept in a dictionary, and every later record with that index gets a message, so
 * the indices 3, 5, 3, 3 give two messages, both for index 3.
 */
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class UniqueGraphicIndex : IValidator
    {
        public string Name => "Eindeutige Graphic Indizes";

        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            var ret = new List<Vdi3805Message>();
            // Only the direct children of root are checked, not the flattened tree.
            var graphics = root.SubRecords.OfType<AllgemeineGeometriedaten>();
            var indexDictionary = new Dictionary<int, AllgemeineGeometriedaten>();
            foreach (var graphic in graphics)
            {
                // Index.Value throws if a record has no index.
                if (!indexDictionary.ContainsKey(graphic.Index.Value))
                {
                    indexDictionary.Add(graphic.Index.Value, graphic);
                }
                else
                {
                    ret.Add(new Vdi3805Message($"Doppelter Index '{graphic.Index.Value}'.", graphic));
                }
            }
            return ret;
        }
    }
}
