/*
 * Radiator connection types, serialized by member name via DataContract and EnumMember; their
 * values run from 0 to 2.
 */
using System;
using System.Runtime.Serialization;

namespace Talrovel.Studio.Heizlast.Logic.Heizkoerper
{
    [DataContract]
    [Serializable]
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
