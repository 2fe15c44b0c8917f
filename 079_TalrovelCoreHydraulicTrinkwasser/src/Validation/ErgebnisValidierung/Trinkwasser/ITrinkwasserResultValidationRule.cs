using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    /// <summary>
    /// A validation rule of the drinking-water design result; the drinking-water result validation
    /// service takes every rule of this kind.
    /// </summary>
    public interface ITrinkwasserResultValidationRule : IResultValidationRule<TrinkwasserOptionen>
    {
    }
}
