/*
 * A position marker that holds a Text and a TextColor, where the color defaults to B1 and is not
 * serialized; DrawMarker draws nothing. Setting Text raises its change notification and then calls
 * UpdateAttributesBlockReference. The block name and font height are exposed as public constants.
 */
using System;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Teigha.Geometry;
using Talrovel.Studio.CadApi;
using Teigha.DatabaseServices;
using System.Xml.Serialization;

namespace Talrovel.Studio.EntityModel.Entities.MarkerEntities
{
    [CadEntityRegistrationAttribute("TextMarker", "<TextMarker>")]
    public class TextMarkerEntity : PositionMarkerEntity
    {

        #region Constants
        public const String _BlockName = "TextMarkerBlock";
        public const Double FontHeight = 0.08d;
        #endregion Constants

        #region private Properties

        String _Text;
        CadColor _TextColor = CadColor.B1;

        #endregion private Properties

        #region Public Properties

        [CadTextAttributeBinding]
        public String Text
        {
            get { return _Text; }
            set
            {
                _Text = value;
                OnPropertyChanged("Text");
                // UpdateAttributesBlockReference runs after OnPropertyChanged, so listeners are
                // notified of the new Text before the update is called.
                this.UpdateAttributesBlockReference();
            }
        }

        [XmlIgnore]
        public CadColor TextColor
        {
            get { return _TextColor; }
            set
            {
                _TextColor = value;
                OnPropertyChanged("TextColor");
            }
        }


        #endregion Public Properties

        protected override void DrawMarker(CadEntity markedEntity)
        {

        }
    }
}
