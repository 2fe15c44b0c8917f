namespace Talrovel.Core.Rbz.RbzComponents
{
    /// <summary>
    /// Die Seiten einer ZoneteCnt
    /// </summary>
    public enum SideDirection
    {
        North, 
        East, 
        South, 
        West
    }
}
