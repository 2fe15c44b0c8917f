/*
 * Label placement choices; Auto is zero, so a new BeschriftungsSetting's Positionierung starts as
 * Auto.
 */
namespace Talrovel.Studio.EntityModel.Beschriftung
{
    public enum BeschriftungsPosition
    {
        Auto = 0,
        Links = 1,
        Rechts = 2,
        Oberhalb = 3,
        Unterhalb = 4,
        AufDerLeitung = 5,
    }
}
