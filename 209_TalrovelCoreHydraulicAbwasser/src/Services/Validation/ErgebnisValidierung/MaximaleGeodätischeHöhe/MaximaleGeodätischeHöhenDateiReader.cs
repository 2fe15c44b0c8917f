namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.MaximaleGeodätischeHöhe
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// The <see cref="MaximaleGeodätischeHöhenDateiReader"/> class deserializes the xml file containing a list of pipe system
    /// names and their respective maximal geodaetic elevation.
    /// </summary>
    /// <remarks>
    /// Id 7039: For the hydraulic result validation the 2.04 m violation should not be checked for all pipe systems.
    /// There should a list of exceptions should be defined.
    /// </remarks>
    internal class MaximaleGeodätischeHöhenDateiReader
    {
        /// <summary>
        /// Loads the rohrsystem maximum heights from XML file.
        /// </summary>
        /// <param name="xmlFilename">The filename of the XML file containing allowed geodaetic altitudes of pipe systems.</param>
        /// <returns>List containing all data from the XML file.</returns>
        public static IEnumerable<RohrsystemMaxHöhe> LoadRohrsystemMaxHöhenFromXmlFile(string xmlFilename)
        {
            RohrsystemMaxHöhen helper;
            var mySerializer = new XmlSerializer(typeof(RohrsystemMaxHöhen));
            using (var myStreamReader = new StreamReader(xmlFilename))
            {
                helper = (RohrsystemMaxHöhen)mySerializer.Deserialize(myStreamReader);
            }

            return helper.RohrsystemMaxHöhe.Select(l => new RohrsystemMaxHöhe()
            {
                RohrsystemId = l.RohrsystemId,
                MaxHöhe = l.MaxHöhe,
                RohrsystemDisplayName = l.RohrsystemDisplayName,
                HerstellerVerweis = l.HerstellerVerweis
            });
        }
    }
}
