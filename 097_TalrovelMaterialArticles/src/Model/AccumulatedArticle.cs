/*
 * Holds one article link paired with its average sales count for a time window. Both values are
 * fixed at construction and never change afterwards.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.Articles.Model
{
    /// <summary>
    /// Provides the avergage quantity of an article over some period of time.
    /// </summary>
    public class AccumulatedArticle
    {
        /// <summary>
        /// Constructs an instance of <see cref="AccumulatedArticle"/>.
        /// </summary>
        /// <param name="articleLink"></param>
        /// <param name="count"></param>
        public AccumulatedArticle(ArticleLink articleLink, double count)
        {
            ArticleLink = articleLink;
            // The count is stored exactly as given. It is an average rather than a total, so
            // values below one are normal, and no range check is made.
            Count = count;
        }

        /// <summary>
        /// The <see cref="ArticleLink"/>.
        /// </summary>
        public ArticleLink ArticleLink { get; }

        /// <summary>
        /// The average number of sales in the given time window.
        /// </summary>
        /// <example>If two articles were sold on two days in a time window that covers four days, then <see cref="Count"/> will be <c>0.5</c>.</example>
        public double Count { get; }
    }
}
