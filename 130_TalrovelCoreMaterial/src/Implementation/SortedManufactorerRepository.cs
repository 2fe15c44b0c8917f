/*
 * Reorders another repository's manufacturers once, at construction: manufacturers whose ids are
 * in the priority list come first in list order, and the rest follow sorted by name.
 */
using System.Linq;
using System.Xml;

using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;


namespace Talrovel.Core.Material.Implementation
{
    public class SortedManufactorerRepository : IManufacturerRepository
    {
        private readonly Manufacturer[] _manufacturer;

        public SortedManufactorerRepository(IManufacturerRepository manufacturerRepository, string[] manufacturerIdsSortedByPriority)
        {
            var originManufacturers = manufacturerRepository.GetManufacturers()
                .ToArray();
            // Ids with no match are dropped. SingleOrDefault throws if two manufacturers share an
            // id, and a repeated id adds that manufacturer twice.
            _manufacturer = manufacturerIdsSortedByPriority
                .Select(id => originManufacturers.SingleOrDefault(m => m.Id == id))
                .Where(m => m != null)
                .ToArray();

            var manufacturerSortedByRest = originManufacturers.Except(_manufacturer)
                .OrderBy(m => m.Name);

            _manufacturer = _manufacturer.Concat(manufacturerSortedByRest)
                .ToArray();
        }

        /// <summary>
        /// Every call returns the same cached array, so a caller's changes are seen by later
        /// callers.
        /// </summary>
        public Manufacturer[] GetManufacturers()
        {
            return _manufacturer;
        }

        public static SortedManufactorerRepository FromFile(string filename, IManufacturerRepository manufacturerRepository)
        {
            var doc = new XmlDocument();
            doc.Load(filename);
            // The root element must be manufacturers, and each direct Id child gives one id, in
            // document order.
            var manufacturerIds = doc.SelectNodes("manufacturers/Id")
                .OfType<XmlNode>()
                .Select(n => n.InnerText)
                .ToArray();

            return new SortedManufactorerRepository(manufacturerRepository, manufacturerIds);
        }
    }
}
