/*
 * Tests the GetComponent lookups on an IComponentData source, using an in-memory Catalogue that
 * records every component type it is asked for. Catalogue answers a query with the entries whose
 * type matches and whose DatanormLink is among the links passed. The tests show a generic lookup
 * choosing the ComponentType for its class, giving null for unknown articles, not querying at all
 * for a class with no type, and taking the first of several matches.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.ComponentData;
using Talrovel.Api.ComponentData.Components;
using Talrovel.Common.Domaintypes;
using Xunit;

namespace CalculationApi.Tests
{
    public class ComponentDataTests
    {
        /// <summary>The product data source a caller of the API hands in: components by type and link.</summary>
        private sealed class Catalogue : IComponentData
        {
            /// <summary>
            /// Entries may repeat, and list order is kept, so the "first match wins" rule can be
            /// checked.
            /// </summary>
            public readonly List<(ComponentType Type, ComponentBase Component)> Entries = new List<(ComponentType, ComponentBase)>();
            /// <summary>
            /// One entry per GetComponents call, in call order.
            /// </summary>
            public readonly List<ComponentType> Asked = new List<ComponentType>();

            public ComponentBase[] GetComponents(ComponentType componentType, DatanormLink[] datanormLinks)
            {
                Asked.Add(componentType);
                // A lookup built from strings finds a link created separately in Pipe, so links
                // are matched by their manufacturer and article rather than by reference.
                return Entries.Where(e => e.Type == componentType && datanormLinks.Contains(e.Component.DatanormLink)).Select(e => e.Component).ToArray();
            }
        }

        /// <summary>
        /// Only the inner diameter, 16.0, is checked; the other values just fill the constructor.
        /// </summary>
        private static Rohr Pipe(string article) =>
            new Rohr(new DatanormLink("ACME", article), 20, 16.0, 0.007, 15.0, new[] { new Anschluss(20), new Anschluss(20) });

        [Fact]
        public void AComponentIsLookedUpByItsClassManufacturerAndArticle()
        {
            var catalogue = new Catalogue();
            catalogue.Entries.Add((ComponentType.Rohr, Pipe("R-20")));
            catalogue.Entries.Add((ComponentType.Winkel, new Winkel(new DatanormLink("ACME", "W-20"), 0.7, 90, new Anschluss[0])));

            var pipe = catalogue.GetComponent<Rohr>("ACME", "R-20");
            var elbow = catalogue.GetComponent<Winkel>("ACME", "W-20");

            Assert.Equal(16.0, pipe.Innendurchmesser);
            Assert.Equal(90, elbow.BogenMass);
            // Rohr and Winkel lookups each asked the source once, with the matching ComponentType.
            Assert.Equal(new[] { ComponentType.Rohr, ComponentType.Winkel }, catalogue.Asked.ToArray());
        }

        [Fact]
        public void LookupGivesNothingForUnknownArticlesAndUnmarkedClasses()
        {
            var catalogue = new Catalogue();
            catalogue.Entries.Add((ComponentType.Rohr, Pipe("R-20")));
            catalogue.Entries.Add((ComponentType.Rohr, Pipe("R-20")));

            Assert.Null(catalogue.GetComponent<Rohr>("ACME", "R-99"));
            // ComponentBase maps to no component type, so this lookup returns null without asking
            // the source.
            Assert.Null(catalogue.GetComponent<ComponentBase>("ACME", "R-20"));
            // The single entry comes from the R-99 lookup only, which confirms that the
            // ComponentBase lookup never reached GetComponents.
            Assert.Single(catalogue.Asked);
            // Of several matches the first is taken.
            Assert.Same(catalogue.Entries[0].Component, catalogue.GetComponent(ComponentType.Rohr, "ACME", "R-20"));
        }
    }
}
