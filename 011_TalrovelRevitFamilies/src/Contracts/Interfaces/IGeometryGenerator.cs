/*
 * Builds the geometry of a family (materials, bodies, connectors) from a VDI 3805 geometry record.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Contracts.Interfaces
{
    public interface IGeometryGenerator : IService
    {
        IEnumerable<Element> Create(Document document, AllgemeineGeometriedaten allgemeineGeometriedaten);
    }
}
