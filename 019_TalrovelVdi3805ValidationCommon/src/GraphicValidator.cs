/*
 * Reports components (Bauteildaten) in the record tree that carry no geometry data. The root must
 * be a Blatt01 Vorlaufdatensatz, and its BlattNummer chooses which rule applies. For sheet 29,
 * each Produktelemetdaten is judged by its Produktkennung. Under a pipe, every cross-section
 * record needs connection data, and under a fitting, every dimension record does. Any other
 * identifier, or none, is reported directly. On all other sheets, a component passes only if it
 * has a QuerverweisGeometrie sub-record.
 */
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDI3805.Records;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class GraphicValidator :IValidator
    {
        /// <summary>
        /// These values are matched in the switch below: 1 selects the pipe check and 2 selects the
        /// fitting check.
        /// </summary>
        private const int ProduktkennungRohr = 1;
        private const int ProduktkennungFormstück = 2;

        public string Name => "Geometrien";

        public bool Active => true;

        public IEnumerable<Vdi3805Message> Validate(Vdi3805Record root)
        {
            // Any other root type throws instead of returning messages.
            if (!(root is Talrovel.VDI3805.Blatt01.Vorlaufdatensatz vorlaufdatensatz))
                throw new ArgumentException("Internal error. Type 'Vorlaufdatensatz' expected.");

            // The flattened tree includes components at every depth. The query is deferred and is
            // re-evaluated by each branch below.
            IEnumerable<Bauteildaten> bauteile = root.GetFlattenSubRecords().OfType<Bauteildaten>();

            if (vorlaufdatensatz.BlattNummer == 29)
            {
                // On sheet 29, only Produktelemetdaten are checked, so other Bauteildaten types
                // produce no message there.
                IEnumerable<Produktelemetdaten> produktElemente = bauteile.OfType<Produktelemetdaten>();
                List<Vdi3805Message> messages = new List<Vdi3805Message>();
                foreach (var p in produktElemente)
                {
                    if (p.Produktkennung.HasValue)
                        switch (p.Produktkennung.Value)
                        {
                            case ProduktkennungRohr:
                                // Only the direct sub-records of p are checked. A pipe with no
                                // cross-section records at all yields no message.
                                foreach (Talrovel.VDI3805.Blatt29.Records.QuerschnittsbezogeneRohrdaten produktElement in p.SubRecords.OfType<Talrovel.VDI3805.Blatt29.Records.QuerschnittsbezogeneRohrdaten>())
                                {
                                    if (!produktElement.SubRecords.OfType<AbmessungsbezogeneRohrAnschlussdaten>().Any())
                                    {
                                        messages.Add(new Vdi3805Message(String.Format($"Rohr ohne Geometriedaten gefunden: {produktElement.ParentRecord} ({produktElement})"), produktElement));
                                    }
                                }
                                break;
                            case ProduktkennungFormstück:
                                foreach (Talrovel.VDI3805.Blatt29.Records.AbmessungsbezogeneFormstückdaten produktElement in p.SubRecords.OfType<Talrovel.VDI3805.Blatt29.Records.AbmessungsbezogeneFormstückdaten>())
                                {
                                    if (!produktElement.SubRecords.OfType<AbmessungsbezogeneFormstückAnschlussdaten>().Any())
                                    {
                                        messages.Add(new Vdi3805Message(String.Format($"Formstück ohne Geometriedaten gefunden: {produktElement.ParentRecord} ({produktElement})"), produktElement));
                                    }
                                }
                                break;
                            // An identifier other than 1 or 2 is reported even when the element
                            // has sub-records.
                            default:
                                messages.Add(new Vdi3805Message(String.Format($"Bauteil ohne Geometriedaten gefunden: {p.ParentRecord} ({p})"), p));
                                break;
                        }
                    else
                        messages.Add(new Vdi3805Message(String.Format($"Bauteil ohne Geometriedaten gefunden: {p.ParentRecord} ({p})"), p));
                }
                return messages;
            }
            else
            {
                // The result is a deferred query, so the tree is walked only when the caller
                // enumerates it, and again on each enumeration.
                return bauteile.Where(b => !b.SubRecords.OfType<QuerverweisGeometrie>().Any()).Select(r => { return new Vdi3805Message(String.Format($"Bauteil ohne Geometriedaten gefunden: {r.ParentRecord} ({r})"), r); });
            }

        }
    }
}
