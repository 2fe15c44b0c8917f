/*
 * Builds CreateTraceFunction and CreateMagicTraceFunction through reflection on a fresh drawing,
 * with the stored TrassenOptionen level supplied by a mocked user-data repository. Each test reads
 * the height the function would draw at by invoking its public SetElevation. In a plan, the stored
 * level in meters comes back multiplied by 1000: 2.5 gives 2500 and 1.1 gives 1100. In a schema it
 * comes back as 0.
 */
using System;
using System.Reflection;
using Bricscad.ApplicationServices;
using Moq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend;
using Teigha.Geometry;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>
    /// Part 201's trace functions (CreateTrace, CreateMagicTrace) on a drawing of the BricsCAD stand-in: the height the trace is
    /// drawn at, as their options set it. The layout dialog and the level change (WPF) do not run under Mono.
    /// </summary>
    public class TraceFunctionTests
    {
        private sealed class Grundriss : IDrawingInfo
        {
            public bool IsValid { get; set; } = true;
            public DrawingType DrawingType { get; set; } = DrawingType.plan;
            /// <summary>
            /// These drawings use scale 1000, unlike the scale 1 of the other test files.
            /// </summary>
            public double DrawingScale { get; set; } = 1000;
            public event EventHandler IsValidChanged { add { } remove { } }
            public event EventHandler DrawingTypeChanged { add { } remove { } }
        }

        // The functions are internal to 201: they are created as DrawingFunctions.CreateTrace/CreateMagicTrace create them.
        private static DrawingFunction Create(string name, double storedLevelInMeter, DrawingType drawingType, params object[] more)
        {
            // The document name joins the function name and the drawing type, so each test opens a
            // document under its own name.
            var drawing = new BricsCadDrawing(Application.DocumentManager.Add(name + drawingType + ".dwg"), new Grundriss { DrawingType = drawingType });
            var editor = new Mock<ICadEditor>();
            editor.SetupGet(e => e.Drawing).Returns(drawing);
            // GetUcs returns the identity matrix rather than the default value Moq would give.
            editor.Setup(e => e.GetUcs()).Returns(Matrix3d.Identity);
            var repository = new Mock<IUserDataRepository>();
            repository.Setup(r => r.LoadObject<TrassenOptionen>(null))
                .Returns(new TrassenOptionen { Level = new Level(Länge.FromMeter(storedLevelInMeter)) });
            repository.Setup(r => r.LoadObject<BauteilAnbindungsOptionen>(null)).Returns(new BauteilAnbindungsOptionen());
            // The type is looked up by its full name in the assembly that declares
            // DrawingFunction.
            var type = typeof(DrawingFunction).Assembly.GetType("Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction." + name);
            var args = new object[] { editor.Object, GewerkId.TW, repository.Object, new Levels() };
            // Without extras the constructor receives the editor, the gewerk, the repository and
            // the levels. With extras, the first two are appended; the magic trace passes a
            // logical layer and a message collection this way.
            return (DrawingFunction)Activator.CreateInstance(type, more.Length == 0 ? args : new[] { args[0], args[1], args[2], args[3], more[0], more[1] });
        }

        private static double Elevation(DrawingFunction function) =>
            (double)function.GetType().GetMethod("SetElevation", BindingFlags.Public | BindingFlags.Instance).Invoke(function, null);

        [Fact]
        public void TheTraceIsDrawnAtTheHeightOfTheStoredLevel()
        {
            var function = Create("CreateTraceFunction", 2.5, DrawingType.plan);

            Assert.IsType<TrasseViewModel>(function.Options);
            // The stored 2.5 m gives 2500, compared to 6 decimals.
            Assert.Equal(2500, Elevation(function), 6);
        }

        [Fact]
        public void ATraceInASchemaIsDrawnFlat()
        {
            var function = Create("CreateTraceFunction", 2.5, DrawingType.schema);

            Assert.IsType<TrasseViewModel>(function.Options);
            // In a schema the stored 2.5 m is ignored, and the elevation is 0.
            Assert.Equal(0, Elevation(function), 6);
        }

        [Fact]
        public void TheMagicTraceIsDrawnAtTheStoredLevelBeforeAnyLevelIsChosen()
        {
            var function = Create("CreateMagicTraceFunction", 1.1, DrawingType.plan,
                LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId("DEND_TW"), new MessageCollection());

            Assert.IsType<TrasseViewModel>(function.Options);
            // With no level chosen, the stored 1.1 m gives 1100.
            Assert.Equal(1100, Elevation(function), 6);
        }
    }
}
