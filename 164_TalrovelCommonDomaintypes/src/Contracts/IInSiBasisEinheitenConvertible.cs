/*
 * A domain value that can be read as a plain number in its SI base unit and built back from one.
 */
namespace Talrovel.Common.Domaintypes.Contracts
{
    public interface IInSiBasisEinheitenConvertible
    {
        double InSiBasisEinheiten { get; }

        IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten);
    }
}
