/*
 * Read-only text for a report page: a logo string, nine footer slots in left, middle and right
 * columns of three lines each, and two header lines.
 */
namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Kopf- und Fußzeilen und das Firmenlogo einer Report-Seite.
    /// </summary>
    public interface ISeitenLayoutOptionen
    {
        string Firmenlogo { get; }
        string FußzeileLinks1 { get; }
        string FußzeileLinks2 { get; }
        string FußzeileLinks3 { get; }
        string FußzeileMitte1 { get; }
        string FußzeileMitte2 { get; }
        string FußzeileMitte3 { get; }
        string FußzeileRechts1 { get; }
        string FußzeileRechts2 { get; }
        string FußzeileRechts3 { get; }
        string Kopfzeile1 { get; }
        string Kopfzeile2 { get; }
    }
}
