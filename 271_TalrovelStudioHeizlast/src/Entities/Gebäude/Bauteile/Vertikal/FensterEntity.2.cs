/*
 * A serializable entity class derived from VertikalesBauteilEntity, registered through
 * CadEntityRegistration with the keys "FensterEntity" and "Fenster" and an empty string array. It
 * overrides the base class's virtual corner-point query and width setter, and adds CreateDhciObj,
 * which takes an IDHCIPlan and a string and returns an IDHCIObjBtl. Its public parameterless
 * constructor meets the new() constraint that FensterGraphic<TEntity> places on its type argument.
 */
using System.Xml.Serialization;
using System;
using System.Runtime.CompilerServices;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.Rohrnetz.EntityModel.RohrnetzSystem.References;
using Talrovel.Studio.Haustechnik.Rohrnetz.ReferencePoints;
using Talrovel.Studio.Heizlast.Entities.Geometry;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.ViewModels.PopUps;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    [CadEntityRegistration("FensterEntity", "Fenster", new string[] { })]
    public class FensterEntity : VertikalesBauteilEntity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Point3d[] GetBauteilEckPunkte()
        {
            return default(Point3d[]);
        }

        // The name differs from the base class's CreateDhciBtl, so neither method hides the other
        // and each caller picks one explicitly.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDHCIObjBtl CreateDhciObj(IDHCIPlan plan, string uWwertKurzBezeichnung)
        {
            return default(IDHCIObjBtl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetBreite(double breite)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FensterEntity()
        {
        }

    }
}
