namespace Talrovel.Common.ImageRepository.Contracts {
    /// <summary>
    /// Interface defining actions that writes image to repository.
    /// </summary>
    public interface IWriteableImageRepository {
        /// <summary>
        /// Stores the image under the given article link.
        /// </summary>
        void Put(BinaryImage binaryImage, ArticleLink articleLink);
        void Clear();
        /// <summary>
        /// Removes only images belonging to this manufacturer.
        /// </summary>
        void Clear(string manufacturerId);
    }
}
