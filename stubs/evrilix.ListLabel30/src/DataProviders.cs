// Stand-in for the data provider interfaces of the List & Label reporting engine (evrilix.ListLabel30):
// the engine reads a report's data through them. Only the members that the suite's providers use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace evrilix.Reporting.DataProviders
{
    /// <summary>The data source of a report: its tables and the relations between them.</summary>
    public interface IDataProvider
    {
        bool SupportsAnyBaseTable { get; }

        ReadOnlyCollection<ITable> Tables { get; }

        ReadOnlyCollection<ITableRelation> Relations { get; }

        ITableRelation GetRelation(string relationName);

        ITable GetTable(string tableName);
    }

    /// <summary>A table of a data provider; the schema row describes its columns.</summary>
    public interface ITable
    {
        bool SupportsCount { get; }

        bool SupportsSorting { get; }

        bool SupportsAdvancedSorting { get; }

        bool SupportsFiltering { get; }

        int Count { get; }

        string TableName { get; }

        IEnumerable<ITableRow> Rows { get; }

        ReadOnlyCollection<string> SortDescriptions { get; }

        ITableRow SchemaRow { get; }

        void ApplyFilter(string filter);

        void ApplySort(string sortDescription);
    }

    /// <summary>A row of a table: its columns and, through relations, its child tables.</summary>
    public interface ITableRow
    {
        bool SupportsGetParentRow { get; }

        string TableName { get; }

        ReadOnlyCollection<ITableColumn> Columns { get; }

        ITable GetChildTable(ITableRelation relation);

        ITableRow GetParentRow(ITableRelation relation);
    }

    /// <summary>A value of a row with its name and types.</summary>
    public interface ITableColumn
    {
        string ColumnName { get; }

        Type DataType { get; }

        object Content { get; }

        LlFieldType FieldType { get; }
    }

    /// <summary>A parent-child relation between two tables.</summary>
    public interface ITableRelation
    {
        string RelationName { get; }

        string ParentColumnName { get; }

        string ChildColumnName { get; }

        string ParentTableName { get; }

        string ChildTableName { get; }
    }
}
