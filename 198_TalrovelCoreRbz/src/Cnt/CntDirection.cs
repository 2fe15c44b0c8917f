namespace Talrovel.Core.Rbz.Cnt
{
    /// <summary>
    /// Direction of the connection 
    /// </summary>
    public enum CntDirection
    {
        None,
        Left,
        Right,
        Up,
        Down
    }

}
