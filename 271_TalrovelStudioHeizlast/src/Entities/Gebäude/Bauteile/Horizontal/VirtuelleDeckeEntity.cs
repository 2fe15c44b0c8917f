/*
 * Registers the ceiling opening or virtual ceiling ("Deckendurchbruch/Virtuelle Decke", layer key
 * "DEND_HL_DD") with type BauteilTyp.DD. It carries the same classification flags as DeckeEntity:
 * ceiling and ceiling-or-roof, but not floor.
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
    [CadEntityRegistration("VirtuelleDeckeEntity", "Deckendurchbruch/Virtuelle Decke", "DEND_HL_DD")]
    public class VirtuelleDeckeEntity : HorizontalesBauteilEntity
    {
        /// <summary>
        /// With the same flags as DeckeEntity, only GetBauteilTyp tells a virtual ceiling apart
        /// from a real one.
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
            return BauteilTyp.DD;
        }
    }
}
