/*
 * Wall entity registered as InnenwandEntity. It reports BauteilTyp.IW and hides itself from the 3D
 * view for one wall type.
 */
using System;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    [CadEntityRegistration("InnenwandEntity", "Innenwand", new[] { "DEND_HL_IW" })]
    public class InnenwandEntity : WandEntity
    {
        [ReadOnly(true)]
        [XmlIgnore]
        public override bool IsVisibleIn3DView
        {
            // Hidden in 3D only when Type is WD. It is read-only and excluded from XML, so it is
            // always computed.
            get { return Type != BauteilTyp.WD; }
        }

        public override BauteilTyp? GetBauteilTyp()
        {
            return BauteilTyp.IW;
        }
    }
}
