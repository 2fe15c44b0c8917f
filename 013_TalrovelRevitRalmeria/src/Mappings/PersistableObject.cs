/*
 * Base class for types stored as XML with XmlSerializer. Its static generic helpers read a T from
 * a file or a string and write one to a file. Loading from a file wraps any failure in an
 * Exception whose message names the file, while loading from a string lets serializer errors
 * escape to the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Talrovel.Revit.Ralmeria.Mappings
{
    public class PersistableObject
    {
        /// <summary>
        /// Load the object from file
        /// </summary>
        /// <param name="fileName">The file name to load the object from</param>
        /// <returns>Loaded typed object</returns>
        public static T LoadFromFile<T>(string fileName) where T : PersistableObject, new()
        {
            try
            {
                using (FileStream fileStreameame = System.IO.File.OpenRead(fileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    return serializer.Deserialize(fileStreameame) as T;
                }
            }
            catch (Exception ex)
            {
                // The inner exception is kept, so the underlying IO or XML error can still be
                // inspected.
                throw new Exception("Datei '" + fileName + "':\n" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Load the object from a given string (from Http).
        /// </summary>
        /// <param name="text">The string to load the object from</param>
        /// <returns>Loaded typed object</returns>
        public static T LoadFromString<T>(string text) where T : PersistableObject, new()
        {
            T theObject;
            // Unlike LoadFromFile, errors here are not wrapped, so callers see the raw
            // XmlSerializer exception.
            using (TextReader reader = new StringReader(text))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                theObject = serializer.Deserialize(reader) as T;
            }
            return theObject;
        }

        public static void SaveToFile<T>(string fileName, object objectToSerialize) where T : PersistableObject
        {
            // FileMode.Create replaces any existing file contents.
            using (FileStream fileStreameame = new FileStream(fileName, FileMode.Create))
            {
                // Writes indented XML encoded as UTF-8.
                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings()
                {
                    Encoding = Encoding.UTF8,
                    Indent = true,
                };
                using (XmlWriter xmlWriter = XmlWriter.Create(fileStreameame, xmlWriterSettings))
                {
                    // The serializer is built for T rather than for the runtime type of
                    // objectToSerialize, so the object is expected to be a T.
                    XmlSerializer serializer = new XmlSerializer(typeof(T));

                    serializer.Serialize(xmlWriter, objectToSerialize);
                }
            }
        }
    }
}
