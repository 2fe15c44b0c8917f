/*
 * Model of one named product set, with its own article link, parts and equality conditions. The
 * arrays stay null when the source XML lacks them. ToString yields the name.
 */
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.ProductSet;

public class ProductSet
{
    public string Name { get; set; }
    public ArticleLink ArticleLink { get; set; }
    public ProductSetPart[] ProductSetParts { get; set; }
    public EqualityProductSetCondition[] ProductSetConditions { get; set; }

    public override string ToString()
    {
        return Name;
    }
}
