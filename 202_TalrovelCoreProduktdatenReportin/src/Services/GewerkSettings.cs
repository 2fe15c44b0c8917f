using System.Collections.Generic;

namespace Talrovel.Core.Produktdaten.Reporting.Services
{
    /// <summary>
    /// The CAD layers whose component symbols belong to a trade: the general component layer and
    /// the trade's own one (DEND_OBJ, DEND_OBJ_TW/_HZ/_AW of the pipework layer model, 166).
    /// </summary>
    public static class GewerkSettings
    {
        public static readonly IReadOnlyDictionary<string, string[]> GewerksLayer = new Dictionary<string, string[]>
        {
            { "Trinkwasser", new[] { "DEND_OBJ", "DEND_OBJ_TW" } },
            { "Heizung", new[] { "DEND_OBJ", "DEND_OBJ_HZ" } },
            { "Abwasser", new[] { "DEND_OBJ", "DEND_OBJ_AW" } }
        };
    }
}
