/*
 * A rule that checks a TeilstreckenModell under options of type TOptions and returns IMessage
 * items. Because TOptions is contravariant (in), a rule for a base options type can stand in for
 * one that expects a derived type.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung
{
    public interface ITeilstreckenModellValidationRule<in TOptions>
    {
        IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, TOptions options);
    }
}
