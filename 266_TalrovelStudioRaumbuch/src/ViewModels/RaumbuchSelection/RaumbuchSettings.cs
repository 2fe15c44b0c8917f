/*
 * Stores a single setting, the room book file name, and reads or writes it as a small XML file.
 */
using System.IO;
using System.Xml;

namespace Talrovel.Studio.Raumbuch.ViewModels.RaumbuchSelection
{
    [System.Serializable()]
    public class RaumbuchSettings
    {
        public string RaumbuchDateiname { get; }

        public RaumbuchSettings(string raumbuchDateiname)
		{
			RaumbuchDateiname = raumbuchDateiname;
        }

        public static RaumbuchSettings LoadFromFile(string filename)
		{
			string raumbuchDateiname = null;

			// A missing file, or a file without the RaumbuchDateiname element, yields settings
			// with a null file name.
			if (File.Exists(filename))
			{
				var doc = new XmlDocument();
				doc.Load(filename);

				var raumbuchDateinameNode = TryGetRaumbuchDateinameNode(doc);

				raumbuchDateiname = raumbuchDateinameNode?.InnerText;
		   }
			return new RaumbuchSettings(raumbuchDateiname);
		}

		public static void SaveToFile(RaumbuchSettings settings, string filename)
		{
			var doc = new XmlDocument();
			// The template supplies the element structure that the XPath lookup below fills in.
			doc.LoadXml(@"<?xml version=""1.0""?>" +
						@"<RaumbuchSettings>" +
						@"<RaumbuchDateiname/>" +
						@"<RaumbuchDateiname/>" +
						@"</RaumbuchSettings>");

			var raumbuchDateianemNode = TryGetRaumbuchDateinameNode(doc);
			// A null file name is written as empty text, so reloading it gives an empty string,
			// not null.
			raumbuchDateianemNode.InnerText = settings.RaumbuchDateiname ?? string.Empty;

			doc.Save(filename);
		}

		private static XmlNode TryGetRaumbuchDateinameNode(XmlDocument doc)
		{
			// The path is relative to the document node, so it matches only under a
			// RaumbuchSettings root element.
			return doc.SelectSingleNode("RaumbuchSettings/RaumbuchDateiname");
		}
	}
}
