/*
 * Supplies a 3D building viewer with the drawing entities to show, a world box around all floors,
 * and hide and refresh notifications. Each drawing access resolves the HeizlastProvider through
 * HeizlastGewerkViewModelAlt, looked up from the injected HaustechnikContext on every call, so
 * that property must be set before Titel, Get3dEntites or the bound-box methods run. Hide, Refresh
 * and RefreshAfterScan only raise events for subscribers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.Dhci;
using static Talrovel.Studio.Heizlast.ExtensionMethods.EtagenEntityExtensions;
using Microsoft.Practices.Unity;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.ViewModels
{
    public class Viewer3dViewModel : IViewer3dViewModel
    {
        public event EventHandler Hiding;

        public event EventHandler Refreshing;

        [Dependency]
        public IHaustechnikContext HaustechnikContext { get; set; }

        public string Titel => $"3D Gebäudemodell [{Path.GetFileName(_heizlastProvider.CadDocument.FileName)}]";

        private HeizlastProvider _heizlastProvider => HeizlastGewerkViewModelAlt.HeizlastProvider;

        /// <summary>
        /// Not cached: every read asks the toolbar view model for the gewerk again.
        /// </summary>
        private HeizlastGewerkViewModelAlt HeizlastGewerkViewModelAlt => HaustechnikContext.HaustechnikToolbarViewModel.GetGewerk<HeizlastGewerkViewModelAlt>();

        public IEnumerable<CadEntity> Get3dEntites(IExceptionalProgressIndicator progressIndicator)
        {
            var visibleLayers = _heizlastProvider.CadDocument.Drawing.Layers.Where(layer => layer.IsVisible).Select(layer => layer.LayerId).ToArray();

            // Keeps only GewerkId.HZ logical layers whose CAD layer is currently visible, so
            // hiding a layer drops its entities from the result.
            var heizkreisverteiler = Talrovel.Core.EntityModel.Pipework.Layermodel.LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId.HZ, false).Where(layer => visibleLayers.Contains(layer.CadLayerID)).Select(layer => layer.CadLayerID).ToArray();

            // ToList materializes the query so the caller gets a fixed snapshot.
            var cadEntities = _heizlastProvider.CadDocument.Drawing.GetEntityRepository().GetEntities(null, heizkreisverteiler).ToList();

            return cadEntities;
        }

        /// <summary>
        /// Same result as GetWorldBoundBlock3D, which it calls directly.
        /// </summary>
        public BoundBlock3d GetWorldBoundBlock3d(IExceptionalProgressIndicator progressIndicator)
        {
            return GetWorldBoundBlock3D(progressIndicator);
        }

        public BoundBlock3d GetWorldBoundBlock3D(IExceptionalProgressIndicator progressIndicator)
        {
            // The using block disposes the DrawnBuilding once the box is computed.
            using (var drawnBuilding = new DrawnBuilding(_heizlastProvider.CadDocument.Drawing))
            {
                var buildingData = HeizlastGewerkViewModelAlt.BuildingData;
                // Stays null when the building has no floors, and null is then returned.
                BoundBlock3d boundBlock = null;
                foreach (var etagenEntity in drawnBuilding.EtagenEntities)
                {
                    var boundingBox = etagenEntity.GetCadObject().GetBoundingBox();
                    var p1 = new Point3d(boundingBox.BottomLeft.X, boundingBox.BottomLeft.Y, drawnBuilding.GetHoeheFussbodenOberkante(etagenEntity.FloorNr, buildingData.BezugsGeschossnummer, buildingData.BezugsHoeheFussbodenOberkante));
                    // The top corner sits one floor height above the floor level, e.g. level 3.0
                    // plus height 2.8 gives p2.Z = 5.8.
                    var p2 = new Point3d(boundingBox.TopRight.X, boundingBox.TopRight.Y, drawnBuilding.GetHoeheFussbodenOberkante(etagenEntity.FloorNr, buildingData.BezugsGeschossnummer, buildingData.BezugsHoeheFussbodenOberkante) + etagenEntity.GetHeizlastGeschoßHöhe(drawnBuilding));

                    // Moves both corners by minus the floor's reference point, e.g. reference
                    // (100,50,0) turns corner (110,60,3) into (10,10,3).
                    var transformation = Matrix3d.Displacement(-etagenEntity.ReferencePoint.GetAsVector());
                    p1 = p1.TransformBy(transformation);
                    p2 = p2.TransformBy(transformation);

                    if (boundBlock == null)
                    {
                        // The first floor fixes the box axes from its plan edges and its height;
                        // the edge vectors are differences, so the shift above does not change
                        // them.
                        boundBlock = new BoundBlock3d(p1, (boundingBox.BottomRight - boundingBox.BottomLeft), (boundingBox.TopLeft - boundingBox.BottomLeft), Vector3d.ZAxis * (p2.Z - p1.Z)) { IsBox = true };
                    }
                    else
                    {
                        // Later floors only grow the box to take in both of their corners.
                        boundBlock.Extend(p1);
                        boundBlock.Extend(p2);
                    }
                }
                return boundBlock;
            }
        }

        public void Hide()
        {
            OnHiding();
        }

        public void Refresh()
        {
            OnRefreshing();
        }

        public void RefreshAfterScan()
        {
            OnRefreshing();
        }

        private void OnHiding()
        {
            // With no subscribers the null check makes this a no-op.
            Hiding?.Invoke(this, new EventArgs());
        }

        private void OnRefreshing()
        {
            Refreshing?.Invoke(this, new EventArgs());
        }
    }
}
