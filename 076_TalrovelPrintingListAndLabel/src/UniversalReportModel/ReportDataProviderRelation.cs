using evrilix.Reporting.DataProviders;

namespace Talrovel.Printing.ListAndLabel.UniversalReportModel;

/// <summary>
///     Relation für ReportDataProvider
/// </summary>
public class ReportDataProviderRelation : ITableRelation
{
    /// <summary>
    ///     ReportDataProviderRelation
    /// </summary>
    /// <param name="relationName"></param>
    /// <param name="parentTableName"></param>
    /// <param name="childTableName"></param>
    public ReportDataProviderRelation(string relationName, string parentTableName, string childTableName)
    {
        RelationName = relationName;
        ParentTableName = parentTableName;
        ChildTableName = childTableName;
    }

    /// <summary>
    ///     RelationName
    /// </summary>
    public string RelationName { get; }

    /// <summary>
    ///     Parent Column Name
    /// </summary>
    public string ParentColumnName => string.Empty;

    /// <summary>
    ///     Child Column Name
    /// </summary>
    public string ChildColumnName => string.Empty;

    /// <summary>
    ///     ParentTableName
    /// </summary>
    public string ParentTableName { get; }

    /// <summary>
    ///     ChildTableName
    /// </summary>
    public string ChildTableName { get; }
}
