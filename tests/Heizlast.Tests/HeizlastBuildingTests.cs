using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.Practices.Unity;
using Talrovel.Common.PinkPersistence.Archiv;
using Talrovel.Common.Services.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Interface.DHCI;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Errors;
using Talrovel.Studio.Heizlast.ExtensionMethods;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.HeizlastProvider;
using Teigha.Geometry;
using Xunit;

namespace Heizlast.Tests
{
    /// <summary>
    /// A storey drawn for the heat load on the Studio's CAD document (the VectorDraw version), handed to the heat-load
    /// program through the drawing's DHCI provider, and the program's answer (the rooms it found, the floors and
    /// ceilings it generated) drawn back. The program (W32_hhdd.exe) is not here: its connection stands in as the
    /// heat-load module's plan, and the test writes the program's answer records.
    /// </summary>
    public class HeizlastBuildingTests
    {
        private static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);

        /// <summary>The heat-load module of a connection whose program is not here: its plan only.</summary>
        public sealed class Programmverbindung : IDenHH
        {
            public Programmverbindung(IDHCIPlan plan) { DHCIPlan = plan; }
            public IDHCIPlan DHCIPlan { get; }
            public HHInstance ActiveHHInstance => null;
            public string GetLicenseArguments() => "0 0 0 0";
            public bool ConnectToHC(int processID) => false;
            public void Focus() { }
            public string GetGUID() => "";
            public bool SaveForHeizlastDocumentModus(string filename) => false;
        }

        /// <summary>The engine's drawing document of the CAD document (its container, project data and object repository).</summary>
        public sealed class Grundrisszeichnung : IDwgDocument
        {
            public Grundrisszeichnung(string fileName, Project project)
            {
                FileName = fileName;
                Project = project;
                UnityContainer = ServiceLocator.UnityContainer.CreateChildContainer();
                UnityContainer.RegisterInstance<IProjectDataStore>(new Talrovel.ProjectDataStore.ProjectDataStore());
                ObjectRepository = new ObjectRepository(Path.ChangeExtension(fileName, ".repository"));
            }
            public IDrawingInfo DrawingInfo { get; } = new Grundriss();
            public CadDocument CadDocument { get; set; }
            public string FileName { get; }
            public string RecoveryFileName => FileName + ".recovery";
            public bool Modified { get; set; }
            public event EventHandler<DocumentEventArgs> Saving { add { } remove { } }
            public void Edit(CadVersion cadVersion) => throw new NotSupportedException();
            public PinkArchiv Archive => null;
            public PinkArchiv AutoSaveArchive => null;
            public bool MustConfirmMigrationOfOldVersion { get; set; }
            public void Activate() { }
            public bool Close(bool canCancel = false) => true;
            public event EventHandler<DocumentEventArgs> Closed { add { } remove { } }
            public event EventHandler<CancelEventArgs> Closing { add { } remove { } }
            public bool OnClosing() => true;
            public void OnAddedToProject() { }
            public IEnumerable<Talrovel.Common.Commands.Command> Commands => Enumerable.Empty<Talrovel.Common.Commands.Command>();
            public void Delete() { }
            public DocumentTypeProvider DocumentTypeProvider { get; set; }
            public string FileNameWithoutPath { get; set; }
            public Talrovel.Common.Services.Contracts.Persistence.IObjectRepository ObjectRepository { get; }
            public void Open() { }
            public DocumentFolder ParentFolder { get; set; }
            public Project Project { get; set; }
            public void ReceiveVisitor(Talrovel.Common.Patterns.IVisitor visitor) { }
            public void Rename(string newName) { }
            public IDocumentEditor Editor => null;
            public void Edit() { }
            public void Save() { }
            public bool IsOpen => true;
            public bool IsNew { get; set; }
            public IUnityContainer UnityContainer { get; }
            public event EventHandler ModifiedChanged { add { } remove { } }
            public DocumentProperties DocumentProperties => null;
            public string FileNameRelativeToProject => FileName;
            public event EventHandler<IDocument> SavingAsRecovery { add { } remove { } }
            public void Redraw() { }
            public IDocument Document => this;
            public void EditDocument(DocumentBase doc) { }
            public Guid GetDocumentGuid() => Guid.Empty;
        }

        /// <summary>The Studio's CAD view (145, WPF) in place: it holds the VectorDraw document the drawing is shown in.</summary>
        public sealed class CadView : IPelneFenView
        {
            public VectorDraw.Professional.vdObjects.vdDocument vdDocument { get; } = new VectorDraw.Professional.Components.vdDocumentComponent().Document;
            public bool ReadOnly { get; set; }
            public bool IsCommandLineVisible { get; set; }
            public void Close() { }
            public void EditDocument(DocumentBase doc) { }
            public void FocusDrawing() { }
        }

        private static object Feld(object record, string name) =>
            record.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(record);

        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 1;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        public static TGraphic Wand<TGraphic, TEntity>(VectorDrawCadEditor editor, BauteilTyp typ, Point3d start, Point3d ende, double staerkeCm)
            where TGraphic : WandGraphic<TEntity> where TEntity : WandEntity, new()
        {
            // The outline as the wall command builds it from two picked points, the thickness to the right (outwards here).
            var quer = WandEntity.CreateQuerVector(new Vector2d(ende.X - start.X, ende.Y - start.Y), staerkeCm, false);
            var wand = (TGraphic)new WandGraphic<TEntity>(editor) { InitializationPoints = new[] { start, ende, ende + quer, start + quer } };
            wand.DataEntity.Type = typ;
            wand.DataEntity.Abzugsfläche = false;
            AufSeinenLayer(wand, editor.Drawing);
            return wand;
        }

        /// <summary>As the wall, window and door commands add them: on the heat-load layer of their kind.</summary>
        public static void AufSeinenLayer<TEntity>(CadSymbol<TEntity> symbol, IDrawing drawing) where TEntity : CadEntity, new()
        {
            symbol.DataEntity.Drawing = drawing;
            symbol.CadObject.LayerID = symbol.DataEntity.GetDefaultLayer();
            symbol.AddToDrawing(drawing);
        }

        [Fact]
        public async System.Threading.Tasks.Task TheDrawnStoreyIsHandedToTheHeatLoadProgramAndTheRoomsItFindsAreReadBack()
        {
            typeof(Talrovel.Studio.Heizlast.Plugin).Assembly.GetTypes();
            var folder = HeizlastDocumentTests.StartEngineBehindLicenceCheck();
            CadDocument cadDocument = null;
            try
            {
                // The heat-load plug-in registers the heat-load context (as the Studio loads it).
                await new PluginService(ServiceLocator.UnityContainer).LoadPluginsAsync(new[] { typeof(HeizlastDocument).Assembly.Location });
                var project = HeizlastDocumentTests.OpenProject(folder);
                if (System.Windows.Application.Current == null)
                {
                    typeof(System.Windows.Application).GetProperty("Current").SetValue(null, new System.Windows.Application());
                }
                ServiceLocator.UnityContainer.RegisterInstance<Func<ITalrovelFileDialog>>(() => new TalrovelFileDialog());
                ServiceLocator.UnityContainer.RegisterType<IPelneFenView, CadView>();

                // The drawing: the Studio's CAD document of the VectorDraw version, the project's active document.
                var fileName = Path.Combine(project.ProjectFolder.GetPath(), "EG.vdml");
                File.WriteAllText(fileName, "Zeichnung");
                var zeichnung = new Grundrisszeichnung(fileName, project);
                cadDocument = ((CadApplication)new VectorDrawVersion().CreateAndStartApplication(fileName)).EditDocument(zeichnung);
                cadDocument.OnDocumentTypeProviderLoadedDocument();
                cadDocument.LoadCadDocumentExtensions();
                project.ActiveDocument = zeichnung;
                // 102's plug-in registers the building-services tool bar per drawing.
                zeichnung.UnityContainer.RegisterType<HaustechnikToolbarViewModel>(new ContainerControlledLifetimeManager());
                var toolbar = cadDocument.GetHaustechnikToolbarViewModel();
                var gewerk = toolbar.GetGewerk<HeizlastGewerkViewModelAlt>();
                Assert.Same(gewerk, toolbar.AktivesGewerkViewModelAlt);
                var plan = (IDHCIPlan)typeof(IDHCIObj).Assembly.CreateInstance("Talrovel.Interface.DHCI.DHCIPlan");
                gewerk.Connect(new Programmverbindung(plan));
                var drawing = cadDocument.Drawing;
                var editor = new VectorDrawCadEditor((VectorDrawDocument)cadDocument);

                // One storey (2.75 m, 10 cm floor build-up, 20 cm slab), four outer walls of 30 cm round a 10 m x 8 m floor, an inner wall of 12 cm at x = 6
                // that splits it into two rooms, a window in the south wall and a door in the east wall.
                // The heat-load layers, as the Studio's drawing template holds them.
                drawing.Layers.CreateLayer(EtagenEntity.DefaultLayer);
                foreach (var layer in Talrovel.Core.EntityModel.Pipework.Layermodel.LogicalLayers.Instance.GetGewerkSpecificLayers(Talrovel.Core.EntityModel.Pipework.GewerkModel.GewerkId.HH, false))
                {
                    drawing.Layers.GetOrCreateLayer(layer.CadLayerID);
                }
                new EtagenSymbol(new EtagenEntity { FloorNr = 0, Hoehe = 2.75, FussbodenAufbau = 0.1, DeckenStaerke = 0.2, Bezeichnung = "EG" }, new Point3d(-2, -2, 0), 12, 14).AddToDrawing(drawing);
                var sued = Wand<WandGraphic<AussenwandEntity>, AussenwandEntity>(editor, BauteilTyp.AW, new Point3d(0, 0, 0), new Point3d(10, 0, 0), 30);
                Wand<WandGraphic<AussenwandEntity>, AussenwandEntity>(editor, BauteilTyp.AW, new Point3d(10, 0, 0), new Point3d(10, 8, 0), 30);
                Wand<WandGraphic<AussenwandEntity>, AussenwandEntity>(editor, BauteilTyp.AW, new Point3d(10, 8, 0), new Point3d(0, 8, 0), 30);
                Wand<WandGraphic<AussenwandEntity>, AussenwandEntity>(editor, BauteilTyp.AW, new Point3d(0, 8, 0), new Point3d(0, 0, 0), 30);
                Wand<WandGraphic<InnenwandEntity>, InnenwandEntity>(editor, BauteilTyp.IW, new Point3d(6, 0, 0), new Point3d(6, 8, 0), 12);
                var fenster = new FensterGraphic<AussenfensterEntity>(editor) { InitializationPoints = new[] { new Point3d(2, -0.15, 0), new Point3d(2, 0, 0), new Point3d(3.5, 0, 0), new Point3d(3.5, -0.15, 0), new Point3d(2, -0.15, 0), new Point3d(2, -0.3, 0), new Point3d(3.5, -0.3, 0), new Point3d(3.5, -0.15, 0) } };
                fenster.DataEntity.Type = BauteilTyp.AF;
                AufSeinenLayer(fenster, drawing);
                var tuer = new TuerGraphic<AussentuerEntity>(drawing) { InitializationPoints = new[] { new Point3d(10, 3, 0), new Point3d(10, 4, 0), new Point3d(10.3, 4, 0), new Point3d(10.3, 3, 0), new Point3d(10, 3, 0), new Point3d(9, 3, 0), new Point3d(10, 4, 0) } };
                tuer.DataEntity.Type = BauteilTyp.AT;
                AufSeinenLayer(tuer, drawing);

                // Handed to the heat-load program: the capture sends storey, walls, window and door to the plan; asking it
                // to generate the ceilings and floors of the storey is where the run stops (the plan posts to the program).
                var etage = drawing.GetEntityRepository().GetEntities<EtagenEntity>().Single();
                var meldungen = new MessageCollection();
                var stop = Assert.Throws<NullReferenceException>(() => gewerk.HeizlastProvider.Erfassung.Erfassen(etage.Handle, etage.Handle, meldungen));
                Assert.Contains("DHCIPlan.RecordData", stop.StackTrace);
                var records = (System.Collections.IEnumerable)plan.GetType().GetField("recordList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plan);
                var bauteile = records.OfType<IDHCIObjBtl>().ToArray();
                Assert.Equal(new[] { "AF", "AT", "AW", "AW", "AW", "AW", "IW" }, bauteile.Select(b => b.BtlType).OrderBy(t => t));
                var etageRecord = Assert.Single(records.Cast<object>().Where(r => r.GetType().Name == "DHCIObjEtage"));
                // The heat-load storey height is the height less the floor build-up (none above), the ceiling its slab.
                Assert.Equal(2.65, (double)Feld(etageRecord, "EtHoe"), 6);
                Assert.Equal(0.2, (double)Feld(etageRecord, "DeSt"), 6);
                // What goes to the program: the number of records, then each with its type name and its fields.
                var gesendet = new MemoryStream();
                using (var bw = new BinaryWriter(gesendet, Cp1252, true))
                {
                    ((IDHCIObj)records).Store(bw);
                }
                gesendet.Position = 0;
                using (var br = new BinaryReader(gesendet, Cp1252))
                {
                    Assert.Equal(records.Cast<object>().Count(), br.ReadInt32());
                    Assert.Equal("DHCIObjEtage", br.ReadString());
                    Assert.Equal(etage.Handle, br.ReadString());
                }
                // Each component's corners follow it as point records with its handle.
                Assert.Equal(new[] { (0.0, 0.0), (10.0, 0.0), (10.0, -0.3), (0.0, -0.3) }, records.Cast<object>()
                    .Where(r => r.GetType().Name == "DHCIObjPoint" && (string)Feld(r, "ID") == sued.CadObject.Handle)
                    .Select(r => (Math.Round((double)Feld(r, "X"), 6), Math.Round((double)Feld(r, "Y"), 6))));
                Assert.Empty(meldungen);

                // The program's answer: the two rooms it found (drawn with the library's room symbol "RS") and the ceiling
                // and floor of the west room.
                var bibliothek = Path.Combine(folder, "Bibliothek");
                Directory.CreateDirectory(bibliothek);
                File.WriteAllText(Path.Combine(bibliothek, "Raumsymbol.component"),
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><Component Id=\"RS\" Name=\"Raum\" Kind=\"RaumEntity\"><Symbol Visible=\"true\"><Graphic Id=\"plan\" /></Symbol></Component>");
                ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(bibliothek, "", System.Globalization.CultureInfo.InvariantCulture);
                // The symbol's block with its text attributes (number, name, area, temperature, heat load), as the symbol
                // library's block file brings it.
                var raumsymbol = new CadBlock("$STUDIO_RS_PLAN_Komfortplan");
                var zeile = 0;
                foreach (var tag in new[] { "Nr", "Bez", "A", "TI", "QN" })
                {
                    raumsymbol.Add(new CadAttribute(tag, "", new Point3d(0, -0.3 * zeile++, 0), 0.2) { LayerID = "DEND_HL_RS" });
                }
                drawing.Blocks.Add(raumsymbol);
                gewerk.HeizlastProvider.CreateCadObject(Raum("R1", 3, 4, "1", "Wohnen", 47.04));
                gewerk.HeizlastProvider.CreateCadObject(Raum("R2", 8, 4, "2", "Küche", 28.78));
                gewerk.HeizlastProvider.CreateCadObject(Flaeche(plan, "DE", new Point2d(0, 0), new Point2d(6, 0), new Point2d(6, 8), new Point2d(0, 8)));
                gewerk.HeizlastProvider.CreateCadObject(Flaeche(plan, "FB", new Point2d(0, 0), new Point2d(6, 0), new Point2d(6, 8), new Point2d(0, 8)));

                // Read back from the entities: the rooms with number, name and area, the walls with their areas, the window.
                var repository = drawing.GetEntityRepository();
                // The full room number is [unit.]storey.room.
                Assert.Equal(new[] { ("0.1", "Wohnen", 47.04), ("0.2", "Küche", 28.78) }, repository.GetEntities<RaumEntity>().Select(r => (r.Raumnummer, r.Bezeichnung, r.Fläche)).OrderBy(r => r.Item1));
                Assert.Equal(4, repository.GetEntities<AussenwandEntity>().Count());
                Assert.Equal(3.0, repository.GetEntities<AussenwandEntity>().Single(w => w.Handle == sued.CadObject.Handle).GetArea(), 6);
                Assert.Equal(0.96, repository.GetEntities<InnenwandEntity>().Single().GetArea(), 6);
                Assert.Equal(BauteilTyp.AF, repository.GetEntities<AussenfensterEntity>().Single().Type);
                var decke = repository.GetEntities<DeckeEntity>().Single();
                // The ceiling lies at the heat-load storey height (2.75 m less the floor build-up), the floor at 0.
                Assert.Equal(2.65, decke.Z, 6);
                Assert.Equal(0, repository.GetEntities<BodenEntity>().Single().Z, 6);

                // A mistake the capture checks: a ceiling whose outline crosses itself; its message points at it, and the
                // Studio's quick fixes for it show it and mark it.
                var kreuzend = HorizontalesBauteilGraphicFactory.CreateAutoGraphic(BauteilTyp.DE, Flaeche(plan, "DE", new Point2d(6, 0), new Point2d(10, 8), new Point2d(10, 0), new Point2d(6, 8)));
                Assert.Throws<NullReferenceException>(() => gewerk.HeizlastProvider.Erfassung.Erfassen(etage.Handle, etage.Handle, meldungen));
                var fehler = Assert.IsType<NoSimplePolygonError>(Assert.Single(meldungen));
                Assert.Equal("Unzulässige Bauteile. Es sind nur einfache geschlossene Polygone erlaubt. Bitte Bauteile löschen und neu erstellen.", fehler.Text);
                Assert.Equal(new[] { kreuzend }, fehler.GetHandles());
                var loesungen = new Talrovel.Core.QuickFixes.CadApi.CadApiSolutionFactory().GetSolutions(fehler);
                Assert.Equal(new[] { "ShowAndZoomNextEntity", "ShowMarker" }, loesungen.Select(l => l.Id));

                // A floor drawn outside every storey frame: the program gives it no storey, so it is refused, and its
                // hatch does not stay behind in the drawing.
                var ohneEtage = new Moq.Mock<IDHCIPlan>();
                ohneEtage.Setup(p => p.CreateDHCIObjDFBtl()).Returns(() => plan.CreateDHCIObjDFBtl());
                gewerk.Connect(new Programmverbindung(ohneEtage.Object));
                Assert.Throws<Talrovel.Common.Exceptions.InvalidUserOperationException>(() => HorizontalesBauteilGraphicFactory.CreateManuelleGraphic(BauteilTyp.FB, "FB 1",
                    new[] { new Point3d(20, 0, 0), new Point3d(24, 0, 0), new Point3d(24, 4, 0), new Point3d(20, 4, 0) }, null, 0, false));
                Assert.Single(repository.GetEntities<BodenEntity>());
            }
            finally
            {
                cadDocument?.Close();
                Talrovel.Studio.StudioEngine.Projects.ActiveProject?.Close(false);
                typeof(System.Windows.Application).GetProperty("Current").SetValue(null, null);
                ServiceLocator.SetUnityContainer(null);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>A room symbol as the program answers it (code page 1252, the record's own layout).</summary>
        private static IDHCIObjRoomSymbol Raum(string id, double x, double y, string nummer, string bezeichnung, double flaeche)
        {
            var stream = new MemoryStream();
            using (var bw = new BinaryWriter(stream, Cp1252, true))
            {
                bw.Write(id); bw.Write(0); bw.Write("RS"); bw.Write(x); bw.Write(y); bw.Write(0.0); bw.Write("");
                bw.Write(""); bw.Write(0); bw.Write(false); bw.Write(nummer); bw.Write(bezeichnung); bw.Write(""); bw.Write("");
                bw.Write(flaeche); bw.Write(0.0); bw.Write(20.0); bw.Write(0); bw.Write(0.0); bw.Write(0.0); bw.Write(0);
                bw.Write(0.0); bw.Write(0); bw.Write(true);
                bw.Write(0);
            }
            stream.Position = 0;
            var raum = (IDHCIObjRoomSymbol)typeof(IDHCIObj).Assembly.CreateInstance("Talrovel.Interface.DHCI.DHCIObjRoomSymbol");
            using (var br = new BinaryReader(stream, Cp1252))
            {
                raum.Load(br);
            }
            return raum;
        }

        /// <summary>A ceiling or floor the program generated on storey 0 (a new component of the plan).</summary>
        private static IDHCIObjDFBtl Flaeche(IDHCIPlan plan, string typ, params Point2d[] punkte)
        {
            var flaeche = plan.CreateDHCIObjDFBtl("", typ, typ + " 1", "", "", false, "");
            ((IDHCIObj3D)flaeche).SetCount(punkte.Length);
            for (var i = 0; i < punkte.Length; i++)
            {
                flaeche.SetCoordX(i, punkte[i].X);
                flaeche.SetCoordY(i, punkte[i].Y);
            }
            flaeche.GetType().GetField("etnr", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(flaeche, 0);
            return flaeche;
        }
    }
}
