namespace Talrovel.Core.Rbz.RbzComponents
{
    /// <summary>
    /// Relation einer Anlagenkomponente(RBZ-Komponente)/Zentralcomponente zu einer ZoneteCnt
    /// 1. IsInSide - innerhalb
    /// 2. IsOn - auf der Begrenzungslinie
    /// 3. IsOutSide - außerhalb
    /// </summary>
    public enum RbzLocation
    {
        IsInSide, 
        IsOn, 
        IsOutSide
    }
}
