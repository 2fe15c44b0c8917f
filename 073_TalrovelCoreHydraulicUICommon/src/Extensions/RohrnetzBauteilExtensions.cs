/*
 * Gives a component's description from its chosen article's two short texts, falling back to its
 * display name.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Common.Extensions
{
  public static class RohrnetzBauteilExtensions
  {
    public static string GetBauteilBeschreibung(this IRohrnetzBauteil bauteil, IMaterialRepository materialRepository)
    {
      if (bauteil.AusgelegterArtikel != null)
      {
        // The display name is used when no article is set or the repository finds none for the
        // link.
        var ausgelegterArtikel = materialRepository.TryGetArticle(bauteil.AusgelegterArtikel.ToArticleLink());
        if (ausgelegterArtikel != null)
        {
          return $"{ausgelegterArtikel.ShortText1} {ausgelegterArtikel.ShortText2}";
        }
      }
      return bauteil.DisplayName;
    }
  }
}
