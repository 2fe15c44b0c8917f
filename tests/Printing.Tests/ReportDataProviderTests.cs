/*
 * Tests how the report engine's data provider presents a report data model to the engine. It
 * covers tables, rows, column names and field types, and sub tables turned into related child
 * tables. It also covers a table's record filter and fields whose type is an object or a bitmap.
 * Modell wraps one table in a data model with a title field. Raum builds a room row with an
 * equipment sub table whose schema record has one text field.
 */
using System;
using System.Linq;
using evrilix.Reporting;
using evrilix.Reporting.DataProviders;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.ListAndLabel.UniversalReportModel;
using Xunit;
using Record = Talrovel.Printing.Contracts.UniversalReportModel.Record;

namespace Printing.Tests
{
    /// <summary>
    /// The data provider through which the report engine reads a report data model.
    /// </summary>
    public class ReportDataProviderTests
    {
        private static ReportDataModel Modell(Table raumbuch)
        {
            return new ReportDataModel(new[] { new Field("Titel", typeof(string), "Raumbuch") }, new[] { raumbuch }, "Test", new ReportOptionen());
        }

        private static Record Raum(int gebäude, string name, params Record[] produkte)
        {
            // The provider's columns follow the order in which the fields are given here.
            return new Record(new[] { new Table("Ausstattungsliste", new Record(new Field("Kurztext1", typeof(string))), produkte) },
                new Field("GebäudeNummer", typeof(int), gebäude), new Field("RaumName", typeof(string), name), new Field("Fläche", typeof(double), 12.5));
        }

        [Fact]
        public void Provider_ShowsTablesRowsAndSubTablesOfTheModelToTheEngine()
        {
            var produkt = new Record(new Field("Kurztext1", typeof(string), "Rohr 15 x 1"));
            // The second argument is the schema record, building 0 with no name. It describes the
            // columns and is not counted as a row, so only the two data rows count.
            var raumbuch = new Table("Raumbuch", Raum(0, null), new[] { Raum(1, "Bad"), Raum(2, "Dusche", produkt) });

            IDataProvider provider = new ReportDataProvider(Modell(raumbuch));

            var table = provider.GetTable("Raumbuch");
            Assert.Equal(2, table.Count);
            var dusche = table.Rows.Last();
            Assert.Equal(new[] { "GebäudeNummer", "RaumName", "Fläche" }, dusche.Columns.Select(c => c.ColumnName));
            // int maps to integer numeric, string to text, and double to plain numeric.
            Assert.Equal(new[] { LlFieldType.Numeric_Integer, LlFieldType.Text, LlFieldType.Numeric }, dusche.Columns.Select(c => c.FieldType).ToArray());
            Assert.Equal("Dusche", dusche.Columns[1].Content);

            // A row's sub table becomes a table of the provider with a parent-child relation.
            var relation = provider.GetRelation("Raumbuch2Ausstattungsliste");
            Assert.Equal("Ausstattungsliste", relation.ChildTableName);
            Assert.NotNull(provider.GetTable("Ausstattungsliste"));
            Assert.Single(provider.Relations);
            Assert.Equal("Rohr 15 x 1", dusche.GetChildTable(relation).Rows.Single().Columns.Single().Content);
            // A room without products still has the child table, only with no rows.
            Assert.Empty(table.Rows.First().GetChildTable(relation).Rows);
        }

        [Fact]
        public void Provider_CountsOnlyTheRecordsTheTableFilterLetsPass()
        {
            var raumbuch = new Table("Raumbuch", Raum(0, null), new[] { Raum(1, "Bad"), Raum(2, "Dusche") })
            {
                // The filter reads the first field, GebäudeNummer, so only building 2 passes and
                // the count drops to 1.
                RecordFilter = r => (int)r.Fields.First().Value == 2
            };

            var table = new ReportDataProvider(Modell(raumbuch)).GetTable("Raumbuch");

            Assert.Equal(1, table.Count);
            Assert.Equal("Dusche", table.Rows.Single().Columns[1].Content);
        }

        [Fact]
        public void Field_OfAnObjectTypeIsSplitIntoItsPrimitiveProperties()
        {
            // The int and double items become columns named field.property; the string Item3 is
            // not among the columns the test expects.
            var fields = ReportDataProviderField.GetReportDataProviderFields("Punkt", typeof(Tuple<int, double, string>), Tuple.Create(3, 1.5, "x")).ToArray();

            Assert.Equal(new[] { "Punkt.Item1", "Punkt.Item2" }, fields.Select(f => f.ColumnName));
            Assert.Equal(new object[] { 3, 1.5 }, fields.Select(f => f.Content));
        }

        [Fact]
        public void Field_OfABitmapTypeTakesItsImageFromBase64Text()
        {
            // The bytes are turned back into base64 below, so the field receives base64 text as
            // its value.
            var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

            var field = ReportDataProviderField.GetReportDataProviderFields("Bild", typeof(System.Drawing.Bitmap), Convert.ToBase64String(png)).Single();

            // A Bitmap type is offered to the engine as a bitmap-handle field built from that
            // text.
            Assert.Equal(LlFieldType.Drawing_hBitmap, field.FieldType);
            Assert.Equal(typeof(System.Drawing.Bitmap), field.DataType);
            Assert.NotNull(field.Content);
        }
    }
}
