/*
 * Opens a drawing through the VectorDraw CAD version and checks what the CAD document, its
 * commands and the optimisation services do to the VectorDraw document behind it. Open writes a
 * file into a per-instance temporary folder, starts an application on it and lets it edit the
 * nested Zeichnung. It records the result so Dispose can close it before the folder is deleted.
 * The constructor registers a file dialog factory, a null command interpreter and the nested
 * CadView in the global ServiceLocator. OptimierungsContainer builds a separate Unity container
 * with the optimisation services and one group of rules, and Zeichne puts raw VectorDraw figures
 * into the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Unity;
using Talrovel.Common.Commands;
using Talrovel.Common.Exceptions;
using Talrovel.Common.PinkPersistence.Archiv;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.DateiOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.SonstigeOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.ZeichnungsEinstellungenOptimierung;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using VectorDraw.Geometry;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using Xunit;
using Point3d = Teigha.Geometry.Point3d;

namespace StudioCad.Tests
{
    /// <summary>
    /// The built-in VectorDraw CAD version (part 069) opening a drawing of an engine document and working on it
    /// through the CAD document API of part 086, as the drawing document of the studio does.
    /// </summary>
    public class VectorDrawDocumentTests : IDisposable
    {
        /// <summary>
        /// A fresh temporary folder per test instance, so the drawing files of one test never meet
        /// another's; Dispose deletes it with everything in it.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "StudioCad.Tests." + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every CAD document Open has made, kept so Dispose can close each of them.
        /// </summary>
        private readonly List<CadDocument> _documents = new List<CadDocument>();

        public VectorDrawDocumentTests()
        {
            Directory.CreateDirectory(_directory);
            // Mono has no WPF application; the stand-in gets one, as the studio's start creates it.
            if (System.Windows.Application.Current == null)
            {
                // Set only when no application exists, since the static property holds one for the
                // whole process and later test instances find it already set.
                typeof(System.Windows.Application).GetProperty("Current").SetValue(null, new System.Windows.Application());
            }

            // These registrations go into the process-wide ServiceLocator container, which is why
            // parallel test runs are switched off for the assembly; each new test instance
            // registers them again over the earlier ones.
            ServiceLocator.UnityContainer.RegisterInstance<Func<ITalrovelFileDialog>>(() => new TalrovelFileDialog());
            // The studio's command interpreter loads WPF icons; the command line is not used here.
            ServiceLocator.UnityContainer.RegisterType<ICommandInterpreter>(new InjectionFactory(c => null));
            // IPelneFenView maps to the nested CadView, which creates its own VectorDraw document
            // for each instance.
            ServiceLocator.UnityContainer.RegisterType<IPelneFenView, CadView>();
        }

        public void Dispose()
        {
            foreach (var document in _documents)
            {
                // Closing comes before the folder is deleted, because an open drawing keeps its
                // file locked and Directory.Delete would fail on it.
                document.Close();
            }

            Directory.Delete(_directory, true);
        }

        private VectorDrawDocument Open(string name = "Plan.vdml")
        {
            var fileName = Path.Combine(_directory, name);
            // Writes some text so the file exists before the engine document and the application
            // are made for it; the content is not a drawing.
            File.WriteAllText(fileName, "Zeichnung");
            var engineDocument = new Zeichnung(fileName);
            // Each call starts its own application for the file, and the cast fails if the version
            // gives something other than a CadApplication.
            var application = (CadApplication)new VectorDrawVersion().CreateAndStartApplication(fileName);

            var cadDocument = application.EditDocument(engineDocument);
            // Called after EditDocument returns, before the document is recorded and before any
            // test works on its drawing.
            cadDocument.OnDocumentTypeProviderLoadedDocument();
            _documents.Add(cadDocument);
            // Assert.IsType both checks and casts, so a CAD version that gives another document
            // type fails here rather than later.
            return Assert.IsType<VectorDrawDocument>(cadDocument);
        }

        [Fact]
        public void ADrawingIsOpenedAndWorkedOnThroughTheCadDocument()
        {
            var document = Open();

            Assert.Same(document, document.Application.ActiveDocument);
            Assert.Same(document, ((Zeichnung)document.EngineDocument).CadDocument);
            // While it is open the drawing file is locked against writing by others.
            Assert.Throws<IOException>(() => File.OpenWrite(document.FileName).Dispose());

            document.Drawing.CadObjects.Add(new CadLine(new Point3d(1, 2, 0), new Point3d(4, 6, 0)) { LayerID = "0" });
            // Properties take metres, so 0.5 m becomes 50 on the VectorDraw document, a factor of
            // 100 to drawing units.
            document.Properties.GridSpaceX = 0.5;
            document.CadCommands.ZoomExtend();
            document.CadCommands.SetViewPointToTop();
            document.Printer.PrintWithoutDialog();

            // The zoom fits the line from y = 2 to y = 6, and 4 m times 100 gives the view size of
            // 400.
            Assert.Equal(50, document.vdDocument.GridSpaceX);
            // The view shows the 4 m high line, in drawing units.
            Assert.Equal(400, document.vdDocument.ActiveLayOut.ViewSize, 6);
            Assert.Equal("VTOP", document.vdDocument.CommandAction.CurrentView);
            Assert.Equal(1, document.vdDocument.ActiveLayOut.Printer.PrintedCount);
            // No user works at the view: an interactive pick gives nothing.
            Assert.Null(document.UserActions.StartOnePointSelection("Punkt wählen"));

            // The copy goes into the same temporary folder, so Dispose removes it.
            var copy = Path.Combine(_directory, "Kopie.vdml");
            document.SaveAs(copy);
            Assert.True(File.Exists(copy));
        }

        [Fact]
        public void ReadOnlyHidesTheGripsAndObjectSnapIsTheClearedDisableFlag()
        {
            var document = Open();
            // The grip size set before read-only is the value that comes back when read-only is
            // switched off.
            document.Properties.GripSize = 7;

            document.IsReadOnly = true;
            Assert.Equal(0, document.Properties.GripSize);
            // Setting read-only a second time must not store the hidden size of 0 as the one to
            // restore; the 7 checked below shows it does not.
            document.IsReadOnly = true;
            document.IsReadOnly = false;
            Assert.Equal(7, document.Properties.GripSize);

            // Turning snapping off sets the DISABLE flag and leaves the chosen snap types, here
            // END, in place, so they survive while snapping is off.
            document.Properties.OsnapMode = false;
            Assert.True((document.vdDocument.osnapMode & OsnapMode.DISABLE) == OsnapMode.DISABLE);
            Assert.True((document.vdDocument.osnapMode & OsnapMode.END) == OsnapMode.END);
            document.Properties.OsnapMode = true;
            Assert.True(document.OSNAP);
        }

        [Fact]
        public void ExtentsAreGivenInMetersAndCanIncludeTheOrigin()
        {
            var document = Open();
            document.Drawing.CadObjects.Add(new CadLine(new Point3d(1, 2, 0), new Point3d(4, 6, 0)) { LayerID = "0" });

            // The line was added in metres and is stored at 100 times that, yet the extents come
            // back in metres. With false they bound the figures alone; with true they widen to the
            // origin, moving the bottom left from 1,2,0 to 0,0,0.
            var extents = document.GetDrawingExtends(false);
            var withOrigin = document.GetDrawingExtends(true);

            Assert.Equal(new Point3d(1, 2, 0), extents.BottomLeft);
            Assert.Equal(new Point3d(4, 6, 0), extents.TopRight);
            Assert.Equal(new Point3d(0, 0, 0), withOrigin.BottomLeft);
        }

        [Fact]
        public void OnlyOneSplitViewExistsAndSingleRemovesIt()
        {
            var document = Open();

            // Switching from one split to another replaces the split layout instead of adding a
            // second one.
            document.SetViewPort(ViewportType.TwoVertical);
            document.SetViewPort(ViewportType.FourEqual);
            var split = Assert.IsType<vdLayoutSplit>(Assert.Single(document.vdDocument.LayOuts));
            Assert.Same(split, document.vdDocument.ActiveLayOut);
            // FourEqual gives four viewports as the entities of the split layout.
            Assert.Equal(4, split.Entities.Count);

            // Single deletes the split layout and makes the model the active layout again.
            document.SetViewPort(ViewportType.Single);
            Assert.Empty(document.vdDocument.LayOuts);
            Assert.Same(document.vdDocument.Model, document.vdDocument.ActiveLayOut);
        }

        [Fact]
        public void SavingKeepsACopyOfTheOldFileAndAFailedSaveIsReportedAndRelocks()
        {
            var document = Open();
            var target = Path.Combine(_directory, "Ziel.dwg");
            // An existing target, so the save has an old file to keep aside.
            File.WriteAllText(target, "alt");

            document.SaveAs(target);
            // The old content is kept under the target name plus .~bak, and the target holds the
            // new save instead of the old text.
            Assert.Equal("alt", File.ReadAllText(target + ".~bak"));
            Assert.StartsWith("AC10", File.ReadAllText(target));

            var missingFolder = Path.Combine(_directory, "fehlt", "Plan.vdml");
            // Saving into a folder that does not exist fails and reaches the caller as
            // InvalidUserOperationException. Afterwards the document's own file is locked against
            // writing again.
            Assert.Throws<InvalidUserOperationException>(() => document.SaveAs(missingFolder));
            Assert.Throws<IOException>(() => File.OpenWrite(document.FileName).Dispose());
        }

        [Fact]
        public void ARecoverySaveLeavesNameAndModifiedStateOfTheDrawing()
        {
            var document = Open();
            // The VectorDraw document is given the drawing's name and a modified state, so the
            // test can see that the recovery save changes neither.
            document.vdDocument.FileName = document.FileName;
            document.vdDocument.IsModified = true;
            var recovery = Path.Combine(_directory, "Plan.vdml.bak");

            document.SaveAsRecoveryFile(recovery);

            Assert.Equal(document.FileName, document.vdDocument.FileName);
            Assert.True(document.vdDocument.IsModified);
            // RecoveryFileName follows the drawing's file name with VectorDrawDocument's backup
            // extension. It is neither the path handed to SaveAsRecoveryFile nor the engine
            // document's .recovery name.
            Assert.Equal(document.FileName + VectorDrawDocument.BackupFileExtension, document.RecoveryFileName);
        }

        /// <summary>
        /// The services and rules as the provider plug-in registers them; its scan of all loaded assemblies for rules
        /// reads WPF types, which Mono lacks, so the rules are taken from the provider's own assembly.
        /// </summary>
        private static IUnityContainer OptimierungsContainer(IExceptionalProgressIndicator progress, Type regelGruppe = null)
        {
            var provider = typeof(IZeichnungsOptimierungsRegel).Assembly;
            // Looks up a type of the rules namespace by name in the provider assembly; the true
            // makes a missing or renamed type throw at once instead of returning null.
            Type Intern(string name) => provider.GetType(typeof(IZeichnungsOptimierungsRegel).Namespace + "." + name, true);
            // A container of its own rather than the global ServiceLocator, so the optimisation
            // registrations do not reach other tests.
            var container = new UnityContainer();
            // The progress indicator is registered as an instance, so what is reported goes into
            // the very object a test can read afterwards.
            container.RegisterInstance(progress);
            container.RegisterType(typeof(IBlockIterationsService), Intern("BlockIterationsService"));
            container.RegisterType(typeof(IFigurenPropertyZuweisungsService), Intern("FigurenPropertyZuweisungsService"));
            container.RegisterType(typeof(IZeichnungsOptimierungsService), Intern("ZeichnungsOptimierungsService"));
            container.RegisterType(Intern("IZeichnungsReihenfolgenModifizierService"), Intern("ZeichnungsReihenfolgenModifizierService"));
            // The rules of one group (the colour and layer rules unless another is named); the rules that take the
            // studio's active project (overlapping lines, current layer) are left out.
            foreach (var regel in provider.GetTypes().Where(t => (regelGruppe ?? typeof(FarbeLayerOptimierungsRegel)).IsAssignableFrom(t) && !t.IsAbstract
                && t.GetConstructors().Single().GetParameters().All(p => p.ParameterType.Name != "IProjectServices")))
            {
                // Each rule is a named registration under its type name, so several
                // implementations of the one interface sit side by side in the container. The
                // GetConstructors().Single() in the filter throws for a rule type with more than
                // one public constructor.
                container.RegisterType(typeof(IZeichnungsOptimierungsRegel), regel, regel.Name);
            }
            return container;
        }

        [Fact]
        public void TheColourAndLayerRulesOfAPresetAreAppliedToADrawnPipeNetwork()
        {
            var document = Open();
            // The layers are made first so the lines and the insert can be put on them.
            document.Drawing.Layers.CreateLayer("HZ_Vorlauf");
            document.Drawing.Layers.CreateLayer("DEND_Symbole");
            // A block whose name starts with $DEND_ and holds one line; that line is recoloured
            // and moved like the pipes, while the insert keeps its layer.
            var ventil = new CadBlock("$DEND_Ventil");
            ventil.Add(new CadLine(new Point3d(-0.5, 0, 0), new Point3d(0.5, 0, 0)));
            document.Drawing.CadObjects.Add(new CadLine(new Point3d(0, 0, 0), new Point3d(5, 0, 0)) { LayerID = "HZ_Vorlauf" });
            document.Drawing.CadObjects.Add(new CadLine(new Point3d(5, 0, 0), new Point3d(5, 3, 0)) { LayerID = "HZ_Vorlauf" });
            document.Drawing.CadObjects.Add(new CadBlockReference(ventil, new Point3d(5, 0, 0)) { LayerID = "DEND_Symbole" });
            // The symbol layer's colour before the run, to show afterwards that the DEND_ layer is
            // left as it was.
            var symbolColor = document.vdDocument.Layers.FindName("DEND_Symbole").PenColor.AsCadColor();

            var progress = new FakeExceptionalProgressIndicator();
            var container = OptimierungsContainer(progress);
            // The switches set below turn on three colour and layer rules and name the layer every
            // line is moved to.
            var preset = ZeichnungsOptimierungsPreset.CreateDefault();
            var optionen = preset.OfType<FarbeLayerOptimierungsOptionen>().Single();
            optionen.IsAlleLayerAufFarbeRegelEnabled = true;
            optionen.IsAlleLinienAufFarbeEnabled = true;
            optionen.IsAlleLinienAufLayerEnabled = true;
            optionen.LineLayerName = "Rohrnetz";

            container.Resolve<IZeichnungsOptimierungsService>().OptimiereZeichnung(document, preset);

            // The pipes and the line inside the valve block are brown on the new layer; the insert keeps its layer.
            var lines = document.vdDocument.Model.Entities.OfType<vdLine>().Concat(document.vdDocument.Blocks.FindName("$DEND_Ventil").Entities.OfType<vdLine>()).ToList();
            // Two pipes in the model and one line in the block make three lines in all.
            Assert.Equal(3, lines.Count);
            Assert.All(lines, l => Assert.Equal("Rohrnetz", l.Layer.Name));
            Assert.All(lines, l => Assert.Equal(CadColors.Brown.ColorMapIndex, l.PenColor.AsCadColor().ColorMapIndex));
            Assert.Equal("DEND_Symbole", document.vdDocument.Model.Entities.OfType<vdInsert>().Single().Layer.Name);
            // Every layer but the DEND_ symbol layers is blue.
            Assert.Equal(CadColors.Blue.SystemColor, document.vdDocument.Layers.FindName("HZ_Vorlauf").PenColor.SystemColor);
            Assert.Equal(symbolColor.ColorMapIndex, document.vdDocument.Layers.FindName("DEND_Symbole").PenColor.AsCadColor().ColorMapIndex);
            Assert.Equal(2, progress.ProgressValue);
        }

        [Fact]
        public void TheOptimiseDrawingCommandRunsTheServiceWithTheChosenPresetOnTheActiveDrawing()
        {
            var document = Open();
            document.Drawing.Layers.CreateLayer("HZ_Vorlauf");
            var container = OptimierungsContainer(new FakeExceptionalProgressIndicator());
            var preset = ZeichnungsOptimierungsPreset.CreateDefault();
            preset.OfType<FarbeLayerOptimierungsOptionen>().Single().IsAlleLayerAufFarbeRegelEnabled = true;
            // The command type is found by its full name in the provider assembly, and true makes
            // a wrong name throw.
            var commandType = typeof(IZeichnungsOptimierungsRegel).Assembly.GetType("Talrovel.Studio.CadApi.VectorDrawProvider.Commands.OptimizeDrawingCommand", true);
            // The tools dialog is WPF and cannot show here: the drawing and the preset it leaves are set as GetUserInput sets them.
            var command = (StudioCommand)Activator.CreateInstance(commandType, container.Resolve<IZeichnungsOptimierungsService>(), null, null, null, null);
            commandType.GetField("_vectorDrawDocument", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(command, document);
            commandType.GetField("_optionenPreset", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(command, preset);

            // Runs the command without asking for input, on the document and preset held in the
            // fields set above.
            command.ExecuteNonInteractive();

            Assert.Equal(CadColors.Blue.SystemColor, document.vdDocument.Layers.FindName("HZ_Vorlauf").PenColor.SystemColor);
        }

        private static T Zeichne<T>(vdDocument vdDocument, T figur, string layer = "0") where T : vdFigure
        {
            // The figure is tied to the document before it gets its layer and joins the model
            // entities.
            figur.SetUnRegisterDocument(vdDocument);
            // Takes the named layer and adds it to the document when it is missing, so callers can
            // name new layers freely.
            figur.Layer = vdDocument.Layers.FindName(layer) ?? vdDocument.Layers.Add(layer);
            vdDocument.Model.Entities.AddItem(figur);
            return figur;
        }

        [Fact]
        public void TheTextAndLineRulesOfAPresetCleanUpADrawnPlan()
        {
            var document = Open();
            var vd = document.vdDocument;
            // The line type is created as AUSGEZOGEN in capitals; the rule removes it even though
            // the test later looks it up as Ausgezogen.
            var ausgezogen = new vdLineType(vd, "AUSGEZOGEN");
            vd.LineTypes.AddItem(ausgezogen);
            var wand = Zeichne(vd, new vdLine { StartPoint = new gPoint(0, 0), EndPoint = new gPoint(5, 0), LineType = ausgezogen, LineWeight = VdConstLineWeight.LW_050 });
            var nulllinie = Zeichne(vd, new vdLine { StartPoint = new gPoint(1, 1), EndPoint = new gPoint(1, 1.0005) });
            var kontur = Zeichne(vd, new vdPolyline(vd, new Vertexes(new[] { new gPoint(0, 0), new gPoint(0.0008, 0), new gPoint(0.0016, 0), new gPoint(3, 0) })) { PenWidth = 0.2 });
            // A polyline with an exact duplicate vertex on the DEND_HL_Raum layer; it keeps all
            // three vertices, unlike the contour on layer 0.
            var heizlast = Zeichne(vd, new vdPolyline(vd, new Vertexes(new[] { new gPoint(0, 0), new gPoint(0, 0), new gPoint(3, 0) })), "DEND_HL_Raum");
            var text = Zeichne(vd, new vdText { TextString = "Raum 1" });
            // Layer 0 also draws AUSGEZOGEN, so the rule has a layer to switch as well as a curve.
            vd.Layers.FindName("0").LineType = ausgezogen;

            var preset = ZeichnungsOptimierungsPreset.CreateDefault();
            var optionen = preset.OfType<TexteLinienOptimierungsOptionen>().Single();
            optionen.IsAusgezogenZuContinuousRegelEnabled = true;
            optionen.IsAlleLinienStärkenAufVonLayerRegelEnabled = true;
            optionen.IsPolyLinienBreitenRegelEnabled = true;
            optionen.IsNullLinienRegelEnabled = true;
            optionen.IsTextStileUmstellenRegelEnabled = true;
            optionen.TextStilName = "Talrovel";
            OptimierungsContainer(new FakeExceptionalProgressIndicator(), typeof(TexteLinienOptimierungsRegel))
                .Resolve<IZeichnungsOptimierungsService>().OptimiereZeichnung(document, preset);

            // "Ausgezogen" (in any of its casings) is gone: curves and layers draw "Continuous".
            Assert.Null(vd.LineTypes.FindName("Ausgezogen"));
            Assert.Equal("Continuous", wand.LineType.Name);
            Assert.Equal("Continuous", vd.Layers.FindName("0").LineType.Name);
            Assert.Equal(VdConstLineWeight.LW_BYLAYER, wand.LineWeight);
            Assert.True(nulllinie.Deleted);
            Assert.False(wand.Deleted);
            // Each vertex is compared with the one before it: 0, 0.0008 and 0.0016 keep only 0.
            Assert.Equal(new[] { 0.0, 3.0 }, kontur.VertexList.Select(v => v.x));
            // The polyline width switch sets the pen width of 0.2 back to 0.
            Assert.Equal(0, kontur.PenWidth);
            Assert.Equal(3, heizlast.VertexList.Count);
            Assert.Equal("Talrovel", text.Style.Name);
        }

        [Fact]
        public void ThePolylineWidthsFollowTheirOwnSwitchNotTheLineWeights()
        {
            var document = Open();
            var kontur = Zeichne(document.vdDocument, new vdPolyline(document.vdDocument, new Vertexes(new[] { new gPoint(0, 0), new gPoint(3, 0) })) { PenWidth = 0.2 });
            var preset = ZeichnungsOptimierungsPreset.CreateDefault();
            // Only the line weight switch is turned on here; the polyline width switch stays as
            // the default preset has it.
            preset.OfType<TexteLinienOptimierungsOptionen>().Single().IsAlleLinienStärkenAufVonLayerRegelEnabled = true;

            OptimierungsContainer(new FakeExceptionalProgressIndicator(), typeof(TexteLinienOptimierungsRegel))
                .Resolve<IZeichnungsOptimierungsService>().OptimiereZeichnung(document, preset);

            Assert.Equal(0.2, kontur.PenWidth);
        }

        [Fact]
        public void TheSettingsRulesSetTheCurrentColourLineTypeAndDecimalPlaces()
        {
            var document = Open();
            var preset = ZeichnungsOptimierungsPreset.CreateDefault();
            var optionen = preset.OfType<ZeichnungsEinstellungenOptimierungsOptionen>().Single();
            optionen.IsAktuelleFarbeRegelEnabled = true;
            // ByLayer is accepted as the current colour, unlike for a layer's own colour further
            // below.
            optionen.ActivePenColor = CadColors.ByLayer;
            optionen.IsAktuellerLinienTypRegelEnabled = true;
            optionen.ActiveLineTypeName = "Strichpunkt";
            optionen.IsAnzahlDezimalstellenRegelEnabled = true;
            optionen.AnzahlDezimalstellen = 2;

            OptimierungsContainer(new FakeExceptionalProgressIndicator(), typeof(ZeichnungsEinstellungenOptimierungsRegel))
                .Resolve<IZeichnungsOptimierungsService>().OptimiereZeichnung(document, preset);

            Assert.True(document.vdDocument.ActivePenColor.ByLayer);
            // A line type the drawing lacks is made under the set name.
            Assert.Same(document.vdDocument.LineTypes.FindName("Strichpunkt"), document.vdDocument.ActiveLineType);
            Assert.Equal(2, document.vdDocument.lunits.Precision);
        }

        [Fact]
        public void PurgingRemovesWhatNothingUsesAndGroupsAreDissolved()
        {
            var document = Open();
            var vd = document.vdDocument;
            // Innen is used only by an insert inside Aussen, Aussen is used by nothing, and Ventil
            // is used by an insert in the model.
            var innen = new vdBlock { Name = "Innen" };
            vd.Blocks.AddItem(innen);
            var aussen = new vdBlock { Name = "Aussen" };
            vd.Blocks.AddItem(aussen);
            aussen.Entities.AddItem(new vdInsert { Block = innen, Layer = vd.Layers.Standard });
            var ventil = new vdBlock { Name = "Ventil" };
            vd.Blocks.AddItem(ventil);
            Zeichne(vd, new vdInsert { Block = ventil }, "Armaturen");
            // Leer holds nothing and Entwurf holds only a line marked deleted, and both layers are
            // purged.
            vd.Layers.Add("Leer");
            var gelöscht = Zeichne(vd, new vdLine { StartPoint = new gPoint(0, 0), EndPoint = new gPoint(1, 0) }, "Entwurf");
            gelöscht.Deleted = true;
            vd.Groups.Add(new vdGroup { Name = "Heizkreis" });

            var preset = ZeichnungsOptimierungsPreset.CreateDefault();
            preset.OfType<DateiOptimierungsRegelOptionen>().Single().IsBereinigungsRegelEnabled = true;
            preset.OfType<SonstigeOptimierungsOptionen>().Single().IsAlleGruppenAuflösenRegelEnabled = true;
            // Only the file rules' group is scanned. The group-dissolving rule from another group
            // is added by hand under the name Gruppen, without the rest of its group.
            var container = OptimierungsContainer(new FakeExceptionalProgressIndicator(), typeof(DateiOptimierungsRegel));
            container.RegisterType(typeof(IZeichnungsOptimierungsRegel), typeof(SonstigeOptimierungsRegel).Assembly.GetType(typeof(SonstigeOptimierungsRegel).Namespace + ".AlleGruppenAuflösenOptimierungsRegel", true), "Gruppen");
            container.Resolve<IZeichnungsOptimierungsService>().OptimiereZeichnung(document, preset);

            // A block only shown inside a purged block goes in the same purge.
            Assert.Equal(new[] { "Ventil" }, vd.Blocks.Select(b => b.Name));
            // Layer 0 remains after the purge, although only the purged block's insert was on it.
            Assert.Equal(new[] { "0", "Armaturen" }, vd.Layers.Select(l => l.Name).OrderBy(n => n));
            Assert.Empty(vd.Groups);
            // The model still lists two entities, the Ventil insert and the deleted line, although
            // the deleted line's layer is gone.
            Assert.Equal(2, vd.Model.Entities.Count);
        }

        [Fact]
        public void TheZRuleFlattensAPolylineAndKeepsItsArcs()
        {
            var document = Open();
            // The first vertex is raised to z = 2 and opens an arc with bulge 1.
            var bogen = new Vertex(new gPoint(0, 0, 2)) { Bulge = 1 };
            var kontur = Zeichne(document.vdDocument, new vdPolyline(document.vdDocument, new Vertexes(new[] { bogen, new gPoint(2, 0, 2) })));
            var preset = ZeichnungsOptimierungsPreset.CreateDefault();
            preset.OfType<SonstigeOptimierungsOptionen>().Single().IsAllesAufZKoordinateNullRegelEnabled = true;

            OptimierungsContainer(new FakeExceptionalProgressIndicator(), typeof(SonstigeOptimierungsRegel))
                .Resolve<IZeichnungsOptimierungsService>().OptimiereZeichnung(document, preset);

            // Both z values drop from 2 to 0, while the bulge of 1 on the first vertex is kept, so
            // the arc survives the flattening.
            Assert.Equal(new[] { 0.0, 0.0 }, kontur.VertexList.Select(v => v.z));
            Assert.Equal(1, kontur.VertexList[0].Bulge);
        }

        [Fact]
        public void ALayerCannotBeGivenByLayerOrByBlockAsItsColour()
        {
            var document = Open();
            // The property assignment service is taken from the rule container; only its
            // registration there is needed.
            var service = OptimierungsContainer(new FakeExceptionalProgressIndicator()).Resolve<IFigurenPropertyZuweisungsService>();
            var layer = document.vdDocument.Layers.Standard;

            // A layer's colour has to be an actual colour, so ByLayer, which would refer to the
            // layer itself, is refused with InvalidUserOperationException.
            Assert.Throws<InvalidUserOperationException>(() => service.SetLayerColor(document.vdDocument, layer, CadColors.ByLayer));
            service.SetLayerColor(document.vdDocument, layer, CadColors.Red);
            Assert.Equal(CadColors.Red.SystemColor, layer.PenColor.SystemColor);
        }

        [Fact]
        public void ColouringAMultilineTextTakesOutOnlyItsColourCodes()
        {
            var document = Open();
            // \C1; is a colour code inside the braces; the ; after Raum and the \\ are not colour
            // codes and stay.
            var text = Zeichne(document.vdDocument, new vdMText { TextString = @"{\C1;Raum; 1\\2}" });

            OptimierungsContainer(new FakeExceptionalProgressIndicator()).Resolve<IFigurenPropertyZuweisungsService>().SetFigureColor(text, CadColors.Brown);

            Assert.Equal(@"{Raum; 1\\2}", text.TextString);
        }

        [Fact]
        public void FiguresAreAssignedToTheBlockTheyAreDrawnIn()
        {
            var document = Open();
            var vd = document.vdDocument;
            var ventil = new vdBlock { Name = "Ventil" };
            vd.Blocks.AddItem(ventil);
            var imBlock = new vdLine { StartPoint = new gPoint(0, 0), EndPoint = new gPoint(1, 0), Layer = vd.Layers.Standard };
            ventil.Entities.AddItem(imBlock);
            ventil.Entities.AddItem(new vdLine { StartPoint = new gPoint(0, 1), EndPoint = new gPoint(1, 1), Layer = vd.Layers.Standard, Deleted = true });
            var vorher = Zeichne(vd, new vdLine { StartPoint = new gPoint(0, 0), EndPoint = new gPoint(5, 0) });
            var insert = Zeichne(vd, new vdInsert { Block = ventil });
            var nachher = Zeichne(vd, new vdLine { StartPoint = new gPoint(5, 0), EndPoint = new gPoint(5, 3) });

            // Returns the figures grouped by where they are drawn: model figures under the empty
            // string and block figures under the block's name.
            var zuordnung = OptimierungsContainer(new FakeExceptionalProgressIndicator()).Resolve<IBlockIterationsService>().GetAllFiguresMitBlockZuordnung(vd);

            // The insert and what follows it belong to the model; the deleted line of the block is left out.
            Assert.Equal(new vdFigure[] { vorher, insert, nachher }, zuordnung[string.Empty]);
            Assert.Equal(new vdFigure[] { imBlock }, zuordnung["Ventil"]);
        }

        [Fact]
        public void SaveLayersWritesTheLayersOfADrawingAndLoadLayersSetsThemOnAnother()
        {
            // The engine registers the commands of marked assemblies; 086 is one, and both commands are hidden.
            var cadApi = typeof(CadApiCommand).Assembly;
            Assert.NotEmpty(cadApi.GetCustomAttributes(typeof(Talrovel.Studio.TalrovelAssemblyAttribute), false));
            // Maps the command string of each hidden registration to its type; two hidden
            // registrations with the same string would make ToDictionary throw.
            var commands = cadApi.GetTypes()
                .SelectMany(t => t.GetCustomAttributes<CommandRegistrationAttribute>(false).Where(a => a.Hidden).Select(a => new { a.CommandString, Type = t }))
                .ToDictionary(c => c.CommandString, c => c.Type);
            var quelle = Open("Quelle.vdml");
            var layer = quelle.Drawing.Layers.CreateLayer("HZ_Vorlauf");
            // The source layer gets three settings that the target's layer of the same name can
            // only pick up through the XML file.
            layer.IsFrozen = true;
            layer.IsLocked = true;
            layer.Format = layer.Format.WithColor(CadColors.Red);
            var ziel = Open("Ziel.vdml");
            ziel.Drawing.Layers.CreateLayer("HZ_Vorlauf");
            // The layer file both commands share, kept in the temporary folder.
            var datei = Path.Combine(_directory, "Layer.xml");

            // What each command does with the file its dialog (WPF) gives.
            RunLayerCommand(commands["SaveLayers"], "SaveLayers", quelle, datei);
            RunLayerCommand(commands["LoadLayers"], "LoadLayers", ziel, datei);

            var geladen = ziel.Drawing.Layers["HZ_Vorlauf"];
            Assert.True(geladen.IsFrozen);
            Assert.True(geladen.IsLocked);
            Assert.Equal(CadColors.Red.ColorMapIndex, geladen.Format.Color.ColorMapIndex);
        }

        [Fact]
        public void SelectCadObjectFramesTheObjectAndKeepsAnEarlierChangeOfTheDrawing()
        {
            var document = Open();
            var linie = new CadLine(new Point3d(1, 2, 0), new Point3d(4, 6, 0)) { LayerID = "0" };
            document.Drawing.CadObjects.Add(linie);
            // Marks the engine document modified before the command runs, so the test can see that
            // the command does not clear the flag.
            document.EngineDocument.Modified = true;
            var commandType = typeof(CadApiCommand).Assembly.GetType("Talrovel.Studio.CadApi.Commands.Hidden.SelectCadObjectCommand", true);
            // The command's single constructor argument is given null.
            var command = (CadApiCommand)Activator.CreateInstance(commandType, new object[] { null });
            command.CadDocument = document;
            // The handle its input box (WPF) gives.
            commandType.GetField("_handle", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(command, (CadHandle)linie.Handle.ToString());
            // The frame the command draws shows up as one more model entity.
            var vorher = document.vdDocument.Model.Entities.Count;

            command.ExecuteNonInteractive();

            Assert.Equal(vorher + 1, document.vdDocument.Model.Entities.Count);
            // The frame itself is no change, but the line drawn before it still has to be saved.
            Assert.True(document.EngineDocument.Modified);
        }

        private static void RunLayerCommand(Type commandType, string method, CadDocument document, string fileName)
        {
            // The layer commands are made with no arguments, and the CAD document is set on them
            // afterwards.
            var command = (CadApiCommand)Activator.CreateInstance(commandType);
            command.CadDocument = document;
            // Invokes the non-public method of the given name with the drawing's layers and the
            // file name. A wrong name makes GetMethod return null and the call fail.
            commandType.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(command, new object[] { command.CadDocument.Drawing.Layers, fileName });
        }

        /// <summary>
        /// The CAD view of the studio (part 145, WPF) in place: it holds the VectorDraw document the drawing is
        /// shown in.
        /// </summary>
        public sealed class CadView : IPelneFenView
        {
            /// <summary>
            /// Each view makes a new VectorDraw document component and exposes its document.
            /// </summary>
            public vdDocument vdDocument { get; } = new vdDocumentComponent().Document;
            public bool ReadOnly { get; set; }
            public bool IsCommandLineVisible { get; set; }
            public DocumentBase EditedDocument { get; private set; }
            public void Close() { }
            /// <summary>
            /// Records the document it is asked to edit and does nothing else.
            /// </summary>
            public void EditDocument(DocumentBase doc) => EditedDocument = doc;
            public void FocusDrawing() { }
        }

        /// <summary>
        /// Drawing info for the engine document, valid and a plan at scale 100 unless set
        /// otherwise. Its events accept and drop handlers, so nothing is ever raised.
        /// </summary>
        private sealed class Massstab : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            public double DrawingScale { get; set; } = 100;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        /// <summary>The engine's drawing document (part 220) in place: a file name and its drawing scale.</summary>
        internal sealed class Zeichnung : IDwgDocument
        {
            /// <summary>
            /// CadDocument is left for the CAD side to set, and the first test checks that it
            /// points back at the opened document.
            /// </summary>
            public Zeichnung(string fileName) { FileName = fileName; }
            public IDrawingInfo DrawingInfo { get; } = new Massstab();
            public CadDocument CadDocument { get; set; }
            public string FileName { get; }
            /// <summary>
            /// A recovery name of its own, which differs from the one VectorDrawDocument reports.
            /// </summary>
            public string RecoveryFileName => FileName + ".recovery";
            public bool Modified { get; set; }
            public event EventHandler<DocumentEventArgs> Saving { add { } remove { } }
            /// <summary>
            /// Editing with a CAD version throws, so any path that reaches it fails the test.
            /// </summary>
            public void Edit(CadVersion cadVersion) => throw new NotSupportedException();
            public PinkArchiv Archive => null;
            public PinkArchiv AutoSaveArchive => null;
            public Guid GetDocumentGuid() => Guid.Empty;
            public bool MustConfirmMigrationOfOldVersion { get; set; }
            public void Activate() { }
            /// <summary>
            /// Close always agrees, and the Closing, Closed and Saving events drop their handlers.
            /// </summary>
            public bool Close(bool canCancel = false) => true;
            public event EventHandler<DocumentEventArgs> Closed { add { } remove { } }
            public event EventHandler<CancelEventArgs> Closing { add { } remove { } }
            public bool OnClosing() => true;
            public void OnAddedToProject() { }
            public IEnumerable<Command> Commands => Enumerable.Empty<Command>();
            public void Delete() { }
            public DocumentTypeProvider DocumentTypeProvider { get; set; }
            public string FileNameWithoutPath { get; set; }
            public IObjectRepository ObjectRepository => null;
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
            public IUnityContainer UnityContainer { get; set; }
            public event EventHandler ModifiedChanged { add { } remove { } }
            public DocumentProperties DocumentProperties => null;
            public string FileNameRelativeToProject => FileName;
            public event EventHandler<IDocument> SavingAsRecovery { add { } remove { } }
            public void Redraw() { }
            public IDocument Document => this;
            public void EditDocument(DocumentBase doc) { }
        }
    }
}
