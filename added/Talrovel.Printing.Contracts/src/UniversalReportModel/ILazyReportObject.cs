namespace Talrovel.Printing.Contracts.UniversalReportModel
{
    /// <summary>
    /// Ein Feldwert, der erst beim Drucken erzeugt wird (etwa ein teures Bild).
    /// </summary>
    public interface ILazyReportObject
    {
        object Object { get; }
    }
}
