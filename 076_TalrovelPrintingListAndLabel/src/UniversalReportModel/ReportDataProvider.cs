using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using evrilix.Reporting.DataProviders;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Printing.ListAndLabel.UniversalReportModel;

public class ReportDataProvider : IDataProvider
{
    private readonly ReportDataModel _reportDataModel;
    private readonly List<ITable> _tables = [];
    private readonly List<ITableRelation> _relations = [];

    /// <summary>
    ///     Daten Provider für die volle Kontrollanz der Daten für das Report Top3 System.
    /// </summary>
    /// <param name="reportDataModel">
    ///     Datenmodel das für das Reporting verwendet wird.
    /// </param>
    public ReportDataProvider(ReportDataModel reportDataModel)
    {
        _reportDataModel = reportDataModel;
        InitProvider();
    }

    /// <summary>
    ///     Set True
    /// </summary>
    public bool SupportsAnyBaseTable => true;

    /// <summary>
    ///     Tables
    /// </summary>
    public ReadOnlyCollection<ITable> Tables => _tables.AsReadOnly();

    /// <summary>
    ///     Relations
    /// </summary>
    public ReadOnlyCollection<ITableRelation> Relations => _relations.AsReadOnly();

    /// <summary>
    ///     Returns a table relation matching the specified relation name. This method is required for Reporting for Windows legacy
    ///     applications only (for Reporting for the Web, just return null).
    /// </summary>
    /// <param name="relationName"></param>
    /// <returns></returns>
    public ITableRelation GetRelation(string relationName)
    {
        return _relations.Single(r => r.RelationName == relationName);
    }

    /// <summary>
    ///     Returns a table matching the specified table name.
    /// </summary>
    /// <param name="tableName"></param>
    /// <returns></returns>
    public ITable GetTable(string tableName)
    {
        return _tables.Single(t => t.TableName == tableName);
    }

    private void InitProvider()
    {
        _tables.AddRange(_reportDataModel.Tables.Select(t => new ReportDataProviderTable(this, t)));
    }

    internal void AddTable(ITable table)
    {
        _tables.Add(table);
    }

    internal void AddRelation(ITableRelation relation)
    {
        _relations.Add(relation);
    }
}
