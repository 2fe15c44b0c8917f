/*
 * Registers the roof component ("Dach", layer key "DEND_HL_DA") with type BauteilTyp.DA. It
 * inherits its per-corner heights from DachBaseEntity and is shown in the 3D view.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Media.Media3D;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Common.Exceptions;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal
{
    [Serializable]
    [CadEntityRegistration("DachEntity", "Dach", "DEND_HL_DA")]
    public class DachEntity : DachBaseEntity
    {
        [XmlIgnore]
        public override bool IsVisibleIn3DView
        {
            get { return true; }
        }

        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.DA;
        }
    }
}
