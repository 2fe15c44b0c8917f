/*
 * Checks that connections use the "DN" diameter designation and reports the Datanorm article
 * numbers whose connections use another designation. It first collects the distinct components
 * that own article numbers, then branches on the sheet number. Sheet 29 inspects pipe and fitting
 * dimension records for each product element. Any other sheet follows each geometry
 * cross-reference to its general geometry record. In both branches, offending records are gathered
 * in a dictionary keyed by article number, and each entry becomes one message attached to the
 * first offending record found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDI3805.Records;
using Talrovel.Vdi3805.Validation;
using Talrovel.VDI3805;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class VerbindungsdurchmesserangabenValidator : IValidator
    {
        public string Name => "Verbindungsdurchmesserangaben";
        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            List<Vdi3805Message> messages = new List<Vdi3805Message>();
            // Walks from each article-number record up to its TGA number record and on to that
            // record's component; Distinct drops repeated entries, so a component carrying several
            // article numbers is examined once.
            IEnumerable<Bauteildaten> bauteilDaten = root.GetFlattenSubRecords().OfType<Artikelnummern>()
                .Select(a => a.ParentRecord).Select(tga => tga.Produktelementdaten).Distinct();

            // Sheet 29 components are product elements split into pipes and fittings; every other
            // sheet is handled through geometry cross-references in the else branch.
            if (root.GetBlattNummer() == 29)
            {
                foreach (Produktelemetdaten bauteildaten in bauteilDaten.OfType<Produktelemetdaten>())
                {
                    // TGA numbers are siblings of the component under the same parent and refer to
                    // it by index, e.g. a TGA number with Produktelementdaten_Index 3 belongs to
                    // the element whose Index is 3.
                    IEnumerable<Blatt29TgaNummer> TgaNummernVonBauteildaten =
                        ((Vdi3805Record)bauteildaten.ParentRecord).GetFlattenSubRecords().OfType<Blatt29TgaNummer>()
                        .Where(t => t.Produktelementdaten_Index ==
                                    bauteildaten
                                        .Index); // artikelung von produktlementdatn mit .parentRecord durh Type casting
                    // Any product code other than pipe or fitting throws, which ends the whole
                    // validation instead of producing a message.
                    switch (bauteildaten.Produktkennung)
                    {
                        case Produktelemetdaten.Rohr:
                        {
                            // Rohr
                            Dictionary<string, AbmessungsbezogeneRohrAnschlussdaten> artikelnummerDn = new Dictionary<string, AbmessungsbezogeneRohrAnschlussdaten>();
                            // Each dimension-related pipe connection record names two connections
                            // by index; its parent cross-section record is what TGA numbers point
                            // at.
                            foreach (AbmessungsbezogeneRohrAnschlussdaten rohrAnschlussdaten in bauteildaten
                                         .GetFlattenSubRecords().OfType<AbmessungsbezogeneRohrAnschlussdaten>())
                            {
                                QuerschnittsbezogeneRohrdaten rohr = rohrAnschlussdaten.ParentRecord;
                                // For pipes, a connection counts as invalid when its link does not
                                // resolve to connection data or when its designation is anything
                                // other than "DN"; one such connection is enough.
                                if (new Anschlussdaten[]
                                    {
                                        rohrAnschlussdaten.IndexAnschluss1.LinkedRecord as Anschlussdaten,
                                        rohrAnschlussdaten.IndexAnschluss2.LinkedRecord as Anschlussdaten
                                    }.Where(a => a == null || a.Verbindungsdurchmesserangabe != "DN")
                                        .Any())
                                {
                                    // Collects the Datanorm numbers of every TGA number that
                                    // points at this pipe's cross-section record.
                                    foreach (string artikelnummer in TgaNummernVonBauteildaten
                                                 .Where(tga => tga.QuerschnittsbezogeneRohrdaten_Index == rohr.Index)
                                                 .SelectMany(t => t.GetFlattenSubRecords().OfType<Artikelnummern>()
                                                     .Select(a => a.DatanormNummer)))
                                    {
                                        // The first offending record wins; later records for the
                                        // same number are ignored.
                                        if (!artikelnummerDn.ContainsKey(artikelnummer))
                                        {
                                            artikelnummerDn.Add(artikelnummer, rohrAnschlussdaten);
                                        }
                                    }
                                }

                              
                            }

                            // The dictionary is local to this case, so a number found under two
                            // product elements yields two messages.
                            foreach (string artikelnummer in artikelnummerDn.Keys)
                            {
                                messages.Add(new Vdi3805Message("Artikelnummer '" + artikelnummer +
                                                                "': Unzulässige Verbindungsdurchmesserangabe",
                                    artikelnummerDn[artikelnummer]));
                            }
                        }
                            break;
                        case Produktelemetdaten.Formstück:
                        {
                            // Formstück
                            Dictionary<string, AbmessungsbezogeneFormstückAnschlussdaten> artikelnummerDn = new Dictionary<string, AbmessungsbezogeneFormstückAnschlussdaten>();
                            foreach (AbmessungsbezogeneFormstückAnschlussdaten formstückAnschlussdaten in bauteildaten
                                         .GetFlattenSubRecords().OfType<AbmessungsbezogeneFormstückAnschlussdaten>())
                            {
                                AbmessungsbezogeneFormstückdaten abmessung = formstückAnschlussdaten.ParentRecord;
                                // A fitting's connections are its from and to connections plus one
                                // for each flow-direction record beneath it.
                                Anschlussdaten[] anschlüsse = new[]
                                    {
                                        formstückAnschlussdaten.IndexAnschlussVon.LinkedRecord as Anschlussdaten,
                                        formstückAnschlussdaten.IndexAnschlussNach.LinkedRecord as Anschlussdaten
                                    }.Concat(
                                            formstückAnschlussdaten.GetFlattenSubRecords().OfType<StromrichtungsbezogeneFormstückAnschlussdaten>()
                                                .Select(s => s.IndexAnschluss.LinkedRecord as Anschlussdaten)).ToArray();

                                // Unlike the pipe case, unresolved links are ignored here; only a
                                // resolved connection whose designation is not "DN" flags the
                                // fitting.
                                if (anschlüsse.Where(a => a != null && a.Verbindungsdurchmesserangabe != "DN").Any())
                                {
                                    foreach (string artikelnummer in TgaNummernVonBauteildaten.Where(tga =>
                                                     tga.AbmessungsbezogeneFormstückdaten_Index == abmessung.Index)
                                                 .SelectMany(t => t.GetFlattenSubRecords().OfType<Artikelnummern>()
                                                     .Select(a => a.DatanormNummer)))
                                    {
                                        if (!artikelnummerDn.ContainsKey(artikelnummer))
                                        {
                                            artikelnummerDn.Add(artikelnummer, formstückAnschlussdaten);
                                        }
                                    }
                                }
                            }

                            foreach (string artikelnummer in artikelnummerDn.Keys)
                            {
                                messages.Add(new Vdi3805Message("Artikelnummer '" + artikelnummer +
                                                                "': Unzulässige Verbindungsdurchmesserangabe",
                                    artikelnummerDn[artikelnummer]));
                            }
                        }
                            break;
                        default:
                            throw new Exception(String.Format("Unbekannte Produktkennung: '{0}'",
                                bauteildaten.Produktkennung));
                    }
                }
            }
            else
            {
                // This dictionary is shared across all components in this branch, so each article
                // number gets at most one designation message for the whole document.
                Dictionary<string, QuerverweisGeometrie> artikelnummerDn =
                    new Dictionary<string, QuerverweisGeometrie>();
                foreach (Bauteildaten bauteildaten in bauteilDaten.OfType<Bauteildaten>())
                {
                    IEnumerable<TgaNummer> TgaNummernVonBauteildaten =
                        ((Vdi3805Record)bauteildaten.ParentRecord).GetFlattenSubRecords().OfType<TgaNummer>()
                        .Where(t => t.Produktelementdaten_Index ==
                                    bauteildaten
                                        .Index); // artikelung von produktlementdatn mit .parentRecord durh Type casting

                    foreach (QuerverweisGeometrie querverweisGeometrie in bauteildaten.GetFlattenSubRecords()
                                 .OfType<QuerverweisGeometrie>())
                    {
                        // The as cast gives null both when the link is unresolved and when it
                        // targets a record of another type.
                        AllgemeineGeometriedaten allgGeo =
                            querverweisGeometrie.IndexzeigerAufSatzart970.LinkedRecord as AllgemeineGeometriedaten;
                        if (allgGeo == null)
                        {
                            // For the error text, only the component's first TGA number and that
                            // record's first Datanorm number are used; if it has no article
                            // numbers, the name appears empty.
                            string artikelnummmer = TgaNummernVonBauteildaten.FirstOrDefault()
                                .GetFlattenSubRecords().OfType<Artikelnummern>().Select(a => a.DatanormNummer)
                                .FirstOrDefault();
                            messages.Add(new Vdi3805Message(
                                "Artikelnummer '" + artikelnummmer + "': Verweis auf Geometriedaten ungültig!",
                                querverweisGeometrie));
                            // An invalid reference is reported once and skips the designation
                            // check for that reference.
                            continue;
                        }

                        // Checks all connection records under the general geometry record; one
                        // designation other than "DN" flags the reference.
                        if (allgGeo.GetFlattenSubRecords().OfType<Anschlussdaten>()
                            .Where(a => a.Verbindungsdurchmesserangabe != "DN").Any())
                        {
                            // Every article number of every TGA number of the component is flagged
                            // and attached to this cross-reference.
                            foreach (string artikelnummer in TgaNummernVonBauteildaten
                                         .SelectMany(t => t.GetFlattenSubRecords().OfType<Artikelnummern>()
                                             .Select(a => a.DatanormNummer)))
                            {
                                if (!artikelnummerDn.ContainsKey(artikelnummer))
                                {
                                    artikelnummerDn.Add(artikelnummer, querverweisGeometrie);
                                }
                            }
                        }
                    }
                }

                // Designation messages are added after the loop, so invalid-reference messages
                // come first in the result.
                foreach (string artikelnummer in artikelnummerDn.Keys)
                {
                    messages.Add(new Vdi3805Message("Artikelnummer '" + artikelnummer +
                                                    "': Unzulässige Verbindungsdurchmesserangabe",
                        artikelnummerDn[artikelnummer]));
                }
            }

            // Unlike the other validators, the result is a fully built list, so all checks run
            // during this call.
            return messages;
        }
    }
}
