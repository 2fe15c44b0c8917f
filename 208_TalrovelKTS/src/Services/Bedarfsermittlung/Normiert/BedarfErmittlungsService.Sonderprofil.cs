/*
 * Computes the specific hot-water demand of a special building type. It builds one normalised
 * profile for the given profile and type, and lets a summed profile calculate its draw-off
 * entries. It then totals their volume over a day and divides by the profile's reference value.
 */
using System.Linq;
using Talrovel.KTS.Model.BedarfsProfile;

namespace Talrovel.KTS.Services.Bedarfsermittlung.Normiert
{
    public class SonderBedarfsprofil : NormiertesBedarfsprofil
    {
    }

    public static class SonderprofilSpezifischerBedarfErmittlungsService
    {
        /// <summary>
        /// Ermittelt den spezifischen Bedarf.
        /// <returns>Spezifischer Bedarf in l Warmwasser pro Liter Bezugsgröße Zeit. Normal ist dies 45°C Warmwasser</returns>
        /// </summary>
        public static double ErmittleSpezifischenBedarf(SonderProfil sonderProfil, SonderGebäudeTyp sonderGebäudeTyp)
        {
            var summiert = new SummiertesBedarfsprofil();
            var profil = NormiertesBedarfsprofil.CreateBedarfsprofil<SonderBedarfsprofil>(sonderProfil, sonderGebäudeTyp);

            summiert.Bedarfsprofile.AddRange(new[] { profil });
            summiert.Calculate();

            // Integer division gives each entry an equal share of the 86400 seconds of a day, e.g.
            // 96 entries get 900 s each. Flow in l/s times seconds gives litres, and an empty
            // entry list throws DivideByZeroException.
            var sek = 60 * 60 * 24 / summiert.Entnahmen.Count;
            var bedarf = summiert.Entnahmen.Sum(e => e.Volumenstrom.InLtrProSek * sek);
            var bedarfProEinheit = bedarf / sonderProfil.BezugsgroesseWert;

            return bedarfProEinheit;
        }
    }
}
