using System;

namespace Talrovel.Core.Hydraulic.Teilstrecken.Annotations
{
    /// <summary>
    /// Gibt an, wie implizit verwendet wird.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default combines values 1, 2 and 4 to 7, meaning read, assigned and created through a
        /// fixed constructor.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// Das Element wird gelesen oder aufgerufen.
        /// </summary>
        Access = 1,

        /// <summary>
        /// Dem Element wird nur zugewiesen.
        /// </summary>
        Assign = 2,

        /// <summary>
        /// Der Typ wird mit einer festen Konstruktorsignatur instanziiert.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        /// Der Typ wird ohne feste Konstruktorsignatur instanziiert.
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }
}
