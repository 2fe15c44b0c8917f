namespace Talrovel.Common.Partslist.XML
{
    /// <remarks>Rounding of an accessory count in the accessory rules XML.</remarks>
    [System.SerializableAttribute()]
    public enum roundingType
    {
        nothing,
        up,
        down,
        commercial,
    }
}
