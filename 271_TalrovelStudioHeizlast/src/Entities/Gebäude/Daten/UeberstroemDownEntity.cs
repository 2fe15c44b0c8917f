/*
 * Overflow air entity whose IsUeberstroemung override returns true, the same as the RaumluftEntity
 * default.
 */
using System;
using System.Xml.Serialization;
using Teigha.Geometry;
using Talrovel.Interface.DHCI;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [Serializable]
    public class UeberstroemDownEntity : RaumluftEntity
    {
        public override bool IsUeberstroemung()
        {
            return true;
        }
    }
}
