/*
 * The DHCI provider of a drawing: the drawing's side of the heat-load plan (written from its callers: the building
 * capture HeizlastErfassung, the heat-load entities, graphics and commands of 271, 102's roof command, 212's 3D
 * factory and 225's 3D viewer). It works on the plan of the heat-load module the drawing is handed to (156's
 * IDHCIPlan): the capture sends the drawn building through it, and the program's answers to a recording come back as
 * the CAD objects it creates, changes or deletes (the rooms it found, the floors, ceilings and roofs it generated),
 * which the provider draws. It asks the plan for a component's data, the U-values and the walls joined at a point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Interface.DHCI;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Services.Erfassung;
using static Talrovel.Studio.Heizlast.ExtensionMethods.EtagenEntityExtensions;
using Talrovel.Studio.Heizlast.ViewModels;
using Microsoft.Practices.Unity;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Dhci
{
    public class HeizlastProvider
    {
        private HHInstance _hhInstance;

        public HeizlastProvider(CadDocument cadDocument, IDHCIPlan plan, HeizlastGewerkViewModelAlt heizlastGewerkViewModelAlt)
        {
            CadDocument = cadDocument;
            Plan = plan;
            HeizlastGewerkViewModelAlt = heizlastGewerkViewModelAlt;
            // The reference storey and its floor height are project data of the drawing.
            BuildingData = cadDocument.EngineDocument.UnityContainer.Resolve<IProjectDataStore>().GetOrCreateItem<BuildingData>();
            Erfassung = new HeizlastErfassung(this);

            cadDocument.Drawing.ObjectModified += OnCadObjectChanged;
            cadDocument.Drawing.ObjectErased += OnCadObjectChanged;
        }

        /// <summary>Raised when an object of the drawing is changed or erased.</summary>
        public event EventHandler CadObjectChanged;

        public CadDocument CadDocument { get; }

        public IDHCIPlan Plan { get; }

        public HeizlastGewerkViewModelAlt HeizlastGewerkViewModelAlt { get; }

        public HeizlastErfassung Erfassung { get; }

        public BuildingData BuildingData { get; }

        /// <summary>The program's object whose CAD object is being drawn (an auto-created room takes its values from it).</summary>
        public IDHCIObj CreatingDhciObject { get; private set; }

        /// <summary>
        /// Before a recording: the program's answers (the CAD objects it creates, changes or deletes) go to this
        /// drawing.
        /// </summary>
        public void Init()
        {
            var hhInstance = HeizlastGewerkViewModelAlt.HH?.ActiveHHInstance;
            if (hhInstance == null || hhInstance == _hhInstance)
            {
                return;
            }

            Stop();
            _hhInstance = hhInstance;
            _hhInstance.DHCI_CreateCADObject += CreateCadObject;
            _hhInstance.DHCI_ChangeCADObject += ChangeCadObject;
            _hhInstance.DHCI_DeleteCADObject += DeleteCadObject;
        }

        public void Stop()
        {
            if (_hhInstance == null)
            {
                return;
            }

            _hhInstance.DHCI_CreateCADObject -= CreateCadObject;
            _hhInstance.DHCI_ChangeCADObject -= ChangeCadObject;
            _hhInstance.DHCI_DeleteCADObject -= DeleteCadObject;
            _hhInstance = null;
        }

        public bool Reset()
        {
            return Plan.Reset();
        }

        /// <summary>
        /// A CAD object the program created: a room it found (an auto-created room symbol at the symbol's position)
        /// or a floor, ceiling or roof it generated. The program's object gets the handle of the new CAD object.
        /// </summary>
        public void CreateCadObject(IDHCIObj dhciObject)
        {
            CreatingDhciObject = dhciObject;
            try
            {
                if (dhciObject is IDHCIObjDFBtl dhciBauteil)
                {
                    dhciBauteil.ID = HorizontalesBauteilGraphicFactory.CreateAutoGraphic(BauteilTypExtensions.GetTypeFromString(dhciBauteil.BtlType).Value, dhciBauteil);
                }
                else if (dhciObject is IDHCIObjRoomSymbol roomSymbol)
                {
                    AddAutoCreatedRaumSymbol(roomSymbol);
                }
            }
            finally
            {
                CreatingDhciObject = null;
            }

            CadDocument.Redraw();
        }

        /// <summary>A floor, ceiling or roof the program changed is drawn anew from its data.</summary>
        public void ChangeCadObject(IDHCIObj dhciObject)
        {
            if (dhciObject is IDHCIObjDFBtl dhciBauteil)
            {
                DeleteCadObject(dhciBauteil.ID);
                CreateCadObject(dhciBauteil);
            }
        }

        public void DeleteCadObject(string id)
        {
            CadDocument.Drawing.CadObjects.Erase(new CadHandle(id));
        }

        /// <summary>The program's data of a component drawn here; null when the plan does not hold it.</summary>
        public IDHCIObjBtlBase GetDhciBauteil(string handle)
        {
            return Plan.GetBtl(handle, out var bauteil) ? bauteil : null;
        }

        /// <summary>
        /// The height of the building at a point of the drawing: the top of the storey whose frame holds the point,
        /// from the reference storey's finished floor.
        /// </summary>
        public double GetGebäudehöheFromPoint2D(Point2d point)
        {
            using (var building = new DrawnBuilding(CadDocument.Drawing))
            {
                var etage = building.GetEtageFromPoint(new Point3d(point.X, point.Y, 0));
                return building.GetHoeheFussbodenOberkante(etage.FloorNr, BuildingData.BezugsGeschossnummer, BuildingData.BezugsHoeheFussbodenOberkante)
                       + etage.GetHeizlastGeschoßHöhe(building);
            }
        }

        /// <summary>
        /// The walls the program finds joined to a component at a point (the point relative to the storey's reference
        /// point, on the storey of that number; with dormer walls when asked).
        /// </summary>
        public List<WandEntity> GetConnectedWalls(string handle, Point2d point, int floorNr, bool searchGauben)
        {
            var handles = Plan.GetConnectedBtls(handle, point.X, point.Y, 0, floorNr, searchGauben)
                .Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(id => id != handle);
            return CadDocument.Drawing.GetEntityRepository().GetEntities(handles).OfType<WandEntity>().ToList();
        }

        /// <summary>The walls around a point of a storey, on which a window or door is set.</summary>
        public List<WandEntity> GetUmgebendeWaende(string handle, EtagenEntity etagenDaten, Point2d point, Point2d referencePoint)
        {
            return GetConnectedWalls(handle, new Point2d(point.X - referencePoint.X, point.Y - referencePoint.Y), etagenDaten.FloorNr, false);
        }

        /// <summary>The area two polygons of the drawing have in common.</summary>
        public double GetPolygonIntersectionArea(Point2d[] polygonA, Point2d[] polygonB)
        {
            return Plan.GetPolygonIntersectionArea(CreatePolygon(polygonA), CreatePolygon(polygonB));
        }

        /// <summary>The U-values the program holds for a component type.</summary>
        public IEnumerable<IDHCIObjUValue> GetDhciObjUValues(BauteilTyp bauteilTyp)
        {
            return Plan.GetUValues(bauteilTyp.ToString(), out var uValues) ? uValues : Enumerable.Empty<IDHCIObjUValue>();
        }

        /// <summary>
        /// The U-values of a component type as the option lists show them: the short name, or with the type's name
        /// before it ("name separator short name").
        /// </summary>
        public IEnumerable<string> GetUValues(BauteilTyp bauteilTyp, bool withTypeName, string typeName, string separator)
        {
            return GetDhciObjUValues(bauteilTyp).Select(uValue => withTypeName ? typeName + separator + uValue.KBez : uValue.KBez);
        }

        /// <summary>The user assigns the U-values of the component types in the program's dialog.</summary>
        public void UWerteZuordnen()
        {
            UWerteZuordnen(out _, false);
        }

        /// <summary>
        /// The user assigns the U-values of the component types in the program's dialog; stopProcess tells that the
        /// dialog was cancelled.
        /// </summary>
        public void UWerteZuordnen(out bool stopProcess, bool showDialogBevoreCreatingHorizontaleBauteile)
        {
            stopProcess = !Plan.EditUValues(ref showDialogBevoreCreatingHorizontaleBauteile);
        }

        /// <summary>
        /// Erases the ceilings (limiting the rooms or storeys at the top) and floors (at the bottom) that the program
        /// holds for the given rooms or storeys; handles joined with "|", null for none.
        /// </summary>
        public void DeleteDeckenBoedenByParentHandles(string deckenParentHandles, string bodenParentHandles)
        {
            var handles = GetLimitingHandles(deckenParentHandles, true).Concat(GetLimitingHandles(bodenParentHandles, false)).Distinct();
            CadDocument.Drawing.CadObjects.Erase(handles.Select(handle => new CadHandle(handle)).ToArray());
        }

        /// <summary>The room and air symbols of the drawing take the program's values.</summary>
        public void ActualizeSymbolsFromDhci()
        {
            foreach (var symbol in CadDocument.Drawing.GetEntityRepository().GetEntities().OfType<GebäudeDatenEntity>())
            {
                symbol.SetPropertiesFromDhci(Plan);
            }
        }

        /// <summary>
        /// A room the program found: its library symbol is inserted at the symbol's position as the symbol library
        /// inserts it (201's AddComponentFunction), marked as created automatically, so the room entity sets its values
        /// from the program's symbol and writes its handle into it (RaumEntity.OnEntityAdded).
        /// </summary>
        private void AddAutoCreatedRaumSymbol(IDHCIObjRoomSymbol roomSymbol)
        {
            var drawing = CadDocument.Drawing;
            var component = ComponentRepository.DefaultInstance.GetComponent(new ComponentId(roomSymbol.SymType));
            var entity = (RaumEntity)BauteilLibrary.Instance.CreateEntity(component, drawing, drawing.DrawingInfo.DrawingType);
            entity.IsAutoCreated = true;
            var blockReference = BauteilLibrary.Instance.GetCadBlockReference(GewerkId.HH, LogicalLayers.Instance[entity.GetDefaultLayer()], component, drawing, false, false, false, entity.GetDefaultLayer());
            entity.Save(blockReference);
            entity.OnAddingEntity();
            blockReference.Position = new Point3d(roomSymbol.X, roomSymbol.Y, 0);
            drawing.CadObjects.Add(blockReference);
            entity.OnEntityAdded();
        }

        private IEnumerable<string> GetLimitingHandles(string parentHandles, bool top)
        {
            return (parentHandles ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                .SelectMany(parentHandle => Plan.GetLimitingBtls(parentHandle, top).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
        }

        private static IDHCIObj3D CreatePolygon(Point2d[] points)
        {
            var polygon = new DHCIObj3D();
            polygon.SetCount(points.Length);
            for (int i = 0; i < points.Length; i++)
            {
                polygon.SetCoordX(i, points[i].X);
                polygon.SetCoordY(i, points[i].Y);
            }

            return polygon;
        }

        private void OnCadObjectChanged(object sender, EventArgs e)
        {
            CadObjectChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
