/*
 * Extends the capture options with a default backwater level height. The symbol-to-prefix mappings
 * go to ErfassungsOptionen, and only the height is stored here, unchanged.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class AbwasserErfassungsOptionen : ErfassungsOptionen
    {
        public AbwasserErfassungsOptionen(Länge defaultRückstauEbenenHöhe, SymbolToPrefixMappingOptionen[] symbolToPrefixMappings)
            : base(symbolToPrefixMappings)
        {
            DefaultRückstauEbenenHöhe = defaultRückstauEbenenHöhe;
        }

        public Länge DefaultRückstauEbenenHöhe { get; }
    }
}
