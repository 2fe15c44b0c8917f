using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using evrilix.Reporting.DataProviders;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Printing.ListAndLabel.UniversalReportModel;

/// <summary>
///     DataProviderTable für List und Label.
/// </summary>
public class ReportDataProviderTable : ITable
{
    private readonly List<ITableRow> _rows = [];
    private readonly ReportDataProvider _reportDataProvider;
    private readonly Table _table;

    /// <summary>
    ///     Konstruktor der ReportDataProviderTable Klasse, der den Daten Provider und die Tabelle mit ihren einzelnen Zeilen
    ///     einstellt.
    /// </summary>
    /// <param name="reportDataProvider">
    ///     Daten Provider.
    /// </param>
    /// <param name="table">
    ///     Tabelle mit ihren einzelnen Zeilen.
    /// </param>
    public ReportDataProviderTable(ReportDataProvider reportDataProvider, Table table)
    {
        _reportDataProvider = reportDataProvider;
        _table = table;
        InitTable();
    }

    /// <summary>
    ///     Dataprovider wird für Tabelle erzeugt.
    /// </summary>
    private void InitTable()
    {
        SchemaRow = _table.SchemaRecord is not null
            ? new ReportDataProviderRow(_reportDataProvider, _table.Name, _table.SchemaRecord)
            : null;

        _rows.AddRange((_table.Records ?? Enumerable.Empty<Record>())
            .Select(r => new ReportDataProviderRow(_reportDataProvider, _table.Name, r)));
    }

    /// <summary>
    ///     Set True
    /// </summary>
    public bool SupportsCount => true;

    /// <summary>
    ///     Set False
    /// </summary>
    public bool SupportsSorting => false;

    /// <summary>
    ///     Set False
    /// </summary>
    public bool SupportsAdvancedSorting => false;

    /// <summary>
    ///     Set False
    /// </summary>
    public bool SupportsFiltering => false;

    /// <summary>
    ///     Number of Rows.
    /// </summary>
    public int Count => _table.Records?.Count() ?? 0;

    /// <summary>
    ///     Set Table Name
    /// </summary>
    public string TableName => _table.Name;

    /// <summary>
    ///     Rows
    /// </summary>
    public IEnumerable<ITableRow> Rows => _rows.AsReadOnly();

    /// <summary>
    ///     SortDescriptions
    /// </summary>
    public ReadOnlyCollection<string> SortDescriptions => throw new NotSupportedException();

    /// <summary>
    ///     First Row
    /// </summary>
    public ITableRow? SchemaRow { get; private set; }

    /// <summary>
    ///     Appliend Filter
    /// </summary>
    /// <param name="filter"></param>
    public void ApplyFilter(string filter)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    ///     ApplySort
    /// </summary>
    /// <param name="sortDescription"></param>
    public void ApplySort(string sortDescription)
    {
        throw new NotSupportedException();
    }
}
