/*
 * Marks an entity by taking its highlight group and cloning it. The clone is colored B1, stored in
 * this marker's CadObject and added to the document, while the group returned by GetHighlightGroup
 * is not recolored here.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel.Entities.MarkerEntities;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.EntityModel.Entities.MarkerEntities
{
    [CadEntityRegistrationAttribute("HighlightMarker", "<HighlightMarker>")]
    public class HighlightMarkerEntity : MarkerEntity
    {
        protected override void DrawMarker(CadEntity relatedEntity)
        {
            CadHighlightGroup cadObject = relatedEntity.GetHighlightGroup();

            cadObject = cadObject.Clone() as CadHighlightGroup;
            cadObject.SetColor(CadColor.B1);

            this.CadObject = cadObject;

            cadObject.AddTo(Document);
        }
    }
}
