/*
 * The ways a radiator can be piped. The members take the implicit values 0, 1 and 2, so Einseitig
 * is the default.
 */
using System;
using System.Runtime.Serialization;

namespace Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper
{
    [Serializable]
    [DataContract]
    public enum AnschlussArt
    {
        [EnumMember]
        Einseitig,

        [EnumMember]
        Wechselseitig,

        [EnumMember]
        Reitend
    }
}
