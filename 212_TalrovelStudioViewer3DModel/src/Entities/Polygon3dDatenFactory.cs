/*
 * Turns DHCI 3D objects into polygon lists keyed by the object id. A null input gives an empty
 * dictionary. Objects without elements are skipped. Each element's coordinates become one
 * Polygon3dDaten, with its UmgebId as the enclosing handle.
 */
using System.Collections.Generic;
using Talrovel.Interface.DHCI;
using Teigha.Geometry;

namespace Talrovel.Studio.Viewer3D.Model.Entities
{
    public class Polygon3dDatenFactory
    {
        public IDictionary<string, IEnumerable<Polygon3dDaten>> CreateEntity3dDaten(IDHCIObjs data3d)
        {
            var geometryData3d = new Dictionary<string, IEnumerable<Polygon3dDaten>>();
            if (data3d != null)
            {
                foreach (var entity in data3d)
                {
                    // The cast throws if an entry is not an IDHCIObj3Ds.
                    var dhciGeometrie = (IDHCIObj3Ds)entity;
                    if (dhciGeometrie.Count < 1)
                    {
                        continue;
                    }

                    var polygons = new List<Polygon3dDaten>();
                    string id = null;
                    for (int i = 0; i < dhciGeometrie.Count; i++)
                    {
                        var obj3D = dhciGeometrie[i] as DHCIObjBtl3D;
                        // Each element must be a DHCIObjBtl3D, otherwise obj3D is null here. The
                        // last element's Id becomes the key.
                        id = obj3D.Id;
                        var point3ds = new Point3d[obj3D.Count];
                        for (int j = 0; j < point3ds.Length; j++)
                        {
                            point3ds[j] = new Point3d(obj3D.GetCoordX(j), obj3D.GetCoordY(j), obj3D.GetCoordZ(j));
                        }

                        var polygon3dData = new Polygon3dDaten
                        {
                            UmgebendesBauteilHandle = obj3D.UmgebId,
                            Polygon = point3ds
                        };
                        polygons.Add(polygon3dData);
                    }

                    if (id != null)
                    {
                        // Add throws if two objects carry the same id. An entry with one polygon
                        // here is what the roof-window lookup relies on.
                        geometryData3d.Add(id, polygons);
                    }
                }
            }

            return geometryData3d;
        }
    }
}
