/*
 * Model of one product set part: a name plus an article link, and ToString returns the name.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.ProductSet;

public class ProductSetPart
{
    public string Name { get; set; }
    public ArticleLink ArticleLink { get; set; }

    public override string ToString()
    {
        return Name;
    }
}
