/*
 * Registers the floor component ("Fußboden", layer key "DEND_HL_FB") as a horizontal component of
 * type BauteilTyp.FB. It is flagged as a floor only and is shown in the 3D view.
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
    [CadEntityRegistration("BodenEntity", "Fußboden", "DEND_HL_FB")]
    public class BodenEntity : HorizontalesBauteilEntity
    {
        /// <summary>
        /// Among the flat horizontal classes here, only BodenEntity sets IsVisibleIn3DView to true.
        /// Of the roof classes, DachEntity, DachfensterEntity and GaubeEntity also set it to true,
        /// while PrimaerDachBaseEntity sets it to false.
        /// </summary>
        [XmlIgnore]
        public override bool IsVisibleIn3DView
        {
            get { return true; }
        }

        [XmlIgnore]
        public override bool IsDeckeOrDach
        {
            get { return false; }
        }

        [XmlIgnore]
        public override bool IsDecke
        {
            get { return false; }
        }

        [XmlIgnore]
        public override bool IsBoden
        {
            get { return true; }
        }

        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.FB;
        }
    }
}
