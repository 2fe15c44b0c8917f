/*
 * Loads and saves a ValidationSkips object as XML at a given file path, creating a new
 * XmlSerializer for each call.
 */
using System.IO;
using System.Xml.Serialization;
using Talrovel.Studio.ProduktFolgenEditor.Model;

namespace Talrovel.Studio.ProduktFolgenEditor.Repositories
{
    internal class ValidationSkipsRepository
    {
        /// <summary>
        /// Throws if the file cannot be opened or its XML does not fit the ValidationSkips shape.
        /// </summary>
        internal static ValidationSkips Load(string anschlussFormKombinationenFilename)
        {
            using (var reader = new StreamReader(anschlussFormKombinationenFilename))
            {
                var serializer = new XmlSerializer(typeof(ValidationSkips));
                return (ValidationSkips)serializer.Deserialize(reader);
            }
        }

        internal static void Save(string anschlussFormKombinationenFilename, ValidationSkips validationSkips)
        {
            // The StreamWriter overwrites any existing file, and disposing it at the end of the
            // block writes out the serialized XML.
            using (var writer = new StreamWriter(anschlussFormKombinationenFilename))
            {
                var serializer = new XmlSerializer(typeof(ValidationSkips));
                serializer.Serialize(writer, validationSkips);
            }
        }
    }
}
