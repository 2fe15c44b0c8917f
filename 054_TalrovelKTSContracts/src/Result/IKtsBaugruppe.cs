/*
 * Read-only result bundle that pairs one thermo box with one thermo tank and the heat generator
 * output.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.KTS.Contracts.Result
{
    public interface IKtsBaugruppe
    {
        IThermoBox ThermoBox { get; }
        IThermoTank ThermoTank { get; }

        Leistung WärmeErzeugerLeistung { get; }
    }
}
