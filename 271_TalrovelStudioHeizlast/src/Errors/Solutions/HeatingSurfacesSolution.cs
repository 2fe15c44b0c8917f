using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;

namespace Talrovel.Studio.Heizlast.Errors.Solutions
{
    /// <summary>
    /// Contains a List of affected heatingSurface-IDs.
    /// Needed for quickfix-workaround to set fkleingeschossid for subspaces.
    /// </summary>
    public class HeatingSurfacesSolution : Solution
    {
        /// <summary>
        /// Parameter name shared with DeleteFehlerhafteHeizflaechenZuordnungenQuickFix, which reads
        /// the values back under it.
        /// </summary>
        public const string HeatingSurfaceParameter = "HeatingSurface";

        /// <summary>
        /// Each heating surface becomes one parameter of six ';'-separated fields; the field order
        /// must match the parsing in the delete quick fix.
        /// </summary>
        public HeatingSurfacesSolution(string id, IEnumerable<HeizflächenNummerMitDocumentGuid> heizflächenNummern)
            : base(id, heizflächenNummern.Select(h => new SolutionParameter(HeatingSurfaceParameter, $"{h.RootDocument};{h.DocumentGuid};{h.Einheit};{h.Etage};{h.RaumNummer};{h.HeizflaechenIndex}")).ToArray())
        { }
    }
}
