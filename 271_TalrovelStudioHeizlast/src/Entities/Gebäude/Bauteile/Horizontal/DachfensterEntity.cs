/*
 * Registers the roof-window component ("Dachfenster", layer key "DEND_HL_DF") with type
 * BauteilTyp.DF. It inherits the sloped-corner handling of DachBaseEntity and is shown in the 3D
 * view.
 */
using System;
using System.Xml.Serialization;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.CadApi.GraphicPrimitives;
using System.Windows.Media.Media3D;
using Talrovel.Common.Exceptions;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    [Serializable]
    [CadEntityRegistration("DachfensterEntity", "Dachfenster", "DEND_HL_DF")]
    public class DachfensterEntity : DachBaseEntity
    {
        [XmlIgnore]
        public override bool IsVisibleIn3DView
        {
            get { return true; }
        }
        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.DF;
        }
    }
}
