/*
 * Builds the 3D viewer's solids from drawing parts: vertical parts come from their 3D face data,
 * horizontal parts and roofs from their corner points, openings become cut-out children of their
 * host part, and one floor slab is added. Create3dEntities runs five lazy generators in a fixed
 * order and drains each one with AddRange. The first two fill the instance's parent and child
 * tables, and the two opening steps after them read those tables, so changing the order leaves
 * openings without hosts. Points are made relative to the storey reference point found through the
 * DHCI part's storey number. CalcCsg then runs on every gathered entity.
 */
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Viewer3D.Model.Configuration;
using Talrovel.Studio.Viewer3D.Model.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Teigha.Geometry;

namespace Talrovel.Studio.Viewer3D.Model.Entities
{
    public class Entity3DFactory
    {
        private readonly IExceptionalProgressIndicator _ProgressIndicator;

        // the heizlast provider
        public HeizlastProvider HeizlastProvider { get; private set; }

        /// <summary>
        /// heizlastProvider is stored first because the helper methods read HeizlastProvider during
        /// enumeration. DrawnBuilding is disposed when the using block ends, but every generator
        /// has already been drained into a List by then.
        /// </summary>
        public IEnumerable<Entity3D> Create3dEntities(
            IEnumerable<CadEntity> cadEntities,
            IDictionary<string, IEnumerable<Polygon3dDaten>> data3d,
            HeizlastProvider heizlastProvider,
            BoundBlock3d boundBlock)
        {
            HeizlastProvider = heizlastProvider;
            using (DrawnBuilding drawnBuilding = new DrawnBuilding(heizlastProvider.CadDocument.Drawing))
            { 
                var entities = new List<Entity3D>();
                entities.AddRange(CreateVertikaleEntities(cadEntities, data3d));
                entities.AddRange(CreateHorizontaleEntities(cadEntities, data3d, drawnBuilding));
                entities.AddRange(CreateVertikaleAbzugsEntities(drawnBuilding));
                entities.AddRange(CreateHorizontaleAbzugsEntities(drawnBuilding));
                entities.AddRange(CreateFloorEntity(boundBlock));
                // CalcCsg waits until all five steps are done, because the two opening steps
                // attach children to parents that were created in earlier steps.
                entities.ForEach(e => e.CalcCsg());
                return entities;
            }
        }

        /// <summary>
        /// Maps a 3D-data id that has exactly one polygon to that polygon's enclosing handle. It is
        /// filled in the horizontal step and read by the roof-window step, which stores the handle
        /// as CadHandle and uses it again as a string key.
        /// </summary>
        private readonly Dictionary<string, CadHandle> _dachfensterParents = new Dictionary<string, CadHandle>();
        /// <summary>
        /// Host solids keyed by part handle. Both the first kept panel of each vertical part and
        /// every built horizontal part are stored here, and a repeated handle makes Add throw.
        /// </summary>
        private readonly Dictionary<string, Entity3D> _ParentEntities3D = new Dictionary<string, Entity3D>();
        /// <summary>
        /// The first kept polygon of each vertical host. It is added together with that host's
        /// _ParentEntities3D entry, so a key present here is also present there.
        /// </summary>
        private readonly Dictionary<string, Point3d[]> _ParentPolygons = new Dictionary<string, Point3d[]>();
        /// <summary>
        /// Roof windows held back as cut-out children until every horizontal host has been built.
        /// </summary>
        private readonly List<ChildEntity3D> _horizontaleChildEntities3D = new List<ChildEntity3D>();
        /// <summary>
        /// This list, _ParentHandles and _ChildPolygons are always appended together, so index i
        /// refers to the same opening's child, host handle and polygon in all three.
        /// </summary>
        private readonly List<ChildEntity3D> _vertikaleChildEntities3D = new List<ChildEntity3D>();
        private readonly List<string> _ParentHandles = new List<string>();
        private readonly List<Point3d[]> _ChildPolygons = new List<Point3d[]>();

        public Entity3DFactory(IExceptionalProgressIndicator progressIndicator)
        {
            _ProgressIndicator = progressIndicator;
        }

        /// <summary>
        /// Returns null when the part has no DHCI object or its storey is not found. Z is dropped.
        /// It needs HeizlastProvider, which Create3dEntities sets.
        /// </summary>
        public Point2d[] GetPolygon2DInGebaeudeKoordinaten(HorizontalesBauteilEntity horizontalesBauteilEntity, DrawnBuilding drawnBuilding)
        {
            IDHCIObjBtlBase dhciEntity = HeizlastProvider.GetDhciBauteil(horizontalesBauteilEntity.Handle);
            if (dhciEntity == null)
            {
                return null;
            }

            EtagenEntity etage = drawnBuilding.GetEtagenDaten(dhciEntity.EtNr);
            if (etage == null)
            {
                return null;
            }
            // Example: corner (10, 5) with reference point (2, 1) gives (8, 4).
            var referenzPoint = etage.ReferencePoint.GetAsVector();

            return horizontalesBauteilEntity.GetBauteilEckPunkte()
                .Select(p => new Point2d(p.X - referenzPoint.X, p.Y - referenzPoint.Y)).ToArray();
        }

        /// <summary>
        /// A rectangle spanning the bounding block's X/Y extent. Floor returns a new Material on
        /// each read, so the slab does not share its material.
        /// </summary>
        private IEnumerable<Entity3D> CreateFloorEntity(BoundBlock3d boundBlock)
        {
            var entity3D = new Entity3D();
            entity3D.CreatePolygon(
                new Point2d[]
                {
                    new Point2d(boundBlock.GetMinimumPoint().X, boundBlock.GetMinimumPoint().Y),
                    new Point2d(boundBlock.GetMinimumPoint().X, boundBlock.GetMaximumPoint().Y),
                    new Point2d(boundBlock.GetMaximumPoint().X, boundBlock.GetMaximumPoint().Y),
                    new Point2d(boundBlock.GetMaximumPoint().X, boundBlock.GetMinimumPoint().Y)
                },
                0.25);
            entity3D.Material = Materials.Floor;
            yield return entity3D;
        }

        private IEnumerable<Entity3D> CreateHorizontaleAbzugsEntities(DrawnBuilding drawnBuilding)
        {
            // Roof windows are cut out of the roof found through _dachfensterParents. A window
            // whose handle has no entry there is skipped. One whose parent handle
            // is null, or whose parent has no 3D entity, is skipped.
            foreach (var childEntity in _horizontaleChildEntities3D.Where(entity => entity.Object is DachfensterEntity))
            {
                var dachFensterEntity = childEntity.Object as DachfensterEntity;

                // The window's own solid is built before the parent checks, so the solid is
                // dropped when the window is skipped.
                var entity = CreateHorizontalesEntity3D(dachFensterEntity, drawnBuilding);
                CadHandle dachfenster;
                if (!_dachfensterParents.TryGetValue(dachFensterEntity.Handle, out dachfenster)) continue;
                if ((dachfenster == null) || !_ParentEntities3D.ContainsKey(dachfenster)) continue;
                _ParentEntities3D[dachfenster].AddChildEntity(childEntity);
                // Parent is read on the next line, after AddChildEntity. The last argument is true
                // here, while the host roofs are built with false in CreateHorizontalesEntity3D.
                HeizlastBauteilEntityExtensions.BuildDachGeometry(dachFensterEntity, GetPolygon2DInGebaeudeKoordinaten(dachFensterEntity, drawnBuilding), childEntity, true);
                childEntity.Material = childEntity.Parent.Material;
                if (entity != null)
                {
                    yield return entity;
                }
            }
        }

        /// <summary>
        /// Only visible horizontal parts are handled. This step also records the roof-window parent
        /// table before any part is processed.
        /// </summary>
        private IEnumerable<Entity3D> CreateHorizontaleEntities(IEnumerable<CadEntity> cadEntities, IDictionary<string, IEnumerable<Polygon3dDaten>> dreiDDaten, DrawnBuilding drawnBuilding)
        {
            var entities3d = cadEntities.OfType<HorizontalesBauteilEntity>().Where(bauteil => bauteil.IsVisibleIn3DView).ToList();

            _ProgressIndicator.StartWork("Erzeuge horizontale Objekte...", entities3d.Count);
            // DACHFENSTER PARENTS: 
            // 3DDaten der Dachfenster liegen manchmal in 2 Teilen (wenn der Umgebende Dachflächenhandle leer ist und der andere
            // ist gesetzt). Der erste Teil enthält allerdings nicht immer den umgebenden Dachflächenhandle also kann er auch kein Parent sein.
            // Aus diesem Grund wird der zweite Datensatz der das Parent enthält hier gesucht und später noch in der Verarbeitung der 
            // Childs für die Zuordnung herangezogen
            foreach (var dreidData in dreiDDaten.Where(dreidData => dreidData.Value.Count() == 1))
            {
                // Every single-polygon entry is recorded, not only roof windows. Its keys come
                // from a dictionary, so Add cannot meet a duplicate here.
                _dachfensterParents.Add(dreidData.Key, dreidData.Value.First().UmgebendesBauteilHandle);
            }

            foreach (var entity in entities3d)
            {
                _ProgressIndicator.ProgressValue++;
                if (entity is DachfensterEntity)
                {
                    // Roof windows are not built here. CreateHorizontaleAbzugsEntities cuts them
                    // later, once every host is in _ParentEntities3D.
                    _horizontaleChildEntities3D.Add(new MinusEntity3D { Object = entity });
                }
                else
                {
                    var newEntity = CreateHorizontalesEntity3D(entity, drawnBuilding);
                    // Only a built parent is stored, so the ContainsKey check in the roof-window
                    // step skips a window whose parent could not be built.
                    if (newEntity != null)
                    {
                        // Add throws if the vertical step already stored this handle.
                        _ParentEntities3D.Add(entity.Handle, newEntity);
                        yield return newEntity;
                    }
                }
            }
        }

        /// <summary>
        /// Roof-type parts use the roof builder and the others use the horizontal builder. Any
        /// exception, including a KeyNotFoundException from the material table, returns null, and
        /// the callers skip null.
        /// </summary>
        private Entity3D CreateHorizontalesEntity3D(HorizontalesBauteilEntity entity, DrawnBuilding drawnBuilding)
        {
            try
            {
                var dachbauteilEntity = new Entity3D();
                if (entity is DachBaseEntity)
                {
                    HeizlastBauteilEntityExtensions.BuildDachGeometry(entity as DachBaseEntity, GetPolygon2DInGebaeudeKoordinaten(entity, drawnBuilding), dachbauteilEntity, false);
                }
                else
                {
                    dachbauteilEntity.BuildHorizontalesBauteilGeometry(entity, GetPolygon2DInGebaeudeKoordinaten(entity, drawnBuilding));
                }

                dachbauteilEntity.Material = Materials._Materials[entity.Type];
                return dachbauteilEntity;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// For each queued vertical opening whose host has a stored polygon, this attaches a
        /// cut-out child to the host and yields a separate frame solid.
        /// </summary>
        private IEnumerable<Entity3D> CreateVertikaleAbzugsEntities(DrawnBuilding drawnBuilding)
        {
            for (int i = 0; i < _vertikaleChildEntities3D.Count; i++)
            {
                // The host is missing when it had no standalone panel or when its panels were all
                // skipped.
                if (!_ParentPolygons.ContainsKey(_ParentHandles[i]))
                    continue;

                var parentEntityPolygon = _ParentPolygons[_ParentHandles[i]];
                var normal = Entity3DBase.GetVertikalesBauteilNormalVector(parentEntityPolygon);

                // The plane passes through the host's first point and is normal to the host face.
                // The child polygon's points are mapped onto it so that the cut lies in the host's
                // plane.
                using (Plane planeParentEntity = new Plane(new Point3d(parentEntityPolygon[0].X, parentEntityPolygon[0].Y, parentEntityPolygon[0].Z), normal))
                {
                    var zRot = Entity3DBase.GetVertikalesBauteilZRotation(normal);
                    Point3d[] parentEntityProjectedPolygon = new Point3d[_ChildPolygons[i].Length];
                    for (int j = 0; j < _ChildPolygons[i].Length; j++)
                    {
                        parentEntityProjectedPolygon[j] = planeParentEntity.ClosestPointTo_(_ChildPolygons[i][j]);
                    }

                    // Abzug soll etwas von der Ursprungsfläche abgehen damit der Abzug auch exakt im Bauteil liegt und nicht genau
                    // auf der Kante (kann in 3D Darstellung zu Problemen führen)
                    var offset = -normal * 0.08 / 2;

                    var childEntity = _vertikaleChildEntities3D[i];
                    _ParentEntities3D[_ParentHandles[i]].AddChildEntity(childEntity);
                    // The cut body gets 0.09, while the frame and the standalone panels get 0.01.
                    childEntity.CreateVertikalesBauteilGeometry(parentEntityProjectedPolygon, 0.09);
                    double distance1 = (parentEntityProjectedPolygon[0] - parentEntityPolygon[0]).Length; // wenn die Fläche das Bauteil schneidet wird er zwei Deschnitte haben
                    double distance2 = (parentEntityProjectedPolygon[parentEntityProjectedPolygon.Length - 1] - parentEntityPolygon[0]).Length;
                    // Example: host first point (0,0,0), projected first point (3,0,0) and last
                    // point (1,0,0) give distances 3 and 1, so the last point is used.
                    var distancePoint = distance1 < distance2 ? parentEntityProjectedPolygon[0] : parentEntityProjectedPolygon[parentEntityProjectedPolygon.Length - 1];
                    // offset is -normal * 0.04. For example, normal (0,1,0) gives (0,-0.04,0).
                    // Only the cut uses it; the frame is placed without it.
                    childEntity.SetPositionXYZ(distancePoint.GetAsVector() + offset,
                        Math.PI / 2,
                        zRot, 0);
                    childEntity.Material = childEntity.Parent.Material;

                    var vertikalesBauteil = childEntity.Object as VertikalesBauteilEntity;
                    // The frame is a second solid that carries the same part object as the cut. It
                    // is yielded, while the cut stays only as a child of its host.
                    var doorFrame = new Entity3D
                    {
                        Object = vertikalesBauteil
                    };
                    if (vertikalesBauteil is TuerEntity)
                    {
                        var tuerEntity = (TuerEntity)vertikalesBauteil;
                        var iDHCITuer = HeizlastProvider.GetDhciBauteil(tuerEntity.Handle);
                        if (iDHCITuer == null)
                        {
                            // Both continues skip only the door's frame. The cut has already been
                            // attached to its host.
                            continue;
                        }

                        EtagenEntity etage = drawnBuilding.GetEtagenDaten(iDHCITuer.EtNr);
                        if (etage == null)
                        {
                            continue;
                        }
                        var referenzPoint = etage.ReferencePoint.GetAsVector();


                        // Door points are shifted to storey coordinates and flattened to the
                        // placement height. At least two points are needed.
                        var points = new Point3d[tuerEntity.Points.Length];
                        tuerEntity.Points.CopyTo(points, 0);
                        for (var m = 0; m < points.Length; m++)
                        {
                            points[m] = points[m] - referenzPoint;
                            points[m] = new Point3d(points[m].X, points[m].Y, distancePoint.Z);
                        }

                        var distance1_R = (points[0] - distancePoint).Length;
                        var distance2_R = (points[1] - distancePoint).Length;
                        var point_r = distancePoint;
                        // If the second door point is nearer to the placement point, the frame
                        // moves back by TuerOeffnung and turns half a circle.
                        if (distance2_R < distance1_R)
                        {
                            point_r = point_r - tuerEntity.TuerOeffnung;
                            zRot += Math.PI;
                        }
                        // Math.PI / 10 is 18 degrees. A door leaf within that angle of the
                        // opening's perpendicular turns +90 degrees, and any other turns -90
                        // degrees.
                        if (tuerEntity.TuerBlatt.GetAngleTo(tuerEntity.TuerOeffnung.GetPerpendicularVector()) < Math.PI / 10)
                        {
                            zRot += Math.PI / 2;
                        }
                        else
                        {
                            zRot -= Math.PI / 2;
                        }

                        doorFrame.SetPositionXYZ(point_r.GetAsVector(), Math.PI / 2,
                            zRot, 0);
                    }
                    else
                    {
                        doorFrame.SetPositionXYZ(distancePoint.GetAsVector(), Math.PI / 2, zRot, 0);
                    }

                    doorFrame.CreateVertikalesBauteilGeometry(parentEntityProjectedPolygon, 0.01);
                    // The cast throws if the object is not a HeizlastBauteilEntity.
                    doorFrame.Material = Materials._Materials[((HeizlastBauteilEntity)vertikalesBauteil).Type];

                    yield return doorFrame;
                }
            }
        }

        /// <summary>
        /// A closed trapezoid sum over the polygon. Example: (0,0),(0,1),(1,1),(1,0) gives 1; the
        /// reverse order gives -1. An empty array throws on points[0].
        /// </summary>
        private double GetSignedPolygonArea(Point2d[] points)
        {
            int n = points.Length;
            Point2d[] pts = new Point2d[n + 1];
            points.CopyTo(pts, 0);
            pts[n] = points[0];
            double sum = 0.0;
            for (int i = 0; i < n; i++)
            {
                sum += ((pts[i + 1].X - pts[i].X) * (pts[i + 1].Y + pts[i].Y)) / 2;
            }

            return sum;

        }

        /// <summary>
        /// Only visible vertical parts that have 3D data are handled, and polygons with fewer than
        /// 3 points are ignored.
        /// </summary>
        private IEnumerable<Entity3D> CreateVertikaleEntities(IEnumerable<CadEntity> cadEntities, IDictionary<string, IEnumerable<Polygon3dDaten>> dreiDDaten)
        {
            var entities3d = cadEntities.OfType<VertikalesBauteilEntity>().Where(bauteil => bauteil.IsVisibleIn3DView).ToList();

            _ProgressIndicator.StartWork("Erzeuge vertikale Objekte...", entities3d.Count);
            foreach (var bauteil in entities3d)
            {
                _ProgressIndicator.ProgressValue++;
                bool addedInDictionary = false;
                if (dreiDDaten.ContainsKey(bauteil.Handle))
                {
                    foreach (var dreidData in dreiDDaten[bauteil.Handle])
                    {
                        if (dreidData.Polygon.Length >= 3)
                        {
                            try
                            {
                                // die Fläche wird von 3D in 2D umgewandelt und dann auf Null getestet
                                // Flächen, die auf Null rechnen, werden generiert, scheinen aber nicht benötigt zu werden
                                var point2ds = dreidData.Polygon.Select(p => new Point2d(Math.Sqrt(p.X * p.X + p.Y * p.Y), p.Z)).ToArray();
                                // Each point becomes (horizontal distance from the origin, Z).
                                // Example: (1,0,0),(2,0,0),(2,0,3),(1,0,3) become
                                // (1,0),(2,0),(2,3),(1,3), area 3, so the polygon is kept.
                                var area = GetSignedPolygonArea(point2ds);
                                if (Math.Abs(area) < 0.01)
                                {
                                    continue;
                                }
                            }
                            catch (Exception)
                            {
                                continue;
                            }

                            // A polygon with no enclosing handle is a standalone panel. One with a
                            // handle is an opening in that host.
                            if (string.IsNullOrEmpty(dreidData.UmgebendesBauteilHandle))
                            {
                                var entity = new Entity3D();
                                try
                                {
                                    entity.CreateVertikalesBauteilGeometry(dreidData.Polygon, 0.01);
                                    entity.Object = bauteil;
                                    var normal = Entity3DBase.GetVertikalesBauteilNormalVector(dreidData.Polygon);
                                    entity.SetPositionXYZ(dreidData.Polygon[0].GetAsVector(),
                                        Math.PI / 2,
                                        Entity3DBase.GetVertikalesBauteilZRotation(normal), 0d);
                                    // Only the first kept panel becomes the part's parent, but
                                    // every panel is yielded. An SEHException thrown after the
                                    // adds leaves the handle registered even though this panel is
                                    // not yielded.
                                    if (!addedInDictionary)
                                    {
                                        _ParentEntities3D.Add(bauteil.Handle, entity);
                                        _ParentPolygons.Add(bauteil.Handle, dreidData.Polygon);
                                        addedInDictionary = true;
                                    }

                                    entity.Material = Materials._Materials[bauteil.Type];
                                }
                                catch (SEHException)
                                {
                                    // Teigha hat einen Fehler geworfen
                                    continue;
                                }
                                yield return entity;
                            }
                            else
                            {
                                // Openings are only queued here, with their host handle and
                                // polygon at the same index, for CreateVertikaleAbzugsEntities.
                                var childAbzugsEntity = new MinusEntity3D { Object = bauteil };
                                _vertikaleChildEntities3D.Add(childAbzugsEntity);
                                _ParentHandles.Add(dreidData.UmgebendesBauteilHandle);
                                _ChildPolygons.Add(dreidData.Polygon);
                                childAbzugsEntity.Material = Materials._Materials[bauteil.Type];
                            }
                        }
                    }
                }
            }
        }
    }
}
