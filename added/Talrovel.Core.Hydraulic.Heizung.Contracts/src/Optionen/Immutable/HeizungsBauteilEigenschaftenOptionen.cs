/*
 * Holds one boolean for heating component properties, set once by the constructor and read through
 * a get-only property, so changing it means building a new instance.
 */
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable
{
    [Serializable]
    public class HeizungsBauteilEigenschaftenOptionen
    {
        public HeizungsBauteilEigenschaftenOptionen(bool materialauszugMitÜbermessenenLängen)
        {
            MaterialauszugMitÜbermessenenLängen = materialauszugMitÜbermessenenLängen;
        }

        public bool MaterialauszugMitÜbermessenenLängen { get; }
    }
}
