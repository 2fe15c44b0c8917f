/*
 * Builds one CSV document-reference repository per top-level subdirectory of a root directory,
 * once, at construction. Each is keyed by the lowercased directory name and reads
 * Dokumente\documents.csv inside that subdirectory. Lookups go through a ByManufacturerId
 * dictionary, so directories created later are not seen.
 */
namespace Talrovel.Material.Articles.Persistence.Repositories
{
    using System.IO;
    using System.Linq;
    using Contract;
    using Contract.Repositories;

    public class ByManufacturerFileReferenceRepository : IByManufacturerId<IFileReferenceRepository>
    {
        private readonly ByManufacturerId<IFileReferenceRepository> _byManufacturerIdRepository;

        public ByManufacturerFileReferenceRepository(string rootDirectory)
        {
            string[] manufacturerIds = GetManufacturerIds(rootDirectory);

            var documentReferenceRepositories = 
                manufacturerIds.ToDictionary(
                    id => id,
                    id => (IFileReferenceRepository) new CsvFileReferenceRepository(Path.Combine(rootDirectory, id, @"Dokumente\documents.csv")));

            _byManufacturerIdRepository = new ByManufacturerId<IFileReferenceRepository>(documentReferenceRepositories);
        }

        private static string[] GetManufacturerIds(string rootDirectory)
        {
            var directories = Directory.EnumerateDirectories(rootDirectory, "*", SearchOption.TopDirectoryOnly);

            // Keys are lowercased and the dictionary uses the default case-sensitive comparer, so
            // TryGet("ACME") finds nothing for a directory named Acme unless the caller lowercases
            // first.
            string[] manufacturerIds = 
                directories
                    .Select(d => Path.GetFileName(d)?.ToLowerInvariant())
                    .Where(x => x != null)
                    .ToArray();
            return manufacturerIds;
        }

        public IFileReferenceRepository TryGet(string manufacturerId)
        {
            return _byManufacturerIdRepository.TryGet(manufacturerId);
        }
    }
}
