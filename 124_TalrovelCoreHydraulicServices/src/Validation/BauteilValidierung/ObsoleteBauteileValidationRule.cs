/*
 * Finds installed parts whose symbol id is on a fixed ignore list and yields one warning-level
 * message for each of them. The method is an iterator, so nothing is checked until the caller
 * enumerates the result, and each enumeration runs the check again.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung
{
    // Bauteile von Vorgängerversionen, die nicht mehr unterstützt werden, aber trotzdem toleriert
    // werden sollen.
    internal class ObsoleteBauteileValidationRule : ObjectValidationRule
    {
        // nutzungseinheiten nur in alten dvs vorhanden
        private readonly string[] _ignoredBauteilTypeIds = { "NUTZUNGSEINHEIT" };

        public ObsoleteBauteileValidationRule()
            : base("Ignorierte Bauteile prüfen",
                "Findet Bauteile aus Vorgängerversionen, die ignoriert werden")
        {
        }

        public override IEnumerable<IMessage> ValidateObjects(IEnumerable<RohrnetzBauteil> objectsToValidate)
        {
            // Only Einbauteil instances carry the BauteilSymbolId checked here; OfType skips every
            // other RohrnetzBauteil kind.
            var bauteile = objectsToValidate.OfType<Einbauteil>();

            // Contains on the array compares strings by default equality, which is ordinal and
            // case-sensitive, so an id with different casing is not flagged.
            foreach (var bauteil in bauteile)
                if (_ignoredBauteilTypeIds.Contains(bauteil.BauteilSymbolId))
                    yield return
                        MessageFactory.CreateMessage(
                            new InvalidBauteilException(
                                bauteil,
                                DitaTextFactory.NutzungseinheitenSymbolNichtMehrUnterstuezt()
                            ),
                            MessageLevel.Warning);
        }
    }
}
