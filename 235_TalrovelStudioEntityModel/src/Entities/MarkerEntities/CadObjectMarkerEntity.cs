/*
 * Marks an entity by drawing a recolored copy of its graphic. DrawMarker clones the marked
 * entity's CadObject, stores the clone in this marker's CadObject, applies this marker's Color (B1
 * unless changed) and adds the clone to the document. Both properties are XmlIgnore, so neither is
 * serialized.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.Geometry;
using Talrovel.Studio.CadApi;
using Teigha.DatabaseServices;
using System.Xml.Serialization;

namespace Talrovel.Studio.EntityModel.Entities.MarkerEntities
{
    [CadEntityRegistrationAttribute("CadObjectMarker", "<CadObjectMarker>")]
    public class CadObjectMarkerEntity : MarkerEntity
    {
        private CadGraphicObject _CadObject;

        [XmlIgnore]
        public CadGraphicObject CadObject
        {
            get { return _CadObject; }
            set
            {
                _CadObject = value;
                OnPropertyChanged("CadObject");
            }
        }

        private CadColor _Color = CadColor.B1;

        [XmlIgnore]
        public CadColor Color
        {
            get { return _Color; }
            set
            {
                _Color = value;
                OnPropertyChanged("Color");
            }
        }

        protected override void DrawMarker(CadEntity markedEntity)
        {
            CadObject = markedEntity.CadObject.Clone() as CadGraphicObject;
            // The clone is assigned to the property first, which raises its change notification;
            // SetColor and AddTo then act on the stored clone.
            CadObject.SetColor(Color);
            CadObject.AddTo(Document);
        }
    }
}
