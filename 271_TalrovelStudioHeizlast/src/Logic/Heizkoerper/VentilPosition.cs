/*
 * Valve position with values 1 and 2, so the default 0 names no member.
 */
using System;
using System.Runtime.Serialization;

namespace Talrovel.Studio.Heizlast.Logic.Heizkoerper
{
    [DataContract]
    [Serializable]
    public enum VentilPosition
	{
        [EnumMember]
        Links = 1,
        [EnumMember]
        Rechts = 2
    }
}
