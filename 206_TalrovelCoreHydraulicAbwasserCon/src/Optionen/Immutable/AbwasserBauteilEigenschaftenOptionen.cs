/*
 * Gives the wastewater side its own type for component property options. The constructor hands all
 * three values unchanged to BauteilEigenschaftenOptionen and adds no state of its own.
 */
using System;

using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class AbwasserBauteilEigenschaftenOptionen : BauteilEigenschaftenOptionen
    {
        public AbwasserBauteilEigenschaftenOptionen(string ausstattungsMusterId, string vorwandSystemId, bool materialauszugMitÜbermessenenLängen)
            : base(ausstattungsMusterId, vorwandSystemId, materialauszugMitÜbermessenenLängen)
        {
        }
    }
}
