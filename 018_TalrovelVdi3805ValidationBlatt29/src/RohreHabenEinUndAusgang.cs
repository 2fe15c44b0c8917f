/*
 * Checks pipe entries. For each Produktelemetdaten whose Produktkennung equals
 * Produktelemetdaten.Rohr, it walks the QuerschnittsbezogeneRohrdaten and their
 * AbmessungsbezogeneRohrAnschlussdaten. For each one it resolves the two linked connection records
 * and requires one with function "E" and the other with "A".
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDI3805.Records;
using Blatt01 = Talrovel.VDI3805.Blatt01;

namespace Talrovel.Vdi3805.Validation.Blatt29
{
    [Blattnummer(29)]
    public class RohreHabenEinUndAusgang : IValidator
    {
        public bool Active => true;
        public string Name => "Rohre haben Ein- und Ausgang";

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            var result = new List<Vdi3805Message>();

            foreach (var produktelemetdaten in root.GetFlattenSubRecords().OfType<Produktelemetdaten>().Where(p => p.Produktkennung == Produktelemetdaten.Rohr))
                foreach (var rohrdaten in produktelemetdaten.SubRecords.OfType<QuerschnittsbezogeneRohrdaten>())
                    foreach (var abmessung in rohrdaten.SubRecords.OfType<AbmessungsbezogeneRohrAnschlussdaten>())
                    {
                        var erster = abmessung.IndexAnschluss1.LinkedRecord as Blatt01.Anschlussdaten;
                        var zweiter = abmessung.IndexAnschluss2.LinkedRecord as Blatt01.Anschlussdaten;

                        // Only E with A or A with E passes. E/E, A/A, or a link that is missing or
                        // not Anschlussdaten (null through as and ?.) falls through to the
                        // message.
                        if (erster?.Anschlussfunktion == "E")
                        {
                            if (zweiter?.Anschlussfunktion == "A")
                                continue;
                        }

                        if (erster?.Anschlussfunktion == "A")
                        {
                            if (zweiter?.Anschlussfunktion == "E")
                                continue;
                        }

                        // The message is attached to the cross-section record, so one such record
                        // can receive one message per failing dimension entry.
                        result.Add(new Vdi3805Message("Talrovel: Ein Rohr muss einen Ein- und einen Ausgang haben.", rohrdaten));
                    }

            return result;
        }
    }
}
