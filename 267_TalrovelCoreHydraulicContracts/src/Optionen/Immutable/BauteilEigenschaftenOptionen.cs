/*
 * Immutable, serializable component property options: an equipment pattern id, a pre-wall system
 * id and a flag for material extraction with overmeasured lengths. The two key constants are the
 * lookup names DefaultValueAdapter switches on to return the matching id.
 */
using System;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    [Serializable]
    public class BauteilEigenschaftenOptionen
    {
        public const string AusstattungsMusterIdKey = "AusstattungsMusterId";
        public const string VorwandSystemIdKey = "VorwandSystemId";

        /// <summary>
        /// Shorthand that sets MaterialauszugMitÜbermessenenLängen to true.
        /// </summary>
        public BauteilEigenschaftenOptionen(string ausstattungsMusterId, string vorwandSystemId)
        :this(ausstattungsMusterId, vorwandSystemId, true)
        {
            
        }

        public BauteilEigenschaftenOptionen(string ausstattungsMusterId, string vorwandSystemId, bool materialauszugMitÜbermessenenLängen)
        {
            this.AusstattungsMusterId = ausstattungsMusterId;
            VorwandSystemId = vorwandSystemId;
            MaterialauszugMitÜbermessenenLängen = materialauszugMitÜbermessenenLängen;
        }

        public string AusstattungsMusterId { get; }
        public string VorwandSystemId { get; }
        public bool MaterialauszugMitÜbermessenenLängen { get; }
    }
}
