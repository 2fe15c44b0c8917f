/*
 * Builds an in-memory list of manufacturers from a directory tree in which each immediate
 * subdirectory may hold a manufacturer.xml file. Each file is parsed by XmlManufacturerSerializer,
 * together with the path of a logo file in the same subdirectory.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Persistence.Xml;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class XmlPerDirectoryManufacturerRepository : IManufacturerRepository
    {
        private readonly Manufacturer[] _manufacturers;

        public XmlPerDirectoryManufacturerRepository(string directory)
        {
            // ToArray runs the lazy Load iterator to the end, so every file is read here in the
            // constructor and any IO or parse error is thrown from it.
            _manufacturers = Load(directory).ToArray();
        }

        private IEnumerable<Manufacturer> Load(string directory)
        {
            var directories = Directory.EnumerateDirectories(directory);
            foreach (var dir in directories)
            {
                var xmlFile = Path.Combine(dir, "manufacturer.xml");
                // Subdirectories without manufacturer.xml are skipped, and nested subdirectories
                // are not searched.
                if (File.Exists(xmlFile))
                {
                    using (var stream = new FileStream(xmlFile, FileMode.Open, FileAccess.Read))
                    {
                        // The logo path is only built and passed on; whether the file exists is
                        // not checked.
                        var logo = Path.Combine(dir, "logo", "logo.png");
                        yield return XmlManufacturerSerializer.ReadManufacturer(stream, logo);
                    }
                }
            }
        }
        public Manufacturer[] GetManufacturers()
        {
            // The same array instance is returned on every call, so all callers share it.
            return _manufacturers;
        }
    }
}
