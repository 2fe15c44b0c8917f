/*
 * Runs SmartPipeService on one main pipe, P1 on layer HZ from (0,0,0) to (10,0,0), and one
 * component with a single connection. It checks the generated pipes, the removed handles, the
 * placed fittings and the messages. Route builds the component and the options, defaulting to the
 * plain branch strategy. The nested Provider fixes every component-data answer, and its public
 * fields let a test change the branch type, the direction flag and the fitting rotation. Pipes are
 * compared as "start->end" strings in result order.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;
using Talrovel.Core.SmartPipe.Services._01_SmartPipe;
using Teigha.Geometry;
using Xunit;

namespace SmartPipe.Tests
{
    public class SmartPipeServiceTests
    {
        /// <summary>
        /// Every component counts as a consumer, and the fitting id is always "VENTIL". There is no
        /// fallback fitting, no connection side and no extension. The fitting's outlet lies 0.3
        /// along its own y axis.
        /// </summary>
        private class Provider : IComponentDataProvider
        {
            public AnbindeLeitungsTyp Typ = AnbindeLeitungsTyp.FirstVertical;
            public AnbindeLeitungsTyp GetAnbindeLeitungsTyp(string verbraucherComponentId) => Typ;
            public bool Direction;
            public EinbauteilRotation Rotation = EinbauteilRotation.VerticalAuto;
            public bool HasAnbindungsDirection(string verbraucherComponentId) => Direction;
            public bool IsVerbraucher(string componentId) => true;
            public EinbauteilAnschlüsse GetEinbauteilAnschlüsse(string einbauteilComponentId, string layer) =>
                new EinbauteilAnschlüsse(new Vector3d(0, 0.3, 0), null);
            public EinbauteilRotation GetEinbauteilRotation(string e, string v, string layer) => Rotation;
            public string TryGetEinbauteilComponentId(string verbraucherComponentId, string layer) => "VENTIL";
            public string TryGetFallbackEinbauteilComponentId(string verbraucherComponentId, string layer) => null;
            public AnschlussSeite GetAnschlussSeite(string verbraucherComponentId, string layer) => AnschlussSeite.None;
            public double? GetOptionalAnschlussExtension(string verbraucherComponentId) => null;
            public string GetEinbauteilLayer(string einbauteilComponentId) => null;
        }

        private static readonly SpPipe Main = new SpPipe("P1", "HZ", new Point3d(0, 0, 0), new Point3d(10, 0, 0));

        private static SmartPipeResult Route(Point3d connection, string layer = "HZ", List<string> chamferable = null, Provider provider = null,
            params SpAnbindungsStrategie[] strategien)
        {
            // The connection points along -y, toward the main, which lies at y 0 while the
            // connections sit at y 1 or less.
            var component = new SpComponent(new[] { new SpConnection(layer, connection, new Vector3d(0, -1, 0)) }, "HK1", "C1");
            // chamferable stays null unless a test passes layers.
            var options = new SpOptions(strategien.Length > 0 ? strategien : new[] { SpAnbindungsStrategie.Stichleitung }, 5.0, chamferable);
            return new SmartPipeService().GetResult(options, new[] { Main }, new[] { component }, provider ?? new Provider());
        }

        /// <summary>
        /// Relies on Point3d.ToString producing "(x,y,z)" without spaces.
        /// </summary>
        private static string Text(SpResultPipe p) => $"{p.StartPoint}->{p.EndPoint}";

        [Fact]
        public void Routes_a_branch_pipe_to_the_main_and_splits_the_main()
        {
            // FirstVertical trace: from (4,1,0.5) the pipe first drops to z 0 at (4,1,0), then
            // runs along y to the foot point (4,0,0). The main is replaced by its two pieces split
            // at x 4, and P1 is listed for removal.
            var result = Route(new Point3d(4, 1, 0.5));

            Assert.Equal(new[] { "(4,1,0.5)->(4,1,0)", "(4,1,0)->(4,0,0)", "(0,0,0)->(4,0,0)", "(4,0,0)->(10,0,0)" },
                result.PipesToGenerate.Select(Text));
            Assert.Equal(new[] { "P1" }, result.HandlesToRemove);
            Assert.Empty(result.Messages);
        }

        [Fact]
        public void Branch_type_and_chamfer_shape_the_connecting_pipes()
        {
            // FirstHorizontal reverses the legs: the pipe first runs along y at z 0.5, then drops
            // onto the main.
            var horizontalFirst = Route(new Point3d(4, 1, 0.5), provider: new Provider { Typ = AnbindeLeitungsTyp.FirstHorizontal });
            Assert.Equal(new[] { "(4,1,0.5)->(4,0,0.5)", "(4,0,0.5)->(4,0,0)", "(0,0,0)->(4,0,0)", "(4,0,0)->(10,0,0)" },
                horizontalFirst.PipesToGenerate.Select(Text));

            // a chamferable layer gets a 10 cm slanted piece, and the main is split where it ends
            var chamfered = Route(new Point3d(4, 1, 0.5), chamferable: new List<string> { "HZ" });
            // The horizontal leg stops at y 0.1 and the slanted piece runs to (4.1,0,0), so the
            // main is split at x 4.1 rather than 4. The slanted piece comes before the shortened
            // leg in the result.
            Assert.Equal(new[] { "(4,1,0.5)->(4,1,0)", "(4,0.1,0)->(4.1,0,0)", "(4,1,0)->(4,0.1,0)", "(0,0,0)->(4.1,0,0)", "(4.1,0,0)->(10,0,0)" },
                chamfered.PipesToGenerate.Select(Text));
        }

        [Fact]
        public void A_first_horizontal_branch_at_the_height_of_the_main_is_routed()
        {
            var result = Route(new Point3d(4, 1, 0), provider: new Provider { Typ = AnbindeLeitungsTyp.FirstHorizontal });

            // At the main's height there is no vertical leg, so a single pipe precedes the two
            // pieces of the main.
            Assert.Equal(new[] { "(4,1,0)->(4,0,0)", "(0,0,0)->(4,0,0)", "(4,0,0)->(10,0,0)" }, result.PipesToGenerate.Select(Text));
        }

        [Fact]
        public void Unmatched_or_too_short_connections_are_not_routed()
        {
            // other layer, and a connection straight above the main: no pipe matches
            foreach (var unmatched in new[] { Route(new Point3d(4, 1, 0.5), "WW"), Route(new Point3d(4, 0.005, 0.5)) })
            {
                Assert.Empty(unmatched.PipesToGenerate);
                Assert.Empty(unmatched.HandlesToRemove);
            }

            // a 5 mm vertical piece is below the 1 cm minimum: it is dropped and a warning names the component
            var tooShort = Route(new Point3d(4, 0.02, 0.005));
            var message = Assert.Single(tooShort.Messages);
            Assert.Equal(SpMessageLevel.Warning, message.MessageLevel);
            Assert.Contains("'HK1'", message.MessageText);
            // Only the vertical piece is dropped. The 2 cm horizontal leg is kept, and the main is
            // still split at x 4.
            Assert.Equal(new[] { "(4,0.02,0)->(4,0,0)", "(0,0,0)->(4,0,0)", "(4,0,0)->(10,0,0)" }, tooShort.PipesToGenerate.Select(Text));
        }
    
        [Fact]
        public void Places_a_fitting_and_falls_back_where_it_cannot_stand()
        {
            var provider = new Provider { Direction = true };
            // Strategies are given in order of preference: a fitting first, with a plain branch as
            // the next choice.
            var strategien = new[] { SpAnbindungsStrategie.Einbauteil, SpAnbindungsStrategie.Stichleitung };

            // the main lies below the connection, so VerticalAuto turns the fitting's outlet (0.3 along its y) downwards
            var result = Route(new Point3d(4, 1, 0.5), provider: provider, strategien: strategien);
            var fitting = Assert.Single(result.ComponentsToGenerate);
            Assert.Equal("VENTIL", fitting.ComponentId);
            Assert.Equal("HZ", fitting.InsertionLayer);
            Assert.Equal("(4,1,0.5)", fitting.CoordinateSystem.Origin.ToString());
            Assert.Equal(-1, fitting.CoordinateSystem.Yaxis.Z, 9);
            // The fitting stands at the connection point, and its 0.3 outlet turned down gives z
            // 0.5 - 0.3 = 0.2. The branch starts there.
            Assert.Equal(new[] { "(4,1,0.2)->(4,1,0)", "(4,1,0)->(4,0,0)", "(0,0,0)->(4,0,0)", "(4,0,0)->(10,0,0)" },
                result.PipesToGenerate.Select(Text));

            // at the main's end point no fitting is placed: the next strategy, a plain branch, is taken
            var atEnd = Route(new Point3d(0, 1, 0.5), provider: provider, strategien: strategien);
            Assert.Empty(atEnd.ComponentsToGenerate);
            // At x 0 the foot point is the main's start, so the main stays whole from (0,0,0) to
            // (10,0,0) instead of being split.
            Assert.Equal(new[] { "(0,1,0.5)->(0,1,0)", "(0,1,0)->(0,0,0)", "(0,0,0)->(10,0,0)" }, atEnd.PipesToGenerate.Select(Text));

            // a fitting without a known rotation is not guessed
            Assert.Throws<System.NotImplementedException>(() => Route(new Point3d(4, 1, 0.5),
                provider: new Provider { Direction = true, Rotation = EinbauteilRotation.None }, strategien: SpAnbindungsStrategie.Einbauteil));
        }
    }
}
