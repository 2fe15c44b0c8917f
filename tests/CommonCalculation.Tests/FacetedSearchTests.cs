/*
 * Facets read a numeric property through a path expression, group items into ranges of Step width
 * and count the items in each range. Setting ActiveItem narrows FilteredItems, and two active
 * facets filter together, so an item must lie in both ranges. Reset clears all active filters and
 * raises FilterChanged.
 */
using System.Linq;
using Talrovel.Utils.FacetedSearch;
using Talrovel.Utils.FacetedSearch.Facets;
using Talrovel.Utils.FacetedSearch.Interfaces;
using Talrovel.Utils.FacetedSearch.Ranges;
using Xunit;

namespace CommonCalculation.Tests
{
    public class FacetedSearchTests
    {
        public class Leitung
        {
            public string Name { get; set; }
            public double? Länge { get; set; }
            public Maße Maße { get; set; }
        }

        public class Maße
        {
            public int Nennweite { get; set; }
        }

        private static Leitung L(string name, double? länge, int dn) => new Leitung { Name = name, Länge = länge, Maße = new Maße { Nennweite = dn } };

        [Fact]
        public void DoubleRangeFacet_GroupsIntoStepRanges_AndFiltersBySelectedRange()
        {
            var items = new[] { L("a", 3, 15), L("b", 5, 15), L("c", 7, 20), L("d", 12, 25) };
            var facet = new DoubleRangeFacet { DisplayName = "Länge", Expression = "Länge", Step = 5, CollapsedCount = 5 };
            var search = new FacetedSearch();
            int changes = 0;
            search.FilterChanged += (s, e) => changes++;
            // Here the facets are added before the items, and in the next test after them; both
            // orders produce the ranges.
            search.AddFacetRange(new FacetBase[] { facet });
            search.Items = items;

            // 3 -> (0, 5]; 5 equals the step -> (0, 5]; 7 -> (5, 10]; 12 -> (10, 15]
            var ranges = facet.Values.Cast<FacetItem<DoubleRange>>().ToArray();
            // Only ranges that hold items are listed, so no range starts beyond 15.
            Assert.Equal(new[] { "0 - 5", "5 - 10", "10 - 15" }, ranges.Select(r => r.Value.ToString()));
            // Lengths 3 and 5 fall in the first range, 7 in the second and 12 in the third.
            Assert.Equal(new[] { 2, 1, 1 }, ranges.Select(r => r.Count));
            Assert.Equal(3, facet.Count);

            facet.ActiveItem = ranges[0];
            Assert.True(facet.FilterActive);
            Assert.Equal(new[] { "a", "b" }, search.FilteredItems.Cast<Leitung>().Select(l => l.Name));

            search.Reset();
            Assert.False(facet.FilterActive);
            Assert.Equal(4, search.FilteredItems.Cast<object>().Count());
            // The exact number of FilterChanged events per action is left open; only that several
            // were raised is checked.
            Assert.True(changes >= 3);
        }

        [Fact]
        public void IntRangeFacet_ReadsNestedPath_AndTwoFacetsFilterTogether()
        {
            var items = new[] { L("a", 3, 15), L("b", null, 20), L("c", 7, 20), L("d", 12, 32) };
            // A dotted expression reaches the nested Maße.Nennweite value.
            var dn = new IntRangeFacet { Expression = "Maße.Nennweite", Step = 10 };
            var länge = new DoubleRangeFacet { Expression = "Länge", Step = 5 };
            var search = new FacetedSearch { Items = items };
            search.AddFacetRange(new FacetBase[] { dn, länge });

            // 15 -> [10, 20); 20 -> (20, 30]; 32 -> (30, 40]
            var dnRanges = dn.Values.Cast<FacetItem<IntRange>>().ToArray();
            Assert.Equal(new[] { "10 - 20", "20 - 30", "30 - 40" }, dnRanges.Select(r => r.Value.ToString()));
            // An item without a value is in no range.
            Assert.Equal(3, länge.Values.Sum(v => v.Count));

            dn.ActiveItem = dnRanges[1];
            // The 20 to 30 range holds b and c, whose nominal size is 20.
            Assert.Equal(new[] { "b", "c" }, search.FilteredItems.Cast<Leitung>().Select(l => l.Name));
            länge.ActiveItem = länge.Values.Cast<FacetItem<DoubleRange>>().Single(r => r.Value.To == 10);
            // The length range up to 10 keeps c. Item b drops out because it has no length, so
            // both facets must pass.
            Assert.Equal(new[] { "c" }, search.FilteredItems.Cast<Leitung>().Select(l => l.Name));
        }
    }
}
