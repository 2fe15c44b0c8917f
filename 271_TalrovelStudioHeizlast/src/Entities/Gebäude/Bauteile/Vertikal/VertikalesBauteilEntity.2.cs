/*
 * An abstract base for vertical building parts such as FensterEntity and TuerEntity, derived from
 * HeizlastBauteilEntity. It carries a point array with a single-slot setter and a 2D projection,
 * and offers a virtual corner-point query and a virtual width setter for subclasses to override.
 * It also overrides the inherited 2D bounding line and provides DHCI creation and cloning. Because
 * the constructor is protected, only subclasses can create instances.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System;
using System.Runtime.CompilerServices;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Haustechnik.Rohrnetz.EntityModel.RohrnetzSystem.References;
using Talrovel.Studio.Haustechnik.Rohrnetz.ReferencePoints;
using Teigha.Geometry;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.CadApi.Drawing;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities;
using Talrovel.Studio.Heizlast.Entities.Geometry;
using Talrovel.Studio.Heizlast.ViewModels.PopUps;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    [CadEntityRegistration("VertikalesBauteilEntity", "Vertikales Bauteil", new string[] { })]
    public abstract class VertikalesBauteilEntity : HeizlastBauteilEntity
    {
        // XmlIgnore keeps the array out of XmlSerializer output and Browsable(false) keeps it out
        // of property grids. The public setter replaces the whole array, while SetPoint targets
        // one index.
        [Browsable(false)]
        [XmlIgnore]
        public Point3d[] Points { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPoint(Point3d point, int index)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point2d[] GetPoint2ds()
        {
            return default(Point2d[]);
        }

        // FensterEntity and TuerEntity override this method, so calls made through a
        // VertikalesBauteilEntity reference reach their versions.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Point3d[] GetBauteilEckPunkte()
        {
            return default(Point3d[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override CadPolyLine GetBoundingLine2d()
        {
            return default(CadPolyLine);
        }

        // This method takes the broader IDHCIObj and returns the narrower IDHCIObjBtl, whereas
        // CreateDhciBtl builds from an IDHCIPlan and a short-name string.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDHCIObjBtl CloneDhciBtl(IDHCIObj dhciObj)
        {
            return default(IDHCIObjBtl);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDHCIObjBtl CreateDhciBtl(IDHCIPlan plan, string uValueKurzBezeichnung)
        {
            return default(IDHCIObjBtl);
        }

        // FensterEntity and TuerEntity override this width setter.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetBreite(double breite)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected VertikalesBauteilEntity()
        {
        }
    }
}
