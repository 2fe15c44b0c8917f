/*
 * Converts parts lists between the Stückliste model and the XmlSerializer classes partslist and
 * part. Load and CreateStückliste(string) first deserialize, then map each part to a Stück in the
 * private CreateStückliste. Save and GetXmlString go the other way: CreateItems builds the part
 * array, and both methods write it under version 1.0. Dynamic Stück properties travel as key/value
 * pairs, and a Datanorm link as separate manufacturer and article fields.
 */
using Talrovel.Common.Partslist.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Talrovel.Common.Partslist.Persistence
{
    public class XmlStücklistenRepository 
        : StücklistenRepositoryBase
        , IStücklistenRepository
    {
        /// <summary>
        /// Any failure while opening or parsing the file is rethrown as a plain Exception. Its
        /// message contains the file name and the inner message, and the original is kept as the
        /// inner exception. Errors raised while mapping to Stück happen afterwards and are not
        /// wrapped.
        /// </summary>
        public Stückliste Load(string filename)
        {
            var serializer = new XmlSerializer(typeof(partslist));

            partslist data;
            try
            {
                using (var sr = new StreamReader(filename))
                {
                    data = (partslist)serializer.Deserialize(sr);
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"Fehler beim Lesen der Datei '{filename}':\n{ex.Message}", ex);
            }
            Stückliste result = CreateStückliste(data);
            return result;
        }
        
        /// <summary>
        /// The string is turned into UTF-8 bytes and read back with the same encoding. On failure
        /// the whole XML text goes into the exception message.
        /// </summary>
        public Stückliste CreateStückliste(string xmlString)
        {
            var serializer = new XmlSerializer(typeof(partslist));
            Encoding encoding = Encoding.UTF8;
            partslist data;
            try
            {
                using (var stream = new MemoryStream(encoding.GetBytes(xmlString)))
                {
                    using (var sr = new StreamReader(stream, encoding))
                    {
                        data = (partslist)serializer.Deserialize(sr);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"Fehler beim Lesen des Xml-Strings '{xmlString}':\n{ex.Message}", ex);
            }
            Stückliste result = CreateStückliste(data);
            return result;
        }

        Stückliste CreateStückliste(partslist data)
        {
            // A file without any part element gives an empty list instead of a null reference.
            if (data.part == null)
            {
                return new Stückliste();
            }
            // Count is converted from decimal to double. A surcharge is read only when
            // additionSpecified is set, and its value is taken as a percentage. The dynamic
            // properties are applied to each new Stück as it is selected.
            IEnumerable<Stück> items = from part in data.part
                                       let stück = new Stück
                                       {
                                           DatanormLink = CreateDatanormLink(part.manufacturer, part.datanorm),
                                           ArtikelBezeichnung = part.description,
                                           Menge = Convert.ToDouble(part.count),
                                           Zuschlag = part.additionSpecified ? Domaintypes.Verhältnis.FromProzent((double)part.addition) : (Domaintypes.Verhältnis?)null,
                                           MengenEinheit = part.unit,
                                           CadHandles = part.cadHandles.ToList(),
                                           Gewerk = part.trade,
                                           BauabschnittId = part.tract,
                                           DocumentName = part.document,
                                           DocumentDisplayName = part.documentdisplayname
                                       }
                                       select LoadDynamicProperties(part, stück);

            return new Stückliste(items);
        }

        /// <summary>
        /// The stored key/value pairs are copied onto the Stück in file order, and the same
        /// instance is returned so it can be used inside the query.
        /// </summary>
        Stück LoadDynamicProperties(part part, Stück stück)
        {
            foreach (propertiesProperty property in part.properties)
            {
                stück.SetProperty(property.key, property.value);
            }
            return stück;
        }

        Domaintypes.DatanormLink CreateDatanormLink(string herstellerId, string artikelnummer)
        {
            // A link needs both parts. A part with an article number but no manufacturer, or the
            // reverse, loads without a link.
            if (string.IsNullOrEmpty(herstellerId) || string.IsNullOrEmpty(artikelnummer))
            {
                return null;
            }
            return new Domaintypes.DatanormLink(herstellerId, artikelnummer);
        }

        /// <summary>
        /// The model is mapped first, so a mapping error leaves the target file untouched. The file
        /// is created or overwritten only after that.
        /// </summary>
        public void Save(Stückliste stückliste, string filename)
        {
            IEnumerable<part> items = CreateItems(stückliste);
            var data = new partslist()
            {
                version = 1.0m,
                part = items.ToArray(),
            };

            var serializer = new XmlSerializer(typeof(partslist));
            using (var sw = new StreamWriter(filename))
            {
                serializer.Serialize(sw, data);
                sw.Close();
            }
        }

        public string GetXmlString(Stückliste stückliste)
        {
            IEnumerable<part> items = CreateItems(stückliste);
            var data = new partslist()
            {
                version = 1.0m,
                part = items.ToArray(),
            };

            var serializer = new XmlSerializer(typeof(partslist));
            Encoding encoding = new UTF8Encoding(false);
            using (var stream = new MemoryStream())
            {
                // Flush pushes the serializer's buffered output into the memory stream before
                // ToArray reads it. Without it the returned string could be cut short.
                using (var sw = new StreamWriter(stream, encoding))
                {
                    serializer.Serialize(sw, data);
                    sw.Flush();
                    stream.Position = 0;

                    var result = encoding.GetString(stream.ToArray());
                    return result;
                }
            }
        }

        /// <summary>
        /// The query is lazy. Callers force it with ToArray before serializing.
        /// </summary>
        static IEnumerable<part> CreateItems(Stückliste stückliste)
        {
            var result = from stück in stückliste
                             select new part
                             {
                                 properties = (from stückKey in stück.PropertiesToSave
                                             select new propertiesProperty()
                                             {
                                                 key = stückKey,
                                                 value = stück.GetProperty(stückKey)
                                             })
                                            .Where(pp => pp.value != null)
                                            .ToArray(),
                                 datanorm = stück.DatanormLink?.ArtikelId,
                                 manufacturer = stück.DatanormLink?.HerstellerId,
                                 description = stück.ArtikelBezeichnung,
                                 count = Convert.ToDecimal(stück.Menge),
                                 additionSpecified = stück.Zuschlag.HasValue,
                                 addition = stück.Zuschlag == null ? decimal.Zero : Convert.ToDecimal(stück.Zuschlag.Value.InProzent),
                                 unit = stück.MengenEinheit,
                                 cadHandles = stück.CadHandles.ToArray(),
                                 trade = stück.Gewerk,
                                 tract = stück.BauabschnittId,
                                 document = stück.DocumentName,
                                 documentdisplayname = stück.DocumentDisplayName
                             };
            return result;
        }

        /// <summary>
        /// The leading dot is required, because the base class appends this text directly to a
        /// name.
        /// </summary>
        public override string FileExtension => ".partsXml";
    }
}
