/*
 * Concatenates the file references of several manufacturers into one array, in the order of the
 * given ids.
 */
using System.Collections.Generic;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Material.Articles.Extensions
{
    public static class ByManufacturerFileReferenceRepositoryExtensions
    {
        public static FileReference[] GetAllFileReferences(this IByManufacturerId<IFileReferenceRepository> repository, IEnumerable<string> manufacturerIds)
        {
            var fileReferences = new List<FileReference>();
            foreach (var manufacturerId in manufacturerIds)
            {
                var fileReferenceRepository = repository.TryGet(manufacturerId);
                // Ids without a repository are skipped, and duplicates across manufacturers are
                // kept. An empty id sequence gives an empty array.
                if (fileReferenceRepository != null)
                {
                    fileReferences.AddRange(fileReferenceRepository.GetFileReferences());
                }
            }
            return fileReferences.ToArray();
        }
    }
}
