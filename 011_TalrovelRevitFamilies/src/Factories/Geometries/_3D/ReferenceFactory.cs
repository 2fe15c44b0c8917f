/*
 * Reproduces another geometry block as a group. Parameter4 gives the index of an
 * AllgemeineGeometriedaten record among the sub-records of this record's grandparent, and the
 * injected IGeometryGenerator builds that block's elements. These are then grouped and placed with
 * this record's transform data.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Microsoft.Practices.ObjectBuilder2;

namespace Talrovel.Revit.Families.Factories.Geometries._3D
{
    [SolidFactoryRegistration("RFER")]
    internal class ReferenceFactory : SolidFactory
    {
        private readonly IGeometryGenerator _geometryGenerator;

        public ReferenceFactory(IGeometryGenerator geometryGenerator)
        {
            _geometryGenerator = geometryGenerator;
        }

        protected override Element CreateSolid(Document document, Gestaltdaten gestaltdaten)
        {
            // int.Parse throws on a non-integer value, and Single below throws unless exactly one
            // record has that index.
            var parentindex = int.Parse(gestaltdaten.Parameter4);

            var geometrydata = ((Vdi3805Record)gestaltdaten.ParentRecord
                                           .ParentRecord)
                                           .SubRecords
                                           .OfType<AllgemeineGeometriedaten>()
                                           .Single(a => a.Index == parentindex);

            var geometrien = _geometryGenerator.Create(document, geometrydata);

            var ids = new Collection<ElementId>();
            geometrien.ForEach(e => ids.Add(e.Id));

            // The group, not the individual generated elements, is what TransformElement moves and
            // what is returned.
            var solid = document.FamilyCreate.NewGroup(ids);

            GeometrieHelper.TransformElement(solid, gestaltdaten);

            return solid;
        }
    }
}
