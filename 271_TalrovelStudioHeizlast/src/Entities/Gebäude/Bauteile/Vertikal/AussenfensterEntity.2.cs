/*
 * Exterior window entity based on FensterEntity whose GetBauteilTyp override returns null, the
 * same as the base default.
 */
using System;
using System.Xml.Serialization;
using Teigha.Geometry;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.EntityModel;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    public class AussenfensterEntity : FensterEntity
    {
        public override BauteilTyp? GetBauteilTyp()
        {
            return null;
        }
    }
}
