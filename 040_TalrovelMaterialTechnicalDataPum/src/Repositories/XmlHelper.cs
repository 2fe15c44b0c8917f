/*
 * Static helpers for file names and XML. One replaces characters that are invalid in file names
 * with underscores. The other two append a named attribute or a text-only child element to an
 * existing node, creating them through the node's owner document.
 */
using System.IO;
using System.Xml;

namespace Talrovel.Material.TechnicalData.PumpProviders.Repositories
{
    internal class XmlHelper
    {
        public static string NormalizeFileName(string filename)
        {
            for (int index = 0; index < filename.Length; ++index)
            {
                char ch = filename[index];
                foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
                {
                    // Each invalid character is replaced by one underscore at the same position,
                    // so the length stays the same and the index remains valid. For example, "a/b"
                    // becomes "a_b".
                    if (ch == invalidFileNameChar)
                        filename = filename.Remove(index, 1).Insert(index, "_");
                }
            }
            return filename;
        }

        public static void WriteAttribute(XmlNode node, string Name, string Value)
        {
            // OwnerDocument is null for an XmlDocument itself, so node must belong to a document.
            XmlAttribute attribute = node.OwnerDocument.CreateAttribute(Name);
            attribute.Value = Value;
            node.Attributes.Append(attribute);
        }

        public static void WriteNode(XmlNode node, string Name, string Value)
        {
            XmlElement element = node.OwnerDocument.CreateElement(Name);
            element.InnerText = Value;
            node.AppendChild((XmlNode)element);
        }
    }
}
