/*
 * Defines the rain frequency enum, whose numeric values are return periods in years, together with
 * the standard simultaneity kinds and a helper that turns a stored id into display text. The
 * helper maps the id back to an enum member through GetDescription() and asks EnumTranslator for
 * that member's display value. When no member matches, it falls back to the id itself.
 */
using System;
using System.ComponentModel;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts
{
    // wird in den verschiedenen Optionen verwendet
    public enum Regenhäufigkeit { [Description("2")] Regenhäufigkeit2Jahre = 2, [Description("5")] Regenhäufigkeit5Jahre = 5, [Description("100")] Regenhäufigkeit100Jahre = 100, }
}

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    public static class StandardGleichzeitigkeitUtils
    {
        /// <summary>
        /// Ids that match no member come back unchanged, so other ids are still shown as stored.
        /// </summary>
        public static string GetDisplayNameFromId(string standardGleichzeitigkeitsId)
        {
            var standardGleichzeitigkeit = TryGetStandardGleichzeitigkeitFromId(standardGleichzeitigkeitsId);
            if (standardGleichzeitigkeit.HasValue)
                return EnumTranslator.GetDisplayValue(standardGleichzeitigkeit.Value, null);
            return standardGleichzeitigkeitsId;
        }

        private static StandardGleichzeitigkeit? TryGetStandardGleichzeitigkeitFromId(string standardGleichzeitigkeitsId)
        {
            // Members are checked in declaration order, and the first whose GetDescription()
            // equals the id wins. The == comparison is ordinal and case-sensitive, so an id
            // differing only in letter case matches nothing.
            foreach (StandardGleichzeitigkeit sg in Enum.GetValues(typeof(StandardGleichzeitigkeit)))
            {
                if (sg.GetDescription() == standardGleichzeitigkeitsId)
                    return sg;
            }
            return null;
        }
    }



    /// <summary>
    /// Each member carries a resource-backed EnumDescription and a plain Description. The helper
    /// above finds members by their GetDescription() text, so changing those texts changes which
    /// ids resolve.
    /// </summary>
    [Serializable]
    public enum StandardGleichzeitigkeit
    {
        [EnumDescription("StandardGleichzeitigkeit_Regelmäßige_Benutzung", typeof(ContractsResourceLoader))] [Description("Regelmäßige Benutzung")] Regelmäßig = 0,
        [EnumDescription("StandardGleichzeitigkeit_Unregelmäßige_Benutzung", typeof(ContractsResourceLoader))] [Description("Unregelmäßige Benutzung")] Unregelmäßig = 1,
        [EnumDescription("StandardGleichzeitigkeit_Häufige_Benutzung", typeof(ContractsResourceLoader))] [Description("Häufige Benutzung")] Häufig = 2,
    }
}
