/*
 * Abstract base for building-data CAD entities drawn as block references. It offers helpers that
 * place local points relative to the block's centre and Z rotation. It also offers a path that
 * pulls values from a DHCI plan: the plan overload finds the symbol by the CAD handle, passes it
 * to the IDHCIObj overload that subclasses override, and then redraws. Init, the IDHCIObj overload
 * and CreateDhciSymbol are empty defaults for subclasses to fill.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Heizlast.ExtensionMethods;
using Talrovel.Studio.Heizlast.ViewModels;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [Serializable]
    public abstract class GebäudeDatenEntity : CadEntity
    {
        [Browsable(false)]
        [XmlIgnore]
        public override bool InsertIntoDefaultLayer => true;

        [Browsable(false)]
        [XmlIgnore]
        public HeizlastGewerkViewModelAlt HeizlastGewerkViewModelAlt => HaustechnikContext.Instance.HaustechnikToolbarViewModel.GetGewerk<HeizlastGewerkViewModelAlt>();

        public Point3d GetPosition()
        {
            // Requires the CAD object to be a CadBlockReference, because the position is that
            // block's centre point.
            var blockRef = this.GetCadObject() as CadBlockReference;
            return blockRef.CenterPoint;
        }

        public Point3d GetAbsolutePosition(Point3d localPosition)
        {
            // Turns the world X axis by the object's Z rotation. The matrix then maps origin and
            // world axes onto the object's centre and its rotated axes. For example, with the
            // centre at (10,5) and a 90° rotation, the local point (2,0,0) maps to (10,7).
            Vector3d v1 = Vector3d.XAxis.RotateBy(_CadObject.Matrix.GetRotationZ(), Vector3d.ZAxis);
            Matrix3d matrix = Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, _CadObject.CenterPoint, v1, v1.GetPerpendicularVector(), Vector3d.ZAxis);
            return localPosition.TransformBy(matrix);
        }

        public virtual Point3d? GetLocalDirectionPoint()
        {
            return null;
        }

        public virtual void SetPropertiesFromDhci(IDHCIPlan plan)
        {
            // Without a CAD object there is no handle to look up in the plan, so nothing is read
            // or redrawn.
            if (_CadObject == null)
            {
                return;
            }
            var symbol = plan.GetSymbol((string)_CadObject.Handle);
            // If the plan has no symbol for this handle, the entity keeps its values and is not
            // redrawn.
            if (symbol != null)
            {
                SetPropertiesFromDhci(symbol);
                UpdateDrawing();
            }
        }

        public virtual void Init(IDHCIPlan plan, IDHCIObjSymbolBase symbol, bool showEditor)
        {

        }

        public virtual void SetPropertiesFromDhci(IDHCIObj symbol)
        {

        }

        public virtual IDHCIObjSymbolBase CreateDhciSymbol(IDHCIPlan plan, EtagenEntity etagenDaten)
        {
            return null;
        }
    }
}
