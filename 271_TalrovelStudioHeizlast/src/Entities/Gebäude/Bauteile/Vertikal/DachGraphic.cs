/*
 * Initializes the data entity of a roof graphic, either from an existing DHCI roof component or
 * from values gathered in the drawing, and adds slope handling to the base horizontal-component
 * setup. Both overloads run the base Init first, then write the entity inside an
 * IgnoreHeizlastDocumentChanges scope and end with UpdateDrawing.
 */
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Heizlast.Services.Erfassung;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    public class DachGraphic : HorizontalesBauteilGraphic
    {
        public DachGraphic(HorizontalesBauteilEntity dataEntity) : base(dataEntity)
        {
        }

        public override void Init(IDHCIObjDFBtl dhciDachBauteil, double hatchScale, string hatchPattern)
        {
            base.Init(dhciDachBauteil, hatchScale, hatchPattern);

            using (new IgnoreHeizlastDocumentChanges())
            {
                (DataEntity as DachBaseEntity).Neigung = dhciDachBauteil.Neigung;
                DataEntity.SetPoints(_InitializationPoints);
                DataEntity.UpdateDrawing();
            }
        }

        public override void Init(BauteilTyp uValueType, string uValueKurzBezeichnung, Teigha.Geometry.Point3d[] grippedPoints, Teigha.Geometry.Point3d? neigungsBestimmungsPunkt, double neigung, bool abzugsflaeche, double hatchScale, string hatchPattern, bool isPrimary)
        {
            base.Init(uValueType, uValueKurzBezeichnung, grippedPoints, neigungsBestimmungsPunkt, neigung, abzugsflaeche, hatchScale, hatchPattern, isPrimary);

            using (new IgnoreHeizlastDocumentChanges())
            {
                var baseEntity = DataEntity as DachBaseEntity;
                baseEntity.Neigung = neigung;
                baseEntity.SetZValues(grippedPoints);
                var prim = baseEntity as PrimaerDachBaseEntity;
                if (prim != null)
                    prim.NeigungsBestimmungsPunkt = neigungsBestimmungsPunkt == null ? (Teigha.Geometry.Point3d?)null : neigungsBestimmungsPunkt.Value - grippedPoints[0].GetAsVector();
                baseEntity.UpdateDrawing();
            }
        }
    }
}
