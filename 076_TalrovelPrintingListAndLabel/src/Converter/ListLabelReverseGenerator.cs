/*
 * Rebuilds a universal report data model from a configured ListLabel instance. The label's
 * variables become top-level fields, and the data provider's root tables are converted recursively
 * into tables of records by following the provider's parent-to-child relations depth-first. A
 * complete run copies every row with its values rendered as strings. A schema-only run keeps one
 * schema record per table and leaves every value null. An optional reference file limits which
 * columns are kept.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using evrilix.Reporting;
using evrilix.Reporting.DataProviders;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Printing.ListAndLabel.Converter
{
	public static class ListLabelReverseGenerator
	{
		/// <summary>
		/// Returns every row with its values; the reference file, when given, filters columns.
		/// </summary>
		public static ReportDataModel GetUniversalDataModel(ListLabel listLabel, string lstReferenceFilename = null)
		{
			return GetUniversalDataModel(listLabel, lstReferenceFilename, true);
		}

		/// <summary>
		/// Returns only the structure: one record per table, with types but null values.
		/// </summary>
		public static ReportDataModel GetUniversalDataSchema(ListLabel listLabel, string lstReferenceFilename = null)
		{
			return GetUniversalDataModel(listLabel, lstReferenceFilename, false);
		}

		private static Table Convert(IDataProvider dataProvider, ITable table, string lst, bool complete)
		{
			if (table == null)
				return null;
			// The schema comes from SchemaRow, or else from the first row; a table with neither
			// yields an empty record through the row overload's null branch.
			var schemaRecord = Convert(dataProvider, table.SchemaRow ?? table.Rows.FirstOrDefault(), lst, complete);
			// Collects one converted child table for each combination of row and relation parented
			// by this table, dropping null results; these become the schema record's subtables.
			var subtables = from r in table.Rows
							from re in dataProvider.Relations
							where re.ParentTableName == table.TableName
							select Convert(dataProvider, r.GetChildTable(re), lst, complete) into tab
							where tab != null
							select tab;
			var records = from r in table.Rows
						  select Convert(dataProvider, r, lst, complete);
			// In schema-only mode the table's record list holds just the schema record, so a table
			// with 100 rows yields one record.
			return new Table(table.TableName, new Record(subtables, schemaRecord.Fields.ToArray()), complete ? records.ToArray() : new[] { schemaRecord });
		}

		private static Record Convert(IDataProvider dataProvider, ITableRow row, string lst, bool complete)
		{
			if (row == null)
				return new Record(new List<Table>(), new Field[0]);
			var fields = new List<Field>();
			foreach (var column in row.Columns)
			{
				// The check is a substring search over the whole reference file text, so a column
				// named "Id" is kept if "Id" appears anywhere in that file.
				if (lst != null && !lst.Contains(column.ColumnName))
				{
					continue;
				}

				// A column named __LL__ID is always left out, even when the reference file
				// mentions it.
				if (column.ColumnName == "__LL__ID")
				{
					continue;
				}

				fields.Add(Convert(column, complete));
			}

			var relations = from r in dataProvider.Relations
							where r.ParentTableName == row.TableName
							select r;
			var tables = new List<Table>();
			foreach (var relation in relations)
			{
				var dataTable = row.GetChildTable(relation);
				if (dataTable != null)
				{
					tables.Add(Convert(dataProvider, dataTable, lst, complete));
				}
			}

			return new Record(tables, fields.ToArray());
		}

		/// <summary>
		/// A schema-only conversion keeps the column's name and type but passes a null value.
		/// </summary>
		private static Field Convert(ITableColumn column, bool withData)
		{
			return new Field(column.ColumnName, column.DataType, withData ? GetValue(column.Content) : null);
		}

		/// <summary>
		/// Types that are not listed, including unknown enum values, fall back to string.
		/// </summary>
		private static Type GetType(LlFieldType fieldType)
		{
			switch (fieldType)
			{
				case LlFieldType.Boolean: return typeof(bool);
				case LlFieldType.Text: return typeof(string);
				case LlFieldType.Numeric: return typeof(double);
				case LlFieldType.Numeric_Integer: return typeof(int);
				case LlFieldType.Drawing:
				case LlFieldType.Drawing_hBitmap:
				case LlFieldType.Drawing_hIcon:
					return typeof(IronSoftware.Drawing.AnyBitmap);
				default:
					return typeof(string);
			}
		}

		private static ReportDataModel GetUniversalDataModel(ListLabel listLabel, string lstReferenceFilename, bool complete)
		{
			// The reference file is read in full once and shared by every conversion in this run.
			var lst = lstReferenceFilename != null ? File.ReadAllText(lstReferenceFilename) : null;

			var dataProvider = listLabel.GetDataProvider();
			var fields = new List<Field>();

			foreach (var element in listLabel.Variables)
			{
				var fieldType = listLabel.Core.LlGetVariableType(element.Name);
				fields.Add(new Field(element.Name, GetType(fieldType), GetValue(element.Value)));
			}

			// Root tables are those that no relation names as a child; child tables are reached
			// only through their parents.
			var tables = (from t in dataProvider.Tables
						  where dataProvider.Relations.All(r => r.ChildTableName != t.TableName)
						  select t)
				.ToArray();
			return new ReportDataModel(fields, tables.Select(t => Convert(dataProvider, t, lst, complete)), string.Empty, new ReportOptionen());
		}

		/// <summary>
		/// Bitmaps become Base64 text of their bytes. Other values use the invariant culture, so
		/// 1.5 becomes "1.5" and not "1,5", and null becomes an empty string.
		/// </summary>
		private static string GetValue(object variableValue)
		{
			if (variableValue is IronSoftware.Drawing.AnyBitmap bitmap)
			{
				return System.Convert.ToBase64String(bitmap.GetBytes());
			}

			return System.Convert.ToString(variableValue, CultureInfo.InvariantCulture);
		}
	}
}
