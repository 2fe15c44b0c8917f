/*
 * Table dependencies that also carry a delegate producing Abwasser section options; the table
 * factories return null when invoking it throws.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;

public class AbwasserTeilstreckenTabellenDependencies : TeilstreckenTabellenDependencies
{
    /// <summary>
    /// If this is left null, invoking it throws NullReferenceException, and the table factories
    /// catch that and return null.
    /// </summary>
    public Func<AbwasserTeilstreckenOptionen>?  TeilstreckenOptionsFactory { get; set; }
}
