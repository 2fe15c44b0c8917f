/*
 * Declares report creation from a calculation result, returned as raw bytes.
 */
using Talrovel.KTS.Contracts.Result;

namespace Talrovel.KTS.Contracts
{
    public interface IKtsReportBuilder
    {
        byte[] CreateKtsReport(BerechnungsErgebnis berechnungsErgebnis);
    }
}
