/*
 * Loads pipe-system height limits from an XML file. XmlSerializer maps the PipeSystemMaxHeights
 * root and its repeated PipeSystemMaxHeight elements onto the classes below, and the loader
 * returns the resulting list.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Talrovel.Material.GeodeticHeight.Persistence
{
    /// <summary>
    /// Reads a manufacturer's PipeSystemMaxHeights.xml: a PipeSystemMaxHeights root with one PipeSystemMaxHeight
    /// element per pipe system.
    /// </summary>
    public static class PipeSystemMaxHeightsReader
    {
        /// <summary>
        /// Building an XmlSerializer is costly, so one instance for the root type is created once
        /// and reused for every load.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(PipeSystemMaxHeights));

        public static IEnumerable<PipeSystemMaxHeight> LoadPipeSystemMaxGeodeticHeights(string xmlFilename)
        {
            using (var reader = new StreamReader(xmlFilename))
            {
                return ((PipeSystemMaxHeights)Serializer.Deserialize(reader)).PipeSystemMaxHeight;
            }
        }
    }

    [XmlRoot("PipeSystemMaxHeights")]
    public class PipeSystemMaxHeights
    {
        [XmlElement("PipeSystemMaxHeight")]
        public List<PipeSystemMaxHeight> PipeSystemMaxHeight { get; set; } = new List<PipeSystemMaxHeight>();
    }
}
