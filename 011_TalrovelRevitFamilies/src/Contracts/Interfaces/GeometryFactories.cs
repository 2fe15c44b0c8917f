/*
 * The factories of the family geometry, one per VDI 3805 form code: 3D bodies (Gestaltdaten of kind
 * "G"), the 2D curves that complex bodies are made of, the connectors and the materials.
 */
using Autodesk.Revit.DB;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Contracts.Interfaces
{
    public interface ISolidFactory
    {
        Element Create(Document document, Gestaltdaten gestaltdaten);
    }

    public interface IGeometryFactory
    {
        Curve Create(Document document, Gestaltdaten gestaltdaten, ref XYZ lastPoint);
    }

    public interface IConnectorFactory
    {
        Element Create(Document document, Anschlussdaten anschlussdaten);
    }

    public interface IMaterialFactory
    {
        Material Create(Document document, Materialdaten materialdaten);
    }
}
