/*
 * Validation rule for a wastewater section model. It narrows the generic model rule to wastewater
 * capture options and returns messages for the model it checks.
 */
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Messages.Contracts;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
    internal interface IAbwasserTeilstreckenModellValidationRule : ITeilstreckenModellValidationRule<AbwasserErfassungsOptionen>
    {
        IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen);
    }
}
