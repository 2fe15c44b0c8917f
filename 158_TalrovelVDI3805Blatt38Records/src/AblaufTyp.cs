/*
 * Names the drain and channel types of sheet 38's drain data by their codes 1 to 11, so a value of
 * 0 matches no member.
 */
namespace Talrovel.VDI3805.Blatt38.Records
{
    /// <summary>
    /// Typ des Ablaufs (Ablaufdaten 710.01, Griff 4).
    /// </summary>
    public enum AblaufTyp
    {
        Bodenablauf = 1,
        Dachablauf = 2,
        Wandablauf = 3,
        Attikaablauf = 4,
        Notablauf = 5,
        Sanitärobjektablauf = 6,
        Kastenrinne = 7,
        Bodenwanne = 8,
        Schlitzrinne = 9,
        Industrierinne = 10,
        Sonstige = 11
    }
}
