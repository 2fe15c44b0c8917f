using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Heizlast.Tests;
using Microsoft.Practices.Unity;
using Moq;
using SolidKit3D;
using SolidKit3D.Drawing;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.ExtensionMethods;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.HeizlastProvider;
using Talrovel.Studio.Viewer3D.Model.Entities;
using Talrovel.Studio.Viewer3D.UI.Commands;
using Teigha.Geometry;
using Xunit;

namespace Viewer3D.Tests
{
    /// <summary>
    /// The 3D model of the storey of tests/Heizlast.Tests, built as Show3dModelCommand builds it. The heat-load program is
    /// not here: its plan answers the 3D request (each part's faces, an opening with the wall it lies in) and the door's
    /// record as the test writes them; the viewer's form is not opened.
    /// </summary>
    public class Show3dModelTests
    {
        /// <summary>The body a 3D entity shows once its openings are cut out (after CalcCsg).</summary>
        private static Shape Koerper(Entity3DBase entity) =>
            (Shape)typeof(Entity3DBase).GetField("_ResultShape", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entity);

        private static IDHCIObj3Ds Flaechen(string id, string umgebId, params (double X, double Y, double Z)[] punkte)
        {
            var polygon = new DHCIObjBtl3D { Id = id, UmgebId = umgebId };
            polygon.SetCount(punkte.Length);
            for (var i = 0; i < punkte.Length; i++)
            {
                polygon.SetCoordX(i, punkte[i].X);
                polygon.SetCoordY(i, punkte[i].Y);
                polygon.SetCoordZ(i, punkte[i].Z);
            }
            var flaechen = (IDHCIObj3Ds)typeof(IDHCIObj).Assembly.CreateInstance("Talrovel.Interface.DHCI.DHCIObj3Ds");
            ((List<IDHCIObj3D>)flaechen).Add(polygon);
            return flaechen;
        }

        [Fact]
        public async System.Threading.Tasks.Task DasGezeichneteGeschossErgibtWaendeFensterTuerUndBodenplatteIn3D()
        {
            typeof(Talrovel.Studio.Heizlast.Plugin).Assembly.GetTypes();
            typeof(Show3dModelCommand).Assembly.GetTypes();
            var folder = HeizlastDocumentTests.StartEngineBehindLicenceCheck();
            CadDocument cadDocument = null;
            try
            {
                Assert.Equal(typeof(Show3dModelCommand), ServiceLocator.Resolve<ICommandInterpreter>().CommandRegistrations.Single(r => r.CommandString == "Show3DModel").CommandType);
                var plugins = new PluginService(ServiceLocator.UnityContainer);
                await plugins.LoadPluginsAsync(new[] { typeof(HeizlastDocument).Assembly.Location, typeof(Show3dModelCommand).Assembly.Location });
                plugins.StartPlugins();
                var project = HeizlastDocumentTests.OpenProject(folder);
                if (System.Windows.Application.Current == null)
                {
                    typeof(System.Windows.Application).GetProperty("Current").SetValue(null, new System.Windows.Application());
                }
                ServiceLocator.UnityContainer.RegisterInstance<Func<ITalrovelFileDialog>>(() => new TalrovelFileDialog());
                ServiceLocator.UnityContainer.RegisterType<IPelneFenView, HeizlastBuildingTests.CadView>();
                var fileName = Path.Combine(project.ProjectFolder.GetPath(), "EG.vdml");
                File.WriteAllText(fileName, "Zeichnung");
                var zeichnung = new HeizlastBuildingTests.Grundrisszeichnung(fileName, project);
                cadDocument = ((CadApplication)new VectorDrawVersion().CreateAndStartApplication(fileName)).EditDocument(zeichnung);
                cadDocument.OnDocumentTypeProviderLoadedDocument();
                cadDocument.LoadCadDocumentExtensions();
                project.ActiveDocument = zeichnung;
                zeichnung.UnityContainer.RegisterType<HaustechnikToolbarViewModel>(new ContainerControlledLifetimeManager());
                var gewerk = cadDocument.GetHaustechnikToolbarViewModel().GetGewerk<HeizlastGewerkViewModelAlt>();
                var plan = new Mock<IDHCIPlan>();
                gewerk.Connect(new HeizlastBuildingTests.Programmverbindung(plan.Object));
                var drawing = cadDocument.Drawing;
                var editor = new VectorDrawCadEditor((VectorDrawDocument)cadDocument);

                // The storey of tests/Heizlast.Tests: 2.75 m (10 cm floor build-up), outer walls of 30 cm round 10 m x 8 m,
                // an inner wall at x = 6, a window in the south wall, a door in the east wall.
                drawing.Layers.CreateLayer(EtagenEntity.DefaultLayer);
                foreach (var layer in Talrovel.Core.EntityModel.Pipework.Layermodel.LogicalLayers.Instance.GetGewerkSpecificLayers(Talrovel.Core.EntityModel.Pipework.GewerkModel.GewerkId.HH, false))
                {
                    drawing.Layers.GetOrCreateLayer(layer.CadLayerID);
                }
                new EtagenSymbol(new EtagenEntity { FloorNr = 0, Hoehe = 2.75, FussbodenAufbau = 0.1, DeckenStaerke = 0.2, Bezeichnung = "EG" }, new Point3d(-2, -2, 0), 12, 14).AddToDrawing(drawing);
                var ecken = new[] { new Point3d(0, 0, 0), new Point3d(10, 0, 0), new Point3d(10, 8, 0), new Point3d(0, 8, 0) };
                var aussenwaende = Enumerable.Range(0, 4).Select(i => HeizlastBuildingTests.Wand<WandGraphic<AussenwandEntity>, AussenwandEntity>(editor, BauteilTyp.AW, ecken[i], ecken[(i + 1) % 4], 30).CadObject.Handle).ToArray();
                var innenwand = HeizlastBuildingTests.Wand<WandGraphic<InnenwandEntity>, InnenwandEntity>(editor, BauteilTyp.IW, new Point3d(6, 0, 0), new Point3d(6, 8, 0), 12).CadObject.Handle;
                var fenster = new FensterGraphic<AussenfensterEntity>(editor) { InitializationPoints = new[] { new Point3d(2, -0.15, 0), new Point3d(2, 0, 0), new Point3d(3.5, 0, 0), new Point3d(3.5, -0.15, 0), new Point3d(2, -0.15, 0), new Point3d(2, -0.3, 0), new Point3d(3.5, -0.3, 0), new Point3d(3.5, -0.15, 0) } };
                fenster.DataEntity.Type = BauteilTyp.AF;
                HeizlastBuildingTests.AufSeinenLayer(fenster, drawing);
                var tuer = new TuerGraphic<AussentuerEntity>(drawing) { InitializationPoints = new[] { new Point3d(10, 3, 0), new Point3d(10, 4, 0), new Point3d(10.3, 4, 0), new Point3d(10.3, 3, 0), new Point3d(10, 3, 0), new Point3d(9, 3, 0), new Point3d(10, 4, 0) } };
                tuer.DataEntity.Type = BauteilTyp.AT;
                HeizlastBuildingTests.AufSeinenLayer(tuer, drawing);

                // The program's 3D answer: the inner face of each wall over the heat-load storey height (2.65 m), the window
                // (1.5 m x 1.2 m from 0.9 m) in the south wall, the door (1 m x 2 m) in the east wall; the door's record on storey 0.
                var antwort = (IDHCIObjs)typeof(IDHCIObj).Assembly.CreateInstance("Talrovel.Interface.DHCI.DHCIObjs");
                for (var i = 0; i < 4; i++)
                {
                    var (a, b) = (ecken[i], ecken[(i + 1) % 4]);
                    ((List<IDHCIObj>)antwort).Add(Flaechen(aussenwaende[i], "", (a.X, a.Y, 0), (a.X, a.Y, 2.65), (b.X, b.Y, 2.65), (b.X, b.Y, 0)));
                }
                ((List<IDHCIObj>)antwort).Add(Flaechen(innenwand, "", (6, 0, 0), (6, 0, 2.65), (6, 8, 2.65), (6, 8, 0)));
                ((List<IDHCIObj>)antwort).Add(Flaechen(fenster.CadObject.Handle, aussenwaende[0], (2, 0, 0.9), (2, 0, 2.1), (3.5, 0, 2.1), (3.5, 0, 0.9)));
                ((List<IDHCIObj>)antwort).Add(Flaechen(tuer.CadObject.Handle, aussenwaende[1], (10, 3, 0), (10, 3, 2), (10, 4, 2), (10, 4, 0)));
                plan.Setup(p => p.Get3DData(string.Empty)).Returns(antwort);
                var tuerDaten = new Mock<IDHCIObjBtlBase>().Object;
                plan.Setup(p => p.GetBtl(tuer.CadObject.Handle, out tuerDaten)).Returns(true);

                // What Show3dModelCommand does before it shows the bodies, on the view model of the plug-in's viewer.
                // The drawing's editor, as 220's plug-in registers it for an opened drawing, and the perspective switch of 147's
                // plug-in: the command is created for the drawing.
                zeichnung.UnityContainer.RegisterInstance<ICadEditor>(editor);
                zeichnung.UnityContainer.RegisterInstance(new Mock<Talrovel.Studio.CadApi.Perspectives.IPerspectiveActivator>().Object);
                Assert.NotNull(zeichnung.UnityContainer.Resolve<Show3dModelCommand>());
                var viewModel = (Viewer3dViewModel)ServiceLocator.Resolve<Talrovel.Studio.Viewer3D.UI.Viewer>().Viewer3DViewModel;
                Assert.Same(gewerk.Viewer3dViewModel, viewModel);
                var fortschritt = new FakeExceptionalProgressIndicator();
                var boundBlock = viewModel.GetWorldBoundBlock3d(fortschritt);
                var daten3d = new Polygon3dDatenFactory().CreateEntity3dDaten(gewerk.HeizlastProvider.Plan.Get3DData(string.Empty));
                var koerper = new Entity3DFactory(fortschritt).Create3dEntities(viewModel.Get3dEntites(fortschritt), daten3d, gewerk.HeizlastProvider, boundBlock).ToList();

                // Each wall a plate of the factory's 0.01 m over its face, the south and east walls less their openings; the
                // window's and the door's frames; the ground plate under the storey's frame (12 m x 14 m, 0.25 m).
                Assert.Equal(8, koerper.Count);
                Assert.All(koerper, k => Assert.NotNull(k.Shape));
                var waende = aussenwaende.Select(h => koerper.Single(k => (k.Object as AussenwandEntity)?.Handle == h)).ToArray();
                Assert.Equal(new[] { 10 * 2.65 * 0.01 - 1.5 * 1.2 * 0.01, 8 * 2.65 * 0.01 - 1 * 2 * 0.01, 10 * 2.65 * 0.01, 8 * 2.65 * 0.01 }
                    .Select(v => Math.Round(v, 5)), waende.Select(w => Math.Round(Koerper(w).Volume, 5)));
                Assert.All(waende, w => Assert.Equal(new Color(0f, 0f, 0.5f, 0.1f), w.Material.Diffuse));
                Assert.IsType<AussenfensterEntity>(Assert.Single(waende[0].Childs).Object);
                Assert.IsType<AussentuerEntity>(Assert.Single(waende[1].Childs).Object);
                Assert.Equal(8 * 2.65 * 0.01, Koerper(koerper.Single(k => k.Object is InnenwandEntity)).Volume, 5);
                var fensterKoerper = koerper.Single(k => k.Object is AussenfensterEntity);
                Assert.Equal(1.5 * 1.2 * 0.01, Koerper(fensterKoerper).Volume, 5);
                Assert.Equal(new Color(0.5f, 0.5f, 0.5f), fensterKoerper.Material.Diffuse);
                Assert.Equal(1 * 2 * 0.01, Koerper(koerper.Single(k => k.Object is AussentuerEntity)).Volume, 5);
                var bodenplatte = koerper.Single(k => k.Object == null);
                Assert.Equal(12 * 14 * 0.25, Koerper(bodenplatte).Volume, 4);
                Assert.Equal(new Color(0f, 1f, 0f, 0.25f), bodenplatte.Material.Diffuse);
            }
            finally
            {
                cadDocument?.Close();
                Talrovel.Studio.StudioEngine.Projects.ActiveProject?.Close(false);
                ServiceLocator.SetUnityContainer(null);
                Directory.Delete(folder, true);
            }
        }
    }
}
