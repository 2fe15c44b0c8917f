/*
 * Checks the parts-list report's grouping and position numbering on three fixed rows from a row
 * factory. By default the rows are grouped by manufacturer; once the discount-group option is
 * checked and the grouping provider is chosen again, each position gains a further level. The
 * manufacturer lookup names each id by the id in upper case.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Factories;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Report.Factories;
using Talrovel.Common.Partslist.Report.ReportModels;
using Talrovel.Common.Partslist.Services.Gruppierung;
using Talrovel.Material.Articles.Contract.Model;
using Xunit;

namespace Partslist.Tests
{
    public class PartsListReportTests
    {
        /// <summary>
        /// Row factory with three rows, two of one manufacturer and one of another, two of them in
        /// the same discount group; it gives no per-section rows.
        /// </summary>
        private class Stücke : IStückReportModelFactory
        {
            public IEnumerable<GroupableStück> CreateStückReportModels() => new[] { Zeile("bolt", "300", "RG1"), Zeile("acme", "200", null), Zeile("acme", "100", "RG1") };

            public IEnumerable<TeilstreckenBauteilReportModel> CreateProTeilstreckeKumulierteStückReportModels() => Enumerable.Empty<TeilstreckenBauteilReportModel>();

            private static GroupableStück Zeile(string hersteller, string artikel, string rabattgruppe)
            {
                var stück = new Stück { DatanormLink = new DatanormLink(hersteller, artikel), Menge = 1, MengenEinheit = Stück.MengenEinheitStück };
                return new GroupableStück(stück, hersteller, null, null, null, null, null, 1, stück.MengenEinheit, 0, 0, 0, null, null, null, null, null, null, null, null, rabattgruppe);
            }
        }

        /// <summary>
        /// The report gets the structure providers of the factory with "unbekannt" as fallback
        /// text, an empty mass basis and "EUR" as currency.
        /// </summary>
        private static PartsListReportModel Materialauszug() =>
            new PartsListReportModel(GliederungsProviderFactory.Get(() => "unbekannt"), id => new ManufacturerData { Name = id.Value.ToUpper() }, new Stücke(), new BasisDerMassen(null, null, null, null, null), "EUR");

        [Fact]
        public void Materialauszug_gruppiert_nach_Hersteller_und_nummeriert()
        {
            var report = Materialauszug();

            report.Refresh();

            Assert.IsType<HerstellerGruppierungsProvider>(report.SelectedGruppierungsProvider);
            Assert.False(report.Optionen.IsDiscountGrouping);
            // Rows are sorted by article number, not kept in the factory's order.
            Assert.Equal(new[] { "100", "200", "300" }, report.Stückliste.Select(s => s.Artikelnummer));
            Assert.Equal(new[] { "ACME", "ACME", "BOLT" }, report.Stückliste.Select(s => s.Ebene1DisplayText));
            // Position is manufacturer group, then row within it: 100 and 200 share group 1, 300
            // is in group 2.
            Assert.Equal(new[] { "1.1", "1.2", "2.1" }, report.Stückliste.Select(s => s.Position));
            Assert.Empty(report.LvStückliste);
        }

        [Fact]
        public void Materialauszug_nach_Rabattgruppen_wenn_die_Option_gesetzt_ist()
        {
            var report = Materialauszug();
            report.Optionen.Variables.Single(v => v.Id == "Stückliste").ChildVariables.Single(v => v.Id == "NachRabattgruppenGruppiert").IsChecked = true;

            // Chooses the grouping provider again from the changed options before Refresh builds
            // the rows.
            report.InitializeGruppierungsProvider();
            report.Refresh();

            Assert.True(report.Optionen.IsDiscountGrouping);
            Assert.Equal(new[] { "100", "200", "300" }, report.Stückliste.Select(s => s.Artikelnummer));
            // Every row gets a third numbering level, the row 200 too, whose discount group is
            // null.
            Assert.Equal(new[] { "1.1.1", "1.2.1", "2.1.1" }, report.Stückliste.Select(s => s.Position));
        }
    }
}
