/*
 * Extends the general capture options with drinking-water settings: the length below which single
 * connection lines are suppressed, a switch for section splitting, and the sampling validation
 * options. The symbol-to-prefix mappings are passed unchanged to the base constructor.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    [Serializable]
    public class TrinkwasserErfassungOptionen : ErfassungsOptionen
    {
        /// <summary>
        /// ProbenahmeValidierungsOptionen is stored as passed;
        /// ProbenahmeValidierungsOptionen.CreateDefault supplies the standard setting.
        /// </summary>
        public TrinkwasserErfassungOptionen(Länge unterdrückungVonEinzelanschlussLeitungenWennKleinerAls, SymbolToPrefixMappingOptionen[] imSymbolToPrefixMappings, bool isSectionSplitSupported, ProbenahmeValidierungsOptionen probenahmeValidierungsOptionen) : base(imSymbolToPrefixMappings)
        {
            UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls = unterdrückungVonEinzelanschlussLeitungenWennKleinerAls;
            IsSectionSplitSupported = isSectionSplitSupported;
            ProbenahmeValidierungsOptionen = probenahmeValidierungsOptionen;
        }

        public Länge UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls { get; }

        public bool IsSectionSplitSupported { get; }

        public ProbenahmeValidierungsOptionen ProbenahmeValidierungsOptionen { get; }
    }
}
