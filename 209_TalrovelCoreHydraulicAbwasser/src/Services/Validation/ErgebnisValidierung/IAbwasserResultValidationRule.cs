using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// A validation rule of the wastewater design result; the wastewater result validation service
    /// takes every rule of this kind.
    /// </summary>
    public interface IAbwasserResultValidationRule : IResultValidationRule<AbwasserOptionen>
    {
    }
}
