/*
 * Provides the wastewater result validation service as a MEF export; it adds no logic of its own
 * and hands the general rules, the wastewater-specific rules and the message collection to the
 * generic base class typed on AbwasserOptionen.
 */
using System.ComponentModel.Composition;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    [Export]
    public class AbwasserAuslegungsErgebnisValidierungsService : AuslegungsErgebnisValidierungsService<AbwasserOptionen>
    {
        /// <summary>
        /// MEF calls this constructor when it composes the export and supplies both rule arrays and
        /// the message collection.
        /// </summary>
        [ImportingConstructor]
        public AbwasserAuslegungsErgebnisValidierungsService(IAlleGewerkeErgebnisValidierungsRegel[] allgemeineRegeln, IAbwasserResultValidationRule[] gewerksRegeln, IMessageCollection messageCollection)
            : base(allgemeineRegeln, gewerksRegeln, messageCollection)
        {
        }
    }
}
