/*
 * Turns a parts XML file into a Stückliste of Stück entries and saves it. Read parses each part
 * element into a Part. CreatePartList takes the manufacturer record from that list and gets its
 * mapping rows from KeyRepository. For each remaining part it looks up a Key whose HerstellerId
 * and ArtikelId become the Datanorm link. SpeichereStückliste writes the result under a name
 * computed from the document, replacing any earlier list.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Talrovel.Studio.Heizlast.Services.Key;
using Talrovel.Studio.Heizlast.Services.Model;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Core.Manufacturer.Vdi;
using Talrovel.Common.Services.Contracts.Configuration;

namespace Talrovel.Studio.Heizlast.Services
{
    public class PartsXToStücklisteConverter
    {
        /// <summary>
        /// Translates a radiator part's manufacturer id into a VDI manufacturer id, used only in
        /// the radiator branch of CreatePartList.
        /// </summary>
        private readonly VdiRadiatorManufacturerRepository _vdiRadiatorManufacturerRepository;

        private readonly KeyRepository _keyRepository;

        public PartsXToStücklisteConverter(IApplicationFolders applicationFolders)
        {
            _vdiRadiatorManufacturerRepository = new VdiRadiatorManufacturerRepository(applicationFolders.ProgramData);
            _keyRepository = new KeyRepository(applicationFolders);
        }

        /// <summary>
        /// SymbolId of the pseudo-part that names the manufacturer. It is left out of the resulting
        /// list.
        /// </summary>
        private const string SymbolIdManufacturerid = "manufacturerid";
        /// <summary>
        /// Only the file-name portion of documentFileName is kept, as the display name. A missing
        /// part file yields an empty list instead of an error.
        /// </summary>
        public Stückliste CreatePartsXmlFile(string partFile, string documentFileName)
        {
            var documentName = Path.GetFileName(documentFileName);
            var stückliste = new Stückliste();

            if (!File.Exists(partFile))
                return stückliste;

            var parts = Read(partFile);
            
            stückliste = CreatePartList(parts, documentName);
        
            return stückliste;
        }

        private Stückliste CreatePartList(List<Part> parts, string documentName)
        {
            // The file must hold exactly one manufacturer record: SingleOrDefault throws on two,
            // and with none the HerstellerId access fails. That HerstellerId must match a loaded
            // mapping folder, otherwise GetKeys throws.
            var manufacturer = parts.SingleOrDefault(p => p.SymbolId == SymbolIdManufacturerid);
            var keys = _keyRepository.GetKeys(manufacturer.HerstellerId);

            var partListe = new Stückliste();

            foreach (var part in parts.Except(new[] {manufacturer}))
            {
                // Parts for which neither a matching row nor a default row exists are dropped from
                // the list without a message.
                var key = _keyRepository.GetKey(keys, part);
                if (key == null)
                    continue;

                var stueck = new Stück
                {
                    Menge = part.Menge,
                    ArtikelBezeichnung = part.Bezeichnung,
                    DocumentDisplayName = documentName,
                    Gewerk = "Heizflächenauslegung",
                    DatanormLink = new DatanormLink(key.HerstellerId, key.ArtikelId),
                    BauabschnittId = part.BauabschnittId,
                    Medium = "Heiz-/Kühlflächen"
                };

                if (!string.IsNullOrEmpty(part.CadHandle))
                {
                    // CadHandle packs several handles joined by '@', each optionally followed by
                    // '|' and extra text, and only the part before '|' is kept. For example,
                    // "1A3|x@2B7" gives 1A3 and 2B7. Empty segments from a leading or doubled '@'
                    // are skipped.
                    foreach (var handle in part.CadHandle.Split('@'))
                    {
                        if (string.IsNullOrEmpty(handle)) continue;
                        var actHandle = handle.Split('|')[0];
                        stueck.CadHandles.Add(actHandle);
                    }
                }

                stueck.MengenEinheit = part.Einheit;
                stueck.SetProperty("symbolid", part.SymbolId);
                if (!string.IsNullOrEmpty(part.Aufbauvariante))
                {
                    stueck.SetProperty("aufbauvariante", part.Aufbauvariante);
                }
                // Zero counts as "not set" for the numeric properties, so a DA, Dämmvariante or
                // AnzahlAbgaenge of 0 is not written, just as empty strings are left out.
                if (part.DA > 0)
                {
                    stueck.SetProperty("da", part.DA.ToString("D"));
                }
                if (!string.IsNullOrEmpty(part.Rohrart))
                {
                    stueck.SetProperty("rohrart", part.Rohrart);
                }
                if (part.Daemmvariante > 0)
                {
                    stueck.SetProperty("dämmvariante", part.Daemmvariante.ToString("D"));
                }
                if (!string.IsNullOrEmpty(part.FlaechenheizungsTyp))
                {
                    stueck.SetProperty("flächenheizungstyp", part.FlaechenheizungsTyp);
                }
                if (!string.IsNullOrEmpty(part.Verlegesystem))
                {
                    stueck.SetProperty("verlegesystem", part.Verlegesystem);
                }
                if (!string.IsNullOrEmpty(part.Verteiler))
                {
                    stueck.SetProperty("verteiler", part.Verteiler);
                }
                if (!string.IsNullOrEmpty(part.Verteilerschrank))
                {
                    stueck.SetProperty("verteilerschrank", part.Verteilerschrank);
                }
                if (part.AnzahlAbgaenge > 0)
                {
                    stueck.SetProperty("anzahlabgänge", part.AnzahlAbgaenge.ToString("D"));
                }

                // Radiators are linked by the part's own article id instead of the mapping row's.
                // The manufacturer id is translated to its VDI id when the repository returns one,
                // and kept as it is otherwise.
                if (part.SymbolId == "heizkörper")
                {
                    var vdiHerstellerId = _vdiRadiatorManufacturerRepository.GetManufacturerId(part.HerstellerId);
                    stueck.DatanormLink = new DatanormLink(vdiHerstellerId ?? part.HerstellerId, part.ArtikelId);

                }

                partListe.Add(stueck);
            }
            return partListe;
        }

        /// <summary>
        /// Each "part" child of the root becomes one Part. String attributes may be missing and
        /// then come back null, but the int and bool casts throw when their attribute is absent.
        /// Menge must be present and must use a dot as the decimal separator, for example "12.5".
        /// </summary>
        public static List<Part> Read(string fileName)
        {
            var doc = XDocument.Load(fileName);
            var parts = new List<Part>();
            foreach (var partElement in doc.Root.Elements("part"))
            { 
                parts.Add(new Part
                {
                    HerstellerId = (string) partElement.Attribute("HerstellerId"),
                    ArtikelId = (string)partElement.Attribute("ArtikelId"),
                    CadHandle = (string)partElement.Attribute("CadHandle"),
                    BauabschnittId = (string)partElement.Attribute("BauabschnittId"),
                    Bezeichnung = (string)partElement.Attribute("Bezeichnung"),

                    SymbolId = (string)partElement.Attribute("SymbolId"),
                    Rohrart = (string)partElement.Attribute("Rohrart"),
                    DN = (int)partElement.Attribute("DN"),
                    DA = (int)partElement.Attribute("DA"),

                    FlaechenheizungsTyp = (string)partElement.Attribute("FlaechenheizungsTyp"),
                    Aufbauvariante = (string)partElement.Attribute("Aufbauvariante"),
                    Teilung = (int)partElement.Attribute("Teilung"),
                    Zone = (string)partElement.Attribute("Zone"),
                    IRZ = (bool)partElement.Attribute("IRZ"),

                    Verlegesystem = (string)partElement.Attribute("Verlegesystem"),
                    Rohrfuehrung = (string)partElement.Attribute("Rohrfuehrung"),
                    Daemmvariante = (int)partElement.Attribute("Daemmvariante"),
                    Aussen = (bool)partElement.Attribute("Aussen"),
                    Kuehlung = (bool)partElement.Attribute("Kuehlung"),
                    Industrie = (bool)partElement.Attribute("Industrie"),

                    Verteiler = (string)partElement.Attribute("Verteiler"),
                    Verteilerschrank = (string)partElement.Attribute("Verteilerschrank"),
                    AnzahlAbgaenge = (int)partElement.Attribute("AnzahlAbgaenge"),
                    AnzahlKreise = (int)partElement.Attribute("AnzahlKreise"),
                    AnzRa = (int)partElement.Attribute("AnzRa"),

                    Menge = double.Parse((string) partElement.Attribute("Menge"), CultureInfo.InvariantCulture),
                    Einheit = (string)partElement.Attribute("Einheit"),
                });
            }
            return parts;
        }

        /// <summary>
        /// Any old file under the computed name is deleted first. Saving an empty list therefore
        /// leaves no file behind rather than a stale one.
        /// </summary>
        public void SpeichereStückliste(Stückliste stückliste, string filename)
        {
            var name = StücklistenPersistor.BerechneStücklistenDateiName(filename, null, true);
            if (File.Exists(name))
            {
                File.Delete(name);
            }

            if (stückliste.Any())
            {
                StücklistenPersistor.Save(stückliste, name);
            }
        }
    }

}
