/*
 * Bridges the general rule contract to wastewater models. Subclasses implement only the typed
 * Execute overload. The overload taking a plain TeilstreckenModell casts down and forwards to it,
 * so code that holds only the base model type can still run wastewater rules.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung;

internal abstract class AbwasserTeilstreckenModellValidationRule : IAbwasserTeilstreckenModellValidationRule
{
    public abstract IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell,
        AbwasserErfassungsOptionen abwasserErfassungsOptionen);

    public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell,
        AbwasserErfassungsOptionen abwasserErfassungsOptionen)
    {
        // A direct cast, so a model that is not an AbwasserTeilstreckenModell throws
        // InvalidCastException instead of being skipped.
        return Execute((AbwasserTeilstreckenModell)teilstreckenModell, abwasserErfassungsOptionen);
    }
}
