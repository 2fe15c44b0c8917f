/*
 * Returns the shared quantity kind of an accessory rule's articles, or Relative when the rule has
 * no articles.
 */
using System;
using System.Linq;
using Talrovel.Material.Articles.Model.Accessories;

namespace Talrovel.Common.Partslist.Services.Zubehör
{
  public static class AccessoryRuleExtensions
  {
    public static ArticleKind GetMengenAngabenType(this AccessoryRule rule)
    {
      if (!rule.Articles.Any())
        return ArticleKind.Relative; //Fehlerfall: AccessoryArticles leer.

      ArticleKind defaultValue = rule.Articles.First().Kind;

      // A rule that mixes kinds throws ArgumentException, which callers do not catch.
      if (rule.Articles.Any(a => a.Kind != defaultValue))
        throw new ArgumentException("Alle Artikel müssen die gleiche Mengenangabe-Art haben.");

      return defaultValue;
    }
  }
}
