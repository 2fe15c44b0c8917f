/*
 * Builds a manufacturer repository whose list puts the given ids first, in the given order,
 * followed by all remaining manufacturers ordered by name; the ids can come from an XML file.
 */
using System.Linq;
using System.Xml;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Core.Material.Model;

namespace Talrovel.Core.Material.Implementation
{
    public class SortedManufacturerRepository : ManufacturerRepository
    {
        public SortedManufacturerRepository(IManufacturerRepository manufacturerRepository, string[] manufacturerIdsSortedByPriority, string materialPath)
            : base(materialPath, Sort(manufacturerRepository, manufacturerIdsSortedByPriority))
        {
        }

        private static ManufacturerData[] Sort(IManufacturerRepository manufacturerRepository, string[] manufacturerIdsSortedByPriority)
        {
            var originManufacturers = manufacturerRepository.GetManufacturers();
            // Each id picks its single match, and ids with no match are dropped; two manufacturers
            // sharing an id make SingleOrDefault throw. E.g. ids B, X, A over manufacturers A, B,
            // C, D give B, A, then C, D.
            var sortetManufacturers = manufacturerIdsSortedByPriority
                .Select(id => originManufacturers.SingleOrDefault(m => m.ManufacturerId == id))
                .Where(m => m != null).ToArray();

            var otherManufacturers = originManufacturers.Except(sortetManufacturers).OrderBy(m => m.Name);
            return sortetManufacturers.Concat(otherManufacturers).ToArray();
        }

        public static SortedManufacturerRepository FromFile(string filename, IManufacturerRepository manufacturerRepository, string materialPath)
        {
            var xd = new XmlDocument();
            xd.Load(filename);

            // Reads the text of each Id child under a root manufacturers element, in document
            // order.
            var manufacturers = xd.SelectNodes("manufacturers/Id").OfType<XmlNode>().Select(n => n.InnerText).ToArray();
            return new SortedManufacturerRepository(manufacturerRepository, manufacturers, materialPath);
        }
    }
}
