/*
 * Builds a ReportDataModel from either an existing ReportDataModel or any other object, read
 * through a ReportDataProvider or a TalrovelObjectDataProvider. Tables that are no relation's child
 * become roots, and each is converted recursively: a table yields a schema record plus either all
 * row records or just the schema record, and each row's columns become fields with related child
 * tables nested beneath. Report option variables and page layout values are appended as boolean
 * and string fields, and the column named by internalLLColumnName is dropped from fields and
 * relations throughout.
 */
using evrilix.Reporting.DataProviders;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.ListAndLabel.Converter.ObjectDataProvider;
using Talrovel.Printing.ListAndLabel.UniversalReportModel;
using IronSoftware.Drawing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace Talrovel.Printing.ListAndLabel.Converter
{
    public static class ReportModel2ReportDataModelConverter
    {
        private const string internalLLColumnName = "__LL__ID";

        /// <summary>
        /// Gibt einen Datendesignknoten mit Daten zurück.
        /// </summary>
        public static ReportDataModel GetUniversalDataModel(object data, ISeitenLayoutOptionen seitenLayoutOptionen)
        {
            return GetUniversalDataModel(data, true, seitenLayoutOptionen);
        }

        /// <summary>
        /// Gibt einen Datendesignknoten ohne Daten zurück.
        /// </summary>
        public static ReportDataModel GetUniversalDataSchema(object data, ISeitenLayoutOptionen seitenLayoutOptionen)
        {
            return GetUniversalDataModel(data, false, seitenLayoutOptionen);
        }

        /// <summary>
        /// Flattens the option variable tree depth-first into boolean fields valued by IsChecked; a
        /// null collection, including a leaf's null ChildVariables, ends the recursion with no
        /// fields.
        /// </summary>
        private static Field[] AddDesignerVariables(IEnumerable<PrintVariable> variables, string parentId = "")
        {
            if (variables is null)
            {
                return Array.Empty<Field>();
            }

            var fields = new List<Field>();

            foreach (var variable in variables)
            {
                // The prefix holds only the direct parent's id: root A yields ReportOptionen.A,
                // its child B yields ReportOptionen.A.B, and B's child C yields
                // ReportOptionen.B.C.
                fields.Add(new Field("ReportOptionen." + parentId + variable.Id, typeof(bool), variable.IsChecked));
                fields.AddRange(AddDesignerVariables(variable.ChildVariables, variable.Id + "."));
            }

            return fields.ToArray();
        }

        /// <summary>
        /// Maps the logo, nine footer slots and two header lines to string fields under fixed
        /// names; null options give no fields.
        /// </summary>
        private static Field[] AddSeitenLayoutOptionen(ISeitenLayoutOptionen seitenLayoutOptionen)
        {
            if (seitenLayoutOptionen is null)
            {
                return Array.Empty<Field>();
            }

            var fields = new List<Field>
            {
                new Field("Allgemein.Firmenlogo", typeof(string), seitenLayoutOptionen.Firmenlogo),
                new Field("Footer.Left1", typeof(string), seitenLayoutOptionen.FußzeileLinks1),
                new Field("Footer.Left2", typeof(string), seitenLayoutOptionen.FußzeileLinks2),
                new Field("Footer.Left3", typeof(string), seitenLayoutOptionen.FußzeileLinks3),
                new Field("Footer.Middle1", typeof(string), seitenLayoutOptionen.FußzeileMitte1),
                new Field("Footer.Middle2", typeof(string), seitenLayoutOptionen.FußzeileMitte2),
                new Field("Footer.Middle3", typeof(string), seitenLayoutOptionen.FußzeileMitte3),
                new Field("Footer.Right1", typeof(string), seitenLayoutOptionen.FußzeileRechts1),
                new Field("Footer.Right2", typeof(string), seitenLayoutOptionen.FußzeileRechts2),
                new Field("Footer.Right3", typeof(string), seitenLayoutOptionen.FußzeileRechts3),
                new Field("Header.Line1", typeof(string), seitenLayoutOptionen.Kopfzeile1),
                new Field("Header.Line2", typeof(string), seitenLayoutOptionen.Kopfzeile2)
            };

            return fields.ToArray();
        }

        private static Table Convert(IDataProvider dataProvider, ITable table, bool complete)
        {
            // A null table yields null, which callers filter out; the schema comes from SchemaRow,
            // or from the first row when there is none, and is empty without either.
            if (table is null)
            {
                return null;
            }

            var relations = dataProvider.Relations.Where(r => r.ChildColumnName != internalLLColumnName && r.ParentColumnName != internalLLColumnName);
            var schemaRecord = Convert(dataProvider, table.SchemaRow ?? table.Rows.FirstOrDefault(), complete);
            IEnumerable<Table> childTables = null;

            try
            {
                // ToArray forces the per-row conversion inside the try, so an exception raised
                // while converting a row's child tables is caught here.
                childTables = table
                    .Rows
                    .SelectMany(r => relations
                        .Select(re => Convert(dataProvider, r.GetChildTable(re), complete))
                        .Where(tab => tab is not null))
                    .ToArray();

                var schemaTables = relations
                    .Select(re => Convert(dataProvider, table.SchemaRow?.GetChildTable(re), complete))
                    .Where(tab => tab is not null);

                // Union with TableEqualityComparer keeps one table per name, the first met, so
                // rows r1 and r2 that both hold a Positionen table give a single Positionen table
                // taken from r1.
                childTables = childTables.Union(schemaTables, new TableEqualityComparer());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            var records = table.Rows.Select(r => Convert(dataProvider, r, complete));

            var name = table.TableName;

            // A source property name supplied by the table replaces the provider's table name.
            if (table is ISupplyParentTable supplyParentTable && !string.IsNullOrEmpty(supplyParentTable.SourcePropertyName))
            {
                name = supplyParentTable.SourcePropertyName;
            }

            // With complete false the data rows are replaced by the single schema record, so the
            // result carries structure only.
            return new Table(
                name,
                new Record(childTables, schemaRecord.Fields.ToArray()),
                complete ? records.ToArray() : new[] { schemaRecord });
        }

        /// <summary>
        /// Turns a row into a record of its column fields plus the tables reached through relations
        /// where the row's table is the parent; a relation whose child table is null for this row
        /// adds nothing.
        /// </summary>
        private static Record Convert(IDataProvider dataProvider, ITableRow row, bool complete)
        {
            if (row is null)
            {
                return new Record(new List<Table>(), Array.Empty<Field>());
            }

            var fields = new List<Field>();
            foreach (var column in row.Columns)
            {
                if (column.ColumnName != internalLLColumnName)
                {
                    fields.Add(Convert(column, complete));
                }
            }

            var parentRelations = dataProvider.Relations.Where(r => r.ParentTableName == row.TableName);
            var tables = new List<Table>();

            foreach (var parentRelation in parentRelations)
            {
                var childTable = row.GetChildTable(parentRelation);
                if (childTable is not null)
                {
                    tables.Add(Convert(dataProvider, childTable, complete));
                }
            }

            return new Record(tables, fields.ToArray());
        }

        /// <summary>
        /// With withData false every field value is null, which is how the schema-only model is
        /// produced.
        /// </summary>
        private static Field Convert(ITableColumn column, bool withData)
        {
            return new Field(column.ColumnName, column.DataType, withData ? GetValue(column.Content) : null);
        }

        private static ReportDataModel GetUniversalDataModel(object data, bool complete, ISeitenLayoutOptionen seitenLayoutOptionen)
        {
            IDataProvider dataProvider;

            var variables = new List<Field>();

            var fromRequest = false;
            string dataMembers = null;
            if (data is ReportDataModel universalReportModel)
            {
                dataProvider = new ReportDataProvider(universalReportModel);
                variables.AddRange(universalReportModel.GetVariables());
                fromRequest = true;
                dataMembers = universalReportModel.DataMember;
            }
            else
            {
                dataProvider = new TalrovelObjectDataProvider(data);
            }

            var rootTables = dataProvider.Tables.Where(t => dataProvider.Relations.All(r => r.ChildTableName != t.TableName)).ToArray();
            var options = new ReportOptionen();
            var rootName = data.GetType().Name;
            // A ReportModel with options supplies the designer variables and its report name as
            // root name; otherwise the type name and an empty ReportOptionen are used.
            if (data is ReportModel reportModel && reportModel.Optionen is not null)
            {
                options = reportModel.Optionen;
                rootName = reportModel.ReportBezeichnung;
            }
            variables.AddRange(AddDesignerVariables(options.Variables));
            variables.AddRange(AddSeitenLayoutOptionen(seitenLayoutOptionen));

            var rootChilds = rootTables.Select(t => Convert(dataProvider, t, complete)).ToArray();

            // The data member is the request's DataMember, or else the first root table's name, so
            // for non-request data at least one root table is needed or First throws.
            return new ReportDataModel(variables, rootChilds, string.Empty, new ReportOptionen(), rootName, fromRequest ? dataMembers : rootChilds.First().Name, true);
        }

        /// <summary>
        /// Images of either bitmap type become Base64 text of their bytes; a System.Drawing Bitmap
        /// is converted to AnyBitmap by assignment first.
        /// </summary>
        private static string GetValue(object variableValue)
        {
            AnyBitmap anyBitmap = null;

            if (variableValue is Bitmap bitmapCast)
            {
                anyBitmap = bitmapCast;
            }

            if (variableValue is AnyBitmap anyBitmapCast)
            {
                anyBitmap = anyBitmapCast;
            }

            if (anyBitmap is not null)
            {
                return System.Convert.ToBase64String(anyBitmap.GetBytes());
            }

            // Other values are formatted with the invariant culture, so 1.5 becomes "1.5" on any
            // machine; null becomes an empty string.
            return System.Convert.ToString(variableValue, CultureInfo.InvariantCulture);
        }
    }
}
