/*
 * A service that validates a TeilstreckenModell with contravariant TOptions and returns one
 * ValidationResult instead of a message sequence.
 */
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung
{
    public interface ITeilstreckenModellValidierungsService<in TOptions>
    {
        ValidationResult Execute(TeilstreckenModell teilstreckenModell, TOptions options);
    }
}
