/*
 * Groups every Artikelnummern record that has a non-empty DatanormNummer by that number, keeping
 * the record's parent TgaNummer. It then reports numbers shared by several TgaNummer entries whose
 * technical data differ. Within a group the first entry is the reference, and every other entry is
 * compared with it. The comparison checks the count of technical data records first, then the
 * records at the same index. A type mismatch gives one message for that pair; otherwise each
 * property marked VdiRequiredValue is compared. Messages go to both records, but the reference is
 * named only in its first comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Validation.Blatt29
{
    [Blattnummer(29)]
    public class MehrfacheArtikelNummernValidator : IValidator
    {
        public string Name => "Überprüfung auf mehrfach vergebene Artikelnummern";
        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            // Each array grows by copying with Concat, so entries keep the order in which
            // GetFlattenSubRecords yields them and element 0 is the first occurrence.
            var tgaNummernByDatanormNummer = new Dictionary<string, TgaNummer[]>();

            foreach (var node in root.GetFlattenSubRecords().OfType<Artikelnummern>().Where(r => !string.IsNullOrEmpty(r.DatanormNummer))
                                     .Select(r => new RecordMitDatanormNummer(r.DatanormNummer, r.ParentRecord)))
            {
                if (!tgaNummernByDatanormNummer.ContainsKey(node.DatanormNummer))
                    tgaNummernByDatanormNummer.Add(node.DatanormNummer, new[] {node.TgaNummer});
                else
                    tgaNummernByDatanormNummer[node.DatanormNummer] = tgaNummernByDatanormNummer[node.DatanormNummer].Concat(new[] {node.TgaNummer}).ToArray();
            }

            var messages = new List<Vdi3805Message>();
            // Groups with a single entry are skipped, so a number used only once never produces a
            // message.
            foreach (var kvp in tgaNummernByDatanormNummer.Where(a => a.Value.Length > 1))
            {
                var first = kvp.Value.First();
                var addFirstMessage = true;
                // Except drops every entry equal to the reference and yields the others once each,
                // so repeated references to one TgaNummer are not compared with themselves or
                // twice.
                foreach (var other in kvp.Value.Except(new[] {first}).ToArray())
                {
                    ValidateTechnicalDatas(kvp.Key, first, other, addFirstMessage, messages);
                    // After the first comparison the reference is passed as not reportable, so its
                    // messages are not repeated for each further entry in the group.
                    addFirstMessage = false;
                }
            }

            return messages;
        }

        /// <summary>
        /// A null record is skipped, which is how callers leave the reference out of the results.
        /// </summary>
        private void AddMessage(List<Vdi3805Message> results, string artikelNummer, string difference, Vdi3805Record record1, Vdi3805Record record2)
        {
            string message = $"Die Artikelnummer '{artikelNummer}' ist mehrfach vergeben. {difference}";

            if (record1 != null)
                results.Add(new Vdi3805Message(message, record1));

            if (record2 != null)
                results.Add(new Vdi3805Message(message, record2));
        }

        private void ValidateTechnicalDatas(string artikelNummer, TgaNummer firstTgaNummer, TgaNummer otherTgaNummer, bool addFirstMessage, List<Vdi3805Message> results)
        {
            var firstTechnicalDataRecords = firstTgaNummer.GetTechnicalDataRecords().ToList();
            var otherTechnicalDataRecords = otherTgaNummer.GetTechnicalDataRecords().ToList();

            // Example: 3 and 2 technical records give one message naming 3 and 2, attached to the
            // Produktelementdaten, and then only indices 0 and 1 are compared.
            if (firstTechnicalDataRecords.Count != otherTechnicalDataRecords.Count)
                AddMessage(results, artikelNummer, $"Die Anzahl der technischen Datensätze unterscheidet sich {firstTechnicalDataRecords.Count} und {otherTechnicalDataRecords.Count}", addFirstMessage ? firstTgaNummer.Produktelementdaten : null, otherTgaNummer.Produktelementdaten);

            for (var i = 0; i < Math.Min(firstTechnicalDataRecords.Count, otherTechnicalDataRecords.Count); i++)
                ValidateTechnicalDatas(artikelNummer, addFirstMessage, results, firstTechnicalDataRecords[i], otherTechnicalDataRecords[i]);
        }

        private void ValidateTechnicalDatas(string artikelNummer, bool addFirstMessage, List<Vdi3805Message> results, Vdi3805Record firstRecord, Vdi3805Record otherRecord)
        {
            if (firstRecord.GetType() != otherRecord.GetType())
            {
                AddMessage(results, artikelNummer, $"Datensatztypen unterscheiden sich. ('{firstRecord.GetType()}' und '{otherRecord.GetType()}').",
                    addFirstMessage ? firstRecord : null, otherRecord);
                return;
            }


            // The property list comes from the first record's type, which here equals the other's,
            // so GetValue can read the same property from both.
            foreach (var firstProperty in firstRecord.GetType().GetProperties())
            {
                if (firstProperty.GetCustomAttributes(typeof(VdiRequiredValueAttribute), true).SingleOrDefault() == null)
                    continue;

                var first = firstProperty.GetValue(firstRecord);
                var other = firstProperty.GetValue(otherRecord);

                // Static Equals treats two nulls as equal and otherwise uses the value's own
                // Equals.
                if (!Equals(first, other))
                    AddMessage(results, artikelNummer, $"Die Werte der Eigenschaft '{firstProperty.Name}' sind unterschiedlich", addFirstMessage ? firstRecord : null, otherRecord);
            }
        }

        /// <summary>
        /// Pairs a DatanormNummer with the parent of its Artikelnummern record, which the
        /// constructor takes as a TgaNummer.
        /// </summary>
        private class RecordMitDatanormNummer
        {
            internal RecordMitDatanormNummer(string datanormNummer, TgaNummer tgaNummer)
            {
                DatanormNummer = datanormNummer;
                TgaNummer = tgaNummer;
            }

            internal string DatanormNummer { get; }
            internal TgaNummer TgaNummer { get; }
        }
    }
}
