using System;

namespace Talrovel.Core.Hydraulic.Teilstrecken.Annotations
{
    /// <summary>
    /// Geben Sie die Stelle an, in der der Zielsymbol implizit verwendet wird.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default means only the marked symbol itself, value 1.
        /// </summary>
        Default = Itself,
        Itself = 1,

        /// <summary>
        /// Die implizite Verwendung gilt für die Member des markierten Symbols.
        /// </summary>
        Members = 2,

        /// <summary>
        /// Implizite Nutzung wird auf den markierten Typ und auf ihre enthaltenen Element spezifiziert.
        /// </summary>
        WithMembers = Itself | Members
    }
}
