/*
 * Defines three enum values, each tagged with a Description attribute whose text matches its name.
 */
using System.ComponentModel;

namespace Talrovel.Core.EntityModel.Pipework.StrangSymbole
{
    public enum DarstellungStrangSymbol
    {
        [Description("Ohne")]
        Ohne,
        [Description("Schraffiert")]
        Schraffiert,

        [Description("Umriss")]
        Umriss,
    };

}
