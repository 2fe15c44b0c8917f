/*
 * Contract for looking up a stored image by its article link.
 */
namespace Talrovel.Common.ImageRepository.Contracts {
	public interface IReadableImageRepository {
		BinaryImage Get (ArticleLink articleLink);
	}
}
