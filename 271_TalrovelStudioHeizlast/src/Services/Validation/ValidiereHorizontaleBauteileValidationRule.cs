/*
 * Reports horizontal building elements whose outline is not a simple polygon, as one
 * NoSimplePolygonError message that lists all of them.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Errors;

namespace Talrovel.Studio.Heizlast.Services.Validation
{
    public static class ValidiereHorizontaleBauteileValidationRule
    {
        public static void ValidateEntities(IEnumerable<CadEntity> zuPrüfendeEntities, IMessageCollection messageCollection)
        {
            // Keeps each HorizontalesBauteilEntity whose polyline fails IsSimplePolygon within the
            // Heizlast tolerance, such as a self-intersecting outline. Entities of other types are
            // not checked.
            var ignorierteEntities = (from t in zuPrüfendeEntities.OfType<HorizontalesBauteilEntity>()
                    let cadPolyLine = t.GetCadObject() as CadPolyLine
                    select new { entity = t, polyline = cadPolyLine})
                .Where(a => !a.polyline.PolylineCurve3d.IsSimplePolygon(HeizlastTolerance.Instance.Tolerance))
                .Select(a => a.entity).ToList();

            // Nothing is added when every element passes, so the collection only changes when at
            // least one outline is rejected.
            if (!ignorierteEntities.Any())
                return;

            var nspe = new NoSimplePolygonError("Unzulässige Bauteile. Es sind nur einfache geschlossene Polygone erlaubt. Bitte Bauteile löschen und neu erstellen.", ignorierteEntities, "Unzulässiges Bauteil. Es sind nur einfache geschlossene Polygone erlaubt. Bitte Bauteil löschen und neu erstellen.");
            messageCollection.Add(nspe, true);
        }
    }
}
