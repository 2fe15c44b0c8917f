/*
 * A position marker that carries a Text value, which starts as an empty string and raises a change
 * notification on every assignment; its DrawMarker override draws nothing, so this marker adds no
 * graphics of its own.
 */
using System;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using System.Windows;

namespace Talrovel.Studio.EntityModel.Entities.MarkerEntities
{
    [CadEntityRegistrationAttribute("ArrowMarker", "<ArrowMarker>")]
    public class ArrowMarkerEntity : PositionMarkerEntity
    {
        String _Text = String.Empty;

        [CadTextAttributeBinding]
        public String Text
        {
            get { return _Text; }
            set
            {
                _Text = value;
                OnPropertyChanged("Text");
            }
        }


        protected override void DrawMarker(CadEntity relatedEntity)
        {

        }

    }
}
