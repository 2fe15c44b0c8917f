using System;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Abwasser
{
    /// <summary>
    /// The simultaneity settings stored in the options repository and edited by the simultaneity
    /// panel: the default discharge factor id, lifting plants by the standard, and the usage factor.
    /// A new one selects the entry with K = 1, as the panel expects of a fresh model, and holds the
    /// calculation's defaults otherwise.
    /// </summary>
    [Serializable]
    public class GleichzeitigkeitsOptionenViewModel
    {
        public string DefaultGleichzeitigkeitsId { get; set; } = StandardGleichzeitigkeit.Häufig.GetDescription();

        public bool HebeanlagenNachNorm { get; set; } = AbwasserOptionenDefaults.HebeAnlagenGleichzeitigkeitNachNorm;

        public Verhältnis NutzungsArtenFaktor { get; set; } = AbwasserOptionenDefaults.DefaultNutzungsArtenFaktor;
    }
}
