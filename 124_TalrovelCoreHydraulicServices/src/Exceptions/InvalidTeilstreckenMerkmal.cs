/*
 * An enumeration with a single member, DeaktiviereFestgelegterTeilstreckenTyp.
 */
namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    public enum InvalidTeilstreckenMerkmal
    {
        DeaktiviereFestgelegterTeilstreckenTyp
    }
}
