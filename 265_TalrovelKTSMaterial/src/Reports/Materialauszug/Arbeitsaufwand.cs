/*
 * Holds two integer effort figures, one for Fertigung and one for Montage.
 */
namespace Talrovel.KTS.Material.Reports.Materialauszug
{
    public class Arbeitsaufwand
    {
        public int Fertigung { get; set; }
        public int Montage { get; set; }
    }
}
