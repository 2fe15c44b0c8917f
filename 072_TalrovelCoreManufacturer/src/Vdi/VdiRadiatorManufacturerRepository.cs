/*
 * Translates names from VdiRadiatorManufacturers.xml into manufacturer ids. The constructor
 * deserializes the file's VdiManufacturer array and flattens each entry's VdiNames into one
 * dictionary keyed by name. The dictionary is static, so only the first successful construction
 * reads a file. Later instances reuse it, even when they pass another dataPath. GetManufacturerId
 * then answers lookups from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Talrovel.Core.Manufacturer.Vdi
{
    public class VdiRadiatorManufacturerRepository
    {
        private const string VdiRadiatorManufacturersFilename = "VdiRadiatorManufacturers.xml";

        public VdiRadiatorManufacturerRepository(string dataPath)
        {
            // A failed load leaves the dictionary null, so the next construction tries again.
            if (VdiManufacturers != null) { return; }

            var filename = Path.Combine(dataPath, VdiRadiatorManufacturersFilename);
            var manufacturers = new Dictionary<string, string>();

            try
            {
                var vdiManufacturers = Load(filename);
                foreach (var vdiManufacturer in vdiManufacturers)
                {
                    foreach (var vdiName in vdiManufacturer.VdiNames)
                    {
                        // Add throws if two entries share a name. That aborts the whole load, and
                        // no partial map is stored.
                        manufacturers.Add(vdiName, vdiManufacturer.ManufacturerId);
                    }
                }

                VdiManufacturers = manufacturers;
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception that carries the file name and the
                // original message.
                throw new Exception(
                    $"Die Datei '{filename}' konnte nicht gelesen werden. Exception: " +
                    $"{e.Message}");
            }
        }

        /// <summary>
        /// A null name is looked up as the empty string. Unknown names return null, and matching is
        /// case-sensitive.
        /// </summary>
        public string GetManufacturerId(string vdiManufacturerName)
        {
            if(!VdiManufacturers.ContainsKey(vdiManufacturerName ?? string.Empty))
            {
                return null;
            }

            return VdiManufacturers[vdiManufacturerName];
        }

        private static IDictionary<string, string> VdiManufacturers { get; set; }

        private VdiManufacturer[] Load(string fileName)
        {
            using (var streamReader = new StreamReader(fileName, Encoding.UTF8))
            {
                // For an array type, XmlSerializer expects a root element named
                // ArrayOfVdiManufacturer by default.
                var xmlSerializer = new XmlSerializer(typeof(VdiManufacturer[]), new[] { typeof(VdiManufacturer) });
                return ((VdiManufacturer[])xmlSerializer.Deserialize(streamReader));
            }
        }
    }
}
