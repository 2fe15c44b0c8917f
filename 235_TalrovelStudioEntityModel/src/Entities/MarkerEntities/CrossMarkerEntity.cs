/*
 * Draws an X at the marker position as two separate two-point polylines on the marker layer. Each
 * half-diagonal reaches 0.4 / ViewScale along both axes, and every point keeps the position's Z.
 */
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel.Entities.MarkerEntities;
using System.Windows;

namespace Talrovel.Studio.EntityModel.Entities.MarkerEntities
{
    [CadEntityRegistrationAttribute("CrossMarker", "<CrossMarker>")]
    public class CrossMarkerEntity : PositionMarkerEntity
    {
        protected override void DrawMarker(CadEntity relatedEntity)
        {
            Point3d first1 = this.Position;
            Point3d second1 = new Point3d(first1.X + 0.4 / Document.ViewScale, first1.Y + 0.4 / Document.ViewScale, first1.Z);

            Point3d first2 = new Point3d(first1.X - 0.4 / Document.ViewScale, first1.Y + 0.4 / Document.ViewScale, first1.Z);
            Point3d second2 = new Point3d(first1.X + 0.4 / Document.ViewScale, first1.Y - 0.4 / Document.ViewScale, first1.Z);

            // Example: for Position (10,10) and ViewScale 1, the first line runs from (9.6,9.6) to
            // (10.4,10.4) and the second from (9.6,10.4) to (10.4,9.6).
            CadPolyline polyLine1 = new CadPolyline(new Point3d[] { new Point3d(first1.X - 0.4 / Document.ViewScale, first1.Y - 0.4 / Document.ViewScale, first1.Z), second1 });
            CadPolyline polyLine2 = new CadPolyline(new Point3d[] { first2, second2 });
            polyLine1.Layer = EntityDefaults.MarkerEntityLayer;
            polyLine2.Layer = EntityDefaults.MarkerEntityLayer;

            polyLine1.AddTo(Document);
            polyLine2.AddTo(Document);
        }
    }
}
