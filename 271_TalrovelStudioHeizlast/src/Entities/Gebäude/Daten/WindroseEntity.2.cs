/*
 * Wind rose building-data entity registered for CAD insertion. Both add hooks return true
 * unconditionally, and it reports no local direction point, returning null.
 */
using System;
using System.Xml.Serialization;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.Contracts;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Heizlast.Protocols;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [Serializable]
    [CadEntityRegistration("WindroseEntity", "Windrose", "DEND_HL_WR")]
    public class WindroseEntity : GebäudeDatenEntity
    {
        public override bool OnAddingEntity()
        {
            return true;
        }

        public override bool OnEntityAdded()
        {
            return true;
        }

        public override Point3d? GetLocalDirectionPoint()
        {
            return null;
        }        
    }
}
