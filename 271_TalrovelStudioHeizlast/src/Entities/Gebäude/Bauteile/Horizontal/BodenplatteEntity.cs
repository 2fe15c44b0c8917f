/*
 * Registers the base-slab component ("Bodenplatte", layer key "DEND_HL_BA") as a horizontal
 * component of type BauteilTyp.BA. It reports itself as a floor but neither as a ceiling nor as a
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
    [CadEntityRegistration("BodenplatteEntity", "Bodenplatte", "DEND_HL_BA")]
    public class BodenplatteEntity : HorizontalesBauteilEntity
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
        /// Sharing IsBoden = true puts the slab in the same group as BodenEntity and
        /// AbzugsflaecheEntity wherever that flag is checked.
        /// </summary>
        [XmlIgnore]
        public override bool IsBoden
        {
            get { return true; }
        }

        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.BA;
        }
    }
}
