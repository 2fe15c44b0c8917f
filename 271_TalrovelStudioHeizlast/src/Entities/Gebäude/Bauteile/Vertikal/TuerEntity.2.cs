/*
 * A serializable door entity derived from VertikalesBauteilEntity and registered under
 * "TuerEntity" and "Tür" with an empty string array. Like FensterEntity, it overrides the
 * corner-point and width hooks and adds its own CreateDhciObj. It also exposes two vectors,
 * TuerBlatt and TuerOeffnung.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System;
using System.Runtime.CompilerServices;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Heizlast.ViewModels.PopUps;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Geometry;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    [CadEntityRegistration("TuerEntity", "Tür", new string[] { })]
    public class TuerEntity : VertikalesBauteilEntity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Point3d[] GetBauteilEckPunkte()
        {
            return default(Point3d[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDHCIObjBtl CreateDhciObj(IDHCIPlan plan, string uWwertKurzBezeichnung)
        {
            return default(IDHCIObjBtl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetBreite(double breite)
        {
        }

        // Both vectors are read-only, hidden from property grids and skipped by XmlSerializer, so
        // neither is part of the stored XML form.
        [Browsable(false)]
        [XmlIgnore]
        public Vector3d TuerBlatt { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [Browsable(false)]
        [XmlIgnore]
        public Vector3d TuerOeffnung { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TuerEntity()
        {
        }
    }
}
