/*
 * Registers the ceiling component ("Decke", layer key "DEND_HL_DE") as a flat horizontal component
 * of type BauteilTyp.DE. It is flagged as a ceiling and as ceiling-or-roof, but not as a floor.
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
    [CadEntityRegistration("DeckeEntity", "Decke", "DEND_HL_DE")]
    public class DeckeEntity : HorizontalesBauteilEntity
    {
        /// <summary>
        /// IsDeckeOrDach is true here as for the roof classes, while IsDecke separates ceilings
        /// from roofs, whose IsDecke is false.
        /// </summary>
        [XmlIgnore]
        public override bool IsDeckeOrDach
        {
            get { return true; }
        }

        [XmlIgnore]
        public override bool IsDecke
        {
            get{ return true; }
        }

        [XmlIgnore]
        public override bool IsBoden
        {
            get { return false; }
        }

        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.DE;
        }
    }
}
