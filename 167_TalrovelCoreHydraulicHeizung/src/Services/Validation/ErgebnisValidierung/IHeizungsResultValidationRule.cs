using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
    /// <summary>
    /// A rule that checks a heating design result under the heating calculation options.
    /// </summary>
    public interface IHeizungsResultValidationRule : IResultValidationRule<HeizungsBerechnungsOptionen>
    {
    }
}
