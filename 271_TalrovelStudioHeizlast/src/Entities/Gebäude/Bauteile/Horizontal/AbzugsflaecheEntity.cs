/*
 * Registers the deduction-area component ("Abzugsfläche", layer key "DEND_HL_AB") as a horizontal
 * component of type BauteilTyp.AB. It reports itself as a floor but neither as a ceiling nor as a
 * roof.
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
    [CadEntityRegistration("AbzugsflaecheEntity", "Abzugsfläche", "DEND_HL_AB")]
    public class AbzugsflaecheEntity : HorizontalesBauteilEntity
    {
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

        /// <summary>
        /// IsBoden is true here as well as in BodenEntity and BodenplatteEntity, so any check on
        /// IsBoden groups a deduction area with the floors.
        /// </summary>
        [XmlIgnore]
        public override bool IsBoden
        {
            get { return true; }
        }

        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.AB;
        }
    }
}
