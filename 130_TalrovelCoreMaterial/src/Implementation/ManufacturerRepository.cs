/*
 * Holds a fixed array of manufacturer records and answers lookups from it. The records are either
 * read from the material folder's manufacturer CSV and filtered to one assortment, or passed in
 * directly. Logo paths are built from the same material folder.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Core.Material.Model;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Persistence.Services;

namespace Talrovel.Core.Material.Implementation
{
    /// <summary>
    /// The manufacturers of the material folder: the rows of its manufacturer.csv for one
    /// assortment, or a given list; logos lie in data/&lt;manufacturer&gt;/logo.
    /// </summary>
    public class ManufacturerRepository : IManufacturerRepository
    {
        private readonly string _materialPath;
        private readonly ManufacturerData[] _manufacturers;

        /// <summary>
        /// Keeps only rows whose assortment id matches ignoring case; a null assortment id keeps
        /// only rows whose own assortment id is null.
        /// </summary>
        public ManufacturerRepository(string materialPath, AssortmentId assortmentId)
            : this(materialPath, ManufacturerDataUtils.Read(ManufacturerDataUtils.GetManufacturerCsvFilePath(materialPath))
                .Where(m => string.Equals(m.AssortmentId, assortmentId?.ToString(), StringComparison.OrdinalIgnoreCase))
                .ToArray())
        {
        }

        public ManufacturerRepository(string materialPath, ManufacturerData[] manufacturers)
        {
            _materialPath = materialPath;
            _manufacturers = manufacturers;
        }

        public ManufacturerData[] GetManufacturers()
        {
            return _manufacturers;
        }

        public string TryGetLogoFilePath(ManufacturerId manufacturerId, string logoPath)
        {
            if (string.IsNullOrEmpty(logoPath))
            {
                return null;
            }

            // GetFullPath normalizes the combined path; a logo file that does not exist yields
            // null rather than a path.
            var logoFile = Path.GetFullPath(Path.Combine(_materialPath, "data", manufacturerId, "logo", logoPath));
            return File.Exists(logoFile) ? logoFile : null;
        }

        public ManufacturerData TryGetManufacturer(ManufacturerId manufacturerId)
        {
            // Matches case-insensitively and returns the first match, or null if none matches.
            return _manufacturers.FirstOrDefault(m => string.Equals(m.ManufacturerId, manufacturerId, StringComparison.OrdinalIgnoreCase));
        }
    }
}
