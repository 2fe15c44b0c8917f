/*
 * Draws a circle on the marker layer, centered at the marker position.
 */
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel.Entities.MarkerEntities;
using System.Windows;

namespace Talrovel.Studio.EntityModel.Entities.MarkerEntities
{
    [CadEntityRegistrationAttribute("CircleMarker", "<CircleMarker>")]
    public class CircleMarkerEntity : PositionMarkerEntity
    {
        protected override void DrawMarker(CadEntity relatedEntity)
        {

            // The radius is 0.4 divided by the document's ViewScale, so a ViewScale of 2 gives a
            // radius of 0.2.
            CadCircle circle = new CadCircle(this.Position, 0.4 / Document.ViewScale);
            circle.Layer = EntityDefaults.MarkerEntityLayer;
            circle.AddTo(Document);

        }
    }
}
