using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using evrilix.Reporting.DataProviders;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Printing.ListAndLabel.UniversalReportModel;

/// <summary>
///     DataProviderRow für List und Label.
/// </summary>
public class ReportDataProviderRow : ITableRow
{
    private readonly List<ITableColumn> _columns = [];
    private readonly ReportDataProvider _reportDataProvider;
    private readonly Record _record;
    private readonly List<ITable> _tables = [];

    /// <summary>
    ///     Konstruktor der ReportDataProviderRow Klasse, der den Daten Provider, den Tabellennamen und den
    ///     Datensatz einstellt.
    /// </summary>
    /// <param name="reportDataProvider">der Daten Provider</param>
    /// <param name="tableName">der Tabellenname</param>
    /// <param name="record">der Datensatz</param>
    public ReportDataProviderRow(ReportDataProvider reportDataProvider, string tableName, Record record)
    {
        TableName = tableName;
        _reportDataProvider = reportDataProvider;
        _record = record;
        InitRow();
    }

    /// <summary>
    ///     Ermittelt die Spalten und Untertabellen der Zeile.
    /// </summary>
    private void InitRow()
    {
        // Columns
        foreach (var field in _record.Fields)
            _columns.AddRange(ReportDataProviderField.GetReportDataProviderFields(
                field.Name, field.Type, field.Value));
        _tables.AddRange(
            _record.Tables.Where(t => (t.Records is not null && t.Records.Any()) || t.SchemaRecord is not null)
                .Select(GetTable));
    }

    /// <summary>
    ///     Übergibt die ermittelte Tabelle.
    /// </summary>
    /// <param name="table">
    ///     gewünschte Tabelle.
    /// </param>
    /// <returns>
    ///     ermittelte Tabelle.
    /// </returns>
    private ITable GetTable(Table table)
    {
        if (_reportDataProvider.Tables.All(t => t.TableName != table.Name))
            _reportDataProvider.AddTable(new ReportDataProviderTable(_reportDataProvider, table));

        if (_reportDataProvider.Relations.All(r => r.ParentTableName != TableName || r.ChildTableName != table.Name))
            _reportDataProvider.AddRelation(
                new ReportDataProviderRelation(TableName + "2" + table.Name, TableName, table.Name));

        return new ReportDataProviderTable(_reportDataProvider, table);
    }

    /// <summary>
    ///     Set False.
    /// </summary>
    public bool SupportsGetParentRow => false;

    /// <summary>
    ///     TableName, die ermittelt wird.
    /// </summary>
    public string TableName { get; }

    /// <summary>
    ///     Spalten der Tabelle, sollnach dem Hinzufügen nur gelesen werden.
    /// </summary>
    public ReadOnlyCollection<ITableColumn> Columns => _columns.AsReadOnly();

    /// <summary>
    ///     MEthode Child Table.
    /// </summary>
    /// <param name="relation"></param>
    /// <returns></returns>
    public ITable? GetChildTable(ITableRelation relation)
    {
        return _tables.SingleOrDefault(t => t.TableName == relation.ChildTableName);
    }

    /// <summary>
    ///     Methode Parent Table.
    /// </summary>
    /// <param name="relation"></param>
    /// <returns></returns>
    public ITableRow GetParentRow(ITableRelation relation)
    {
        throw new NotSupportedException();
    }
}
