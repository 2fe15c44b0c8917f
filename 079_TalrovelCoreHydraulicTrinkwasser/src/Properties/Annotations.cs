using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties
{
    /// <summary>
    /// Specify usage kind for marked element
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Indicates marked element that can read implicitly.
        /// In case when marked element is a type, this means that marked type is alowed to be instantiated with fixed constructor signature
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        
        /// <summary>
        /// Indicates marked element can read implicitly
        /// </summary>
        Access = 1,
        
        /// <summary>
        /// Indicates marked element can write implicitly
        /// </summary>
        Assign = 2,

        /// <summary>
        /// Indicates that marked type can be instantiated with fixed constructor signature
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>
        /// Indicates that marked type can be instantiated without fixed constructor signature
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8
    }

    /// <summary>
    /// Specfify what is considered to be used implicitly for marked element
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// For type, this means that type is flagged as used if it's instantiated or overriden
        /// Other marked element types means the same as <see cref="Itself"/>
        /// </summary>
        Default = Itself,
        /// <summary>
        /// Bit values are chosen so they combine with each other: 1 and 2 give 3 for WithMembers.
        /// </summary>
        Itself = 1,
        /// <summary>
        /// Marks the members of the type as used, without the type itself.
        /// </summary>
        Members = 2,
        /// <summary>
        /// Marks both the element itself and its members.
        /// </summary>
        WithMembers = Itself | Members
    }
}
