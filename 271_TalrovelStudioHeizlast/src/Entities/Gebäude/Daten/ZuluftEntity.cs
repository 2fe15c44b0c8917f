/*
 * Supply air entity, the only shown RaumluftEntity subclass whose IsUeberstroemung returns false,
 * marking it as not an overflow flow.
 */
using System;
using System.Xml.Serialization;
using Teigha.Geometry;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.EntityModel;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [Serializable]
    public class ZuluftEntity : RaumluftEntity
    {
        public override bool IsUeberstroemung()
        {
            return false;
        }
    }
}
