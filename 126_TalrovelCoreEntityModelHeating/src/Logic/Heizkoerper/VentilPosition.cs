/*
 * The side of a radiator that carries the valve. The members are numbered 1 and 2, so the default
 * value 0 matches neither.
 */
using System;
using System.Runtime.Serialization;

namespace Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper
{
    [Serializable]
    [DataContract]
    public enum VentilPosition
    {
        [EnumMember]
        Links = 1,

        [EnumMember]
        Rechts = 2,
    }
}
