namespace Talrovel.Core.Rbz.RbzComponents
{
    /// <summary>
    /// Die verschiedenen LineTypen die beim RBZ vorkommen (1 - 4)
    /// 1. InsideOrOutside - Relation einer Leitungsstrecke entweder innerhalb oder außerhalb einer ZoneteCnt
    /// 2. Crossing - Relation einer Leitungsstrecke zu einem Raum x-Wert überschreitet außerhalb einer ZoneteCnt
    /// 3. Throughout - Relation einer Leitungsstrecke zu einem Raum x-Wert überschreitet innerhalb einer ZoneteCnt
    /// 4. BothOn - beide Leitungsstrecken liegen auf der Begrenzungslinie einer Zone
    /// </summary>
    public enum RbzLineType
    {
        Invalid,
        InsideOrOutside,
        Crossing,
        Throughout,
        BothOn
    }
}
