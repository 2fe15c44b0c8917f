/*
 * Returns all file references as one array, with no filter parameter.
 */
namespace Talrovel.Material.Articles.Contract.Repositories
{
   public interface IFileReferenceRepository
   {
       FileReference[] GetFileReferences();
   }
}
