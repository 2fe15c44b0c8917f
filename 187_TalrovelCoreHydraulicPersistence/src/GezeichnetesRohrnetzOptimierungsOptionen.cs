/*
 * Serializable options class that is marked obsolete and is kept so that persisted data can still
 * be read. Its one property, the list of layers to optimise, is obsolete as well and is hidden
 * from property browsers.
 */
using Talrovel.Common.Services;

#pragma warning disable CA1003 // Ereignishandlermethoden Signaturen müssen überprüft werden, wird vom Designer nicht unterstützt

namespace Talrovel.Core.Hydraulic.Persistence
{

    /// <summary>
    /// Optionen für die Rohrnetzoptimierung
    /// </summary>
    [System.SerializableAttribute()]
    [System.Obsolete("Diese Optionen bitte nicht mehr verwenden. Sie dienen ausschließlich der Kompatibilität mit der Persistenz.")]
    public class GezeichnetesRohrnetzOptimierungsOptionen : ServiceRuleOptions
    {

        /// <summary>
        /// Die zu optimierenden Layer
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.Obsolete("Dieses Property ist obsolet. Die zu optimierenden Layer sind in der aufrufenden Regel zu ermitteln.")]
        public System.Collections.Generic.List<string> ZuOptimierendeLayer
        {
            get;
            set;
        }

        /// <summary>
        /// Each new instance gets its own default list of ten DEND_ layer names. The property has a
        /// public setter, so a list assigned after construction replaces these defaults instead of
        /// being added to them.
        /// </summary>
        public GezeichnetesRohrnetzOptimierungsOptionen()
        {
            ZuOptimierendeLayer = new System.Collections.Generic.List<string> { "DEND_TW", "DEND_TWW", "DEND_TWZ", "DEND_OBJ", "DEND_OBJ_TW", "DEND_TWAB", "DEND_TWC", "DEND_NPW", "DEND_HYDR", "DEND_VAC" };
        }
    }
}
#pragma warning restore CA1003 // Ereignishandlermethoden Signaturen müssen überprüft werden, wird vom Designer nicht unterstützt
