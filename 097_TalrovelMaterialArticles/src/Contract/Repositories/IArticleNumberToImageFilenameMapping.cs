/*
 * Maps article numbers to image file names and lists the numbers it covers.
 */
namespace Talrovel.Material.Articles.Contract.Repositories
{
	public interface IArticleNumberToImageFilenameMapping
	{
		string[] ArticleNumbers { get; }
		string TryGetFilename(string articleNumber);
	}
}
