/*
 * Reads splitting lists from XML files by deserializing each file into a SplittingFile. Each list
 * is copied with its entries sorted by Size, largest first. LoadStückelungsListen joins the lists
 * of several files into one array, in file order.
 */
using Talrovel.Material.PipeSPlitting.Persistence;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Talrovel.Material.PipeSplitting
{
    internal class PipeSplittingListReader
    {
        public static SplittingList[] LoadStückelungsListen(string[] stückelungsListenFiels)
        {
            return stückelungsListenFiels.SelectMany(LoadStückelungsListenFromXmlFile).ToArray();
        }

        public static IEnumerable<SplittingList> LoadStückelungsListenFromXmlFile(string xmlFilename)
        {
            var serializer = new XmlSerializer(typeof(SplittingFile));
            SplittingFile result;
            using (var streamReader = new StreamReader(xmlFilename))
            using (var reader = XmlReader.Create(streamReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                result = (SplittingFile)serializer.Deserialize(reader);
            }

            // The Select is lazy, so the sorted copies are built again on each enumeration;
            // callers here materialize it with ToArray.
            return result.SplittingList.Select(
                l => new SplittingList
                {
                    Description = l.Description,
                    Splitting = l.Splitting.OrderByDescending(s => s.Size).ToArray()
                });
        }
    }
}
