/*
 * Loads the manufacturer selection entries from a TripleDES-encrypted file of DataContract XML and
 * exposes them as an enumerable. The first enumeration reads the whole file, decrypts it with the
 * fixed key and IV, removes a leading UTF-8 byte order mark and deserializes the text. The result
 * is cached in a field, so later enumerations reuse it without touching the file again. A missing
 * file yields an empty sequence. The static save method writes the same serializer's XML straight
 * to a file, without the TripleDES step that loading applies.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Talrovel.Core.Manufacturer.HerstellerAuswahl
{
    public class HerstellerAuswahlDatenCollection: IHerstellerAuswahlDatenCollection
    {
        public const string HerstellerAuswahlDateiName =
            "HerstellerAuswahl.herstellerfilter_x";
        private const string Key = "PLACEHOLDER_KEY_24_CHARS";
        private const string IV = "IV_PLACEHOLD";

        private readonly string _herstellerAuswahlSteuerDatei;
        private IEnumerable<HerstellerAuswahlDaten> _verfügbareHersteller;

        /// <summary>
        /// Caches the first result, including the empty sequence for a missing file. A file created
        /// later is therefore not seen by this instance.
        /// </summary>
        private IEnumerable<HerstellerAuswahlDaten> VerfügbareHersteller => 
            _verfügbareHersteller ?? (_verfügbareHersteller = LoadHerstellerAuswahlDaten());

        public IEnumerator<HerstellerAuswahlDaten> GetEnumerator()
        {
            return VerfügbareHersteller.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public HerstellerAuswahlDatenCollection(string herstellerAuswahlSteuerDatei)
        {
            _herstellerAuswahlSteuerDatei = herstellerAuswahlSteuerDatei;
        }


        private IEnumerable<HerstellerAuswahlDaten> LoadHerstellerAuswahlDaten()
        {
            if (!File.Exists(_herstellerAuswahlSteuerDatei))
            {
                return Enumerable.Empty<HerstellerAuswahlDaten>();
            }
            // ReadObject reads the complete object graph before the reader is disposed, so the
            // returned collection does not depend on the reader.
            using (var reader = XmlReader.Create(
                new StringReader(LoadAndDecrypt(_herstellerAuswahlSteuerDatei))))
            {
                return Deserialize(reader);
            }
        }

        private string Decrypt(byte[] bytes)
        {
            using (var transformation = new TripleDESCryptoServiceProvider())
            {
                // The UTF-8 bytes of the constants are used directly as key and IV, so their byte
                // lengths must be ones that TripleDES accepts.
                var decryptor = transformation.CreateDecryptor(
                    Encoding.UTF8.GetBytes(Key),
                    Encoding.UTF8.GetBytes(IV));
                using (var memStream = new MemoryStream())
                {
                    var csDecrypt = new CryptoStream(memStream, decryptor, CryptoStreamMode.Write);
                    csDecrypt.Write(bytes, 0, bytes.Length);
                    // FlushFinalBlock decrypts the last padded block and removes the padding.
                    // Without it, the final bytes would be missing from memStream. Wrong key or
                    // corrupted data surfaces here as a CryptographicException.
                    csDecrypt.FlushFinalBlock();
                    csDecrypt.Close();
                    // MemoryStream.ToArray still returns the data after the CryptoStream has
                    // closed the underlying stream.
                    var result = memStream.ToArray();
                    var startIndex = 0;
                    // Skips the UTF-8 byte order mark EF BB BF when it is present, so the XML text
                    // does not begin with U+FEFF.
                    if (result[0] == 0xEF && result[1] == 0xBB && result[2] == 0xBF)
                    {
                        startIndex = 3;
                    }

                    return Encoding.UTF8.GetString(result, startIndex, result.Length - startIndex);
                }
            }
        }

        private string LoadAndDecrypt(string filename)
        {
            var enryptedDataToLoad = File.ReadAllBytes(filename);
            return Decrypt(enryptedDataToLoad);
        }

        private IEnumerable<HerstellerAuswahlDaten> Deserialize(XmlReader reader)
        {
            var herstellerAuswahlDatenSerializer = CreateHerstellerAuswahlDatenSerializer();
            var daten = (IEnumerable<HerstellerAuswahlDaten>)
                herstellerAuswahlDatenSerializer.ReadObject(reader);
            return daten;
        }


        /// <summary>
        /// Writes indented UTF-8 XML and replaces any existing file of that name.
        /// </summary>
        public static void SaveHerstellerDaten(
            IEnumerable<HerstellerAuswahlDaten> daten, string fileName)
        {
            using (var writer = new XmlTextWriter(fileName, Encoding.UTF8) {Formatting = Formatting.Indented})
            {
                var herstellerDatenSerializer = CreateHerstellerAuswahlDatenSerializer();
                herstellerDatenSerializer.WriteObject(writer, daten);
            }
        }

        /// <summary>
        /// Load and save share this serializer type, so both agree on the root element and item
        /// names.
        /// </summary>
        private static DataContractSerializer CreateHerstellerAuswahlDatenSerializer()
        {
            return new DataContractSerializer(
                typeof(IEnumerable<HerstellerAuswahlDaten>));
        }
    }
}
