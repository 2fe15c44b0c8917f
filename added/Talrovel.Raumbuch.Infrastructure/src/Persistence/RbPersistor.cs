/*
 * Converts a room book and its room requirements to and from one XML document. Save builds a
 * Raumbuch root with nested Gebaeude, Geschoss and Raum elements, followed by a Raumanforderungen
 * list. Load reads the same layout back into a RaumbuchContainer. Rooms store only the Guid ids of
 * their requirements, and each requirement is written once, as an element named after its runtime
 * type. Load therefore fills a repository with all requirements first and then attaches them to
 * each room by id through RaumanforderungsService.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.Infrastructure.Persistence
{
    /// <summary>
    /// Writes and reads a room-book file (.raumbuch): buildings, storeys and rooms with the ids of their
    /// requirements, and the requirements themselves, as XML.
    /// </summary>
    public static class RbPersistor
    {
        /// <summary>
        /// Every double is written with the "R" format and parsed back with this culture, so 12.5
        /// m² is stored as "12.5" even where the current culture would write "12,5".
        /// </summary>
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Save(Modell.GebäudeStruktur.Raumbuch raumbuch, Raumanforderung[] raumanforderungen, string fileName)
        {
            // Building and storey names fall back to "" because XAttribute refuses a null value,
            // so a null name reads back as an empty string. Load finds the requirement list by
            // element name, so its place after the buildings does not matter.
            var root = new XElement("Raumbuch", new XAttribute("Id", raumbuch.Id),
                raumbuch.Gebäude.Select(g => new XElement("Gebaeude", new XAttribute("Id", g.Id), new XAttribute("Name", g.Name ?? ""),
                    g.Geschosse.Select(s => new XElement("Geschoss", new XAttribute("Id", s.Id), new XAttribute("Name", s.Name ?? ""),
                        s.Räume.Select(SaveRaum))))),
                new XElement("Raumanforderungen", raumanforderungen.Select(SaveAnforderung)));
            new XDocument(root).Save(fileName);
        }

        /// <summary>
        /// A missing integer or boolean attribute throws during the explicit XAttribute cast, while
        /// a missing string attribute simply yields null.
        /// </summary>
        public static RaumbuchContainer Load(string fileName)
        {
            var root = XDocument.Load(fileName).Root;
            // Only the unqualified root name is checked, and a mismatch is rejected before any
            // object is created.
            if (root == null || root.Name != "Raumbuch")
                throw new InvalidOperationException("Die Datei '" + fileName + "' ist keine Raumbuchdatei.");

            // The repository must be complete before the first room is read, because rooms refer
            // to requirements only by id and are linked through the service with this repository.
            var repository = new RaumanforderungsRepository();
            // A file without a Raumanforderungen element gives an empty repository. Every child of
            // that element goes to LoadAnforderung, so a child with an unknown name aborts the
            // whole load.
            repository.AddRange((root.Element("Raumanforderungen")?.Elements() ?? Enumerable.Empty<XElement>()).Select(LoadAnforderung));

            var service = new RaumanforderungsService();
            var raumbuch = new Modell.GebäudeStruktur.Raumbuch((string)root.Attribute("Id"));
            foreach (var g in root.Elements("Gebaeude"))
            {
                var gebäude = raumbuch.ErstelleGebäude((int)g.Attribute("Id"), (string)g.Attribute("Name"));
                foreach (var s in g.Elements("Geschoss"))
                {
                    var geschoss = gebäude.ErstelleGeschoss((int)s.Attribute("Id"), (string)s.Attribute("Name"));
                    foreach (var r in s.Elements("Raum"))
                    {
                        // An absent Erweiterung attribute gives null, matching SaveRaum, which
                        // leaves it out when a room number has no extension.
                        var raum = geschoss.ErstelleRaum(new RaumNummer((int)r.Attribute("Nummer"), (string)r.Attribute("Erweiterung")), (string)r.Attribute("Name"));
                        raum.FlächeInQuadratMeter = double.Parse((string)r.Attribute("Flaeche"), Inv);
                        raum.PersonenAnzahl = (int)r.Attribute("Personen");
                        raum.RaumNummerArchitekt = (string)r.Attribute("RaumNummerArchitekt");
                        raum.Notizen = (string)r.Attribute("Notizen");
                        // Each Anforderung child holds one Guid, which the service receives
                        // together with the room and the repository filled above.
                        foreach (var a in r.Elements("Anforderung"))
                            service.FügeDemRaumAnforderungHinzu(raum, Guid.Parse((string)a.Attribute("Id")), repository);
                    }
                }
            }

            return new RaumbuchContainer(raumbuch, repository.Elemente.ToArray());
        }

        private static XElement SaveRaum(Raum raum)
        {
            // XElement ignores null content, which is how the optional Erweiterung,
            // RaumNummerArchitekt and Notizen attributes are left out when null. Name is written
            // as "" so that XAttribute never gets null.
            return new XElement("Raum",
                new XAttribute("Nummer", raum.Id.Nummer),
                raum.Id.Erweiterung == null ? null : new XAttribute("Erweiterung", raum.Id.Erweiterung),
                new XAttribute("Name", raum.Name ?? ""),
                new XAttribute("Flaeche", raum.FlächeInQuadratMeter.ToString("R", Inv)),
                new XAttribute("Personen", raum.PersonenAnzahl),
                raum.RaumNummerArchitekt == null ? null : new XAttribute("RaumNummerArchitekt", raum.RaumNummerArchitekt),
                raum.Notizen == null ? null : new XAttribute("Notizen", raum.Notizen),
                raum.RaumanforderungsIds.Select(id => new XElement("Anforderung", new XAttribute("Id", id))));
        }

        /// <summary>
        /// The element is named after the runtime type, and LoadAnforderung selects the class by
        /// the same names through nameof, so the element names and class names must stay in step.
        /// </summary>
        private static XElement SaveAnforderung(Raumanforderung anforderung)
        {
            var e = new XElement(anforderung.GetType().Name, new XAttribute("Id", anforderung.Id), new XAttribute("Name", anforderung.Name ?? ""),
                anforderung.Notizen == null ? null : new XAttribute("Notizen", anforderung.Notizen));
            // A type matching none of the four cases throws NotSupportedException, so Save fails
            // rather than write an element Load could not read.
            switch (anforderung)
            {
                case Nutzung n:
                    // Week days and usage interruptions become repeated child elements. Enums are
                    // written as their ToString names, which Parse<T> reads back on load.
                    e.Add(new XAttribute("NutzungsartId", n.NutzungsartId ?? ""),
                        new XElement("Nutzungszeit", new XAttribute("StartHour", n.Nutzungszeit.StartHour), new XAttribute("StartMinute", n.Nutzungszeit.StartMinute),
                            new XAttribute("EndHour", n.Nutzungszeit.EndHour), new XAttribute("EndMinute", n.Nutzungszeit.EndMinute)),
                        n.Wochentage.Select(w => new XElement("Wochentag", w)),
                        n.Nutzungsunterbrechungen.Select(u => new XElement("Nutzungsunterbrechung", new XAttribute("Name", u.Name ?? ""),
                            new XAttribute("StartDay", u.StartDay), new XAttribute("StartMonth", u.StartMonth),
                            new XAttribute("EndDay", u.EndDay), new XAttribute("EndMonth", u.EndMonth))),
                        new XElement("ErwarteteNutzungsunterbrechung", n.ErwarteteNutzungsunterbrechung.ExpectedInterval));
                    break;
                case KlimaAnforderung k:
                    e.Add(new XAttribute("Beheizt", k.Beheizt), new XAttribute("HeizungAuslegungstemperatur", k.HeizungAuslegungstemperatur.ToString("R", Inv)),
                        new XAttribute("Gekuehlt", k.Gekühlt), new XAttribute("KuehlungAuslegungstemperatur", k.KühlungAuslegungstemperatur.ToString("R", Inv)));
                    break;
                case TrinkwasserAnforderung t:
                    e.Add(new XAttribute("KomfortklassePwh", t.KomfortklassePwh), new XAttribute("VerbruehschutzWaschtisch", t.VerbrühschutzWaschtisch),
                        new XAttribute("VerbruehschutzDusche", t.VerbrühschutzDusche), new XAttribute("MaxAusstosszeitPwh", t.MaxAusstoßzeitPwh),
                        new XAttribute("MaxAusstosszeitPwc", t.MaxAusstoßzeitPwc), new XAttribute("WasserzaehlerPwh", t.WasserzählerPwh),
                        new XAttribute("WasserzaehlerPwc", t.WasserzählerPwc), new XAttribute("TemperaturMinPwh55Grad", t.TemperaturMinPwh55Grad),
                        new XAttribute("TemperaturMaxPwc25Grad", t.TemperaturMaxPwc25Grad));
                    break;
                case RaumAusstattung r:
                    // A null manufacturer or article number is written as "" and so reads back as
                    // empty.
                    e.Add(r.AusstattungsProdukte.Select(p => new XElement("AusstattungsProdukt", new XAttribute("Hersteller", p.Hersteller ?? ""),
                        new XAttribute("Artikelnummer", p.Artikelnummer ?? ""))));
                    break;
                default:
                    throw new NotSupportedException("Unbekannte Raumanforderung: " + anforderung.GetType().Name);
            }
            return e;
        }

        /// <summary>
        /// The Id attribute must be a Guid string and the element name selects the concrete class.
        /// Notizen is set afterwards for all four kinds alike.
        /// </summary>
        private static Raumanforderung LoadAnforderung(XElement e)
        {
            var id = Guid.Parse((string)e.Attribute("Id"));
            var name = (string)e.Attribute("Name");
            Raumanforderung anforderung;
            switch (e.Name.LocalName)
            {
                case nameof(Nutzung):
                    // Nutzungszeit and ErwarteteNutzungsunterbrechung are required child elements;
                    // SaveAnforderung always writes both, and a missing one ends in a
                    // NullReferenceException.
                    var z = e.Element("Nutzungszeit");
                    anforderung = new Nutzung(id, name)
                    {
                        NutzungsartId = (string)e.Attribute("NutzungsartId"),
                        Nutzungszeit = new Nutzungszeit((int)z.Attribute("StartHour"), (int)z.Attribute("StartMinute"), (int)z.Attribute("EndHour"), (int)z.Attribute("EndMinute")),
                        Wochentage = new HashSet<Wochentag>(e.Elements("Wochentag").Select(w => Parse<Wochentag>(w.Value))),
                        Nutzungsunterbrechungen = e.Elements("Nutzungsunterbrechung").Select(u => new Nutzungsunterbrechung((string)u.Attribute("Name"),
                            (int)u.Attribute("StartDay"), (int)u.Attribute("StartMonth"), (int)u.Attribute("EndDay"), (int)u.Attribute("EndMonth"))).ToList(),
                        ErwarteteNutzungsunterbrechung = new ErwarteteNutzungsunterbrechung(Parse<ErwarteteNutzungsunterbrechung.Intervall>(e.Element("ErwarteteNutzungsunterbrechung").Value))
                    };
                    break;
                case nameof(KlimaAnforderung):
                    anforderung = new KlimaAnforderung(id, name)
                    {
                        Beheizt = (bool)e.Attribute("Beheizt"),
                        HeizungAuslegungstemperatur = double.Parse((string)e.Attribute("HeizungAuslegungstemperatur"), Inv),
                        Gekühlt = (bool)e.Attribute("Gekuehlt"),
                        KühlungAuslegungstemperatur = double.Parse((string)e.Attribute("KuehlungAuslegungstemperatur"), Inv)
                    };
                    break;
                case nameof(TrinkwasserAnforderung):
                    anforderung = new TrinkwasserAnforderung(id, name)
                    {
                        KomfortklassePwh = Parse<KomfortklasseVdi6003>((string)e.Attribute("KomfortklassePwh")),
                        VerbrühschutzWaschtisch = (bool)e.Attribute("VerbruehschutzWaschtisch"),
                        VerbrühschutzDusche = (bool)e.Attribute("VerbruehschutzDusche"),
                        MaxAusstoßzeitPwh = Parse<Ausstoßzeit>((string)e.Attribute("MaxAusstosszeitPwh")),
                        MaxAusstoßzeitPwc = Parse<Ausstoßzeit>((string)e.Attribute("MaxAusstosszeitPwc")),
                        WasserzählerPwh = (bool)e.Attribute("WasserzaehlerPwh"),
                        WasserzählerPwc = (bool)e.Attribute("WasserzaehlerPwc"),
                        TemperaturMinPwh55Grad = (bool)e.Attribute("TemperaturMinPwh55Grad"),
                        TemperaturMaxPwc25Grad = (bool)e.Attribute("TemperaturMaxPwc25Grad")
                    };
                    break;
                case nameof(RaumAusstattung):
                    var ausstattung = new RaumAusstattung(id, name);
                    foreach (var p in e.Elements("AusstattungsProdukt"))
                        ausstattung.FügeAusstattungsProduktHinzu(new AusstattungsProdukt((string)p.Attribute("Hersteller"), (string)p.Attribute("Artikelnummer")));
                    anforderung = ausstattung;
                    break;
                default:
                    throw new NotSupportedException("Unbekannte Raumanforderung: " + e.Name.LocalName);
            }
            anforderung.Notizen = (string)e.Attribute("Notizen");
            return anforderung;
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here and also accepts a numeric string. An unknown name
        /// throws ArgumentException, and a null value throws ArgumentNullException.
        /// </summary>
        private static T Parse<T>(string value) where T : struct => (T)Enum.Parse(typeof(T), value);
    }
}
