/*
 * Converts two precipitation values into rain intensities for a 5-minute duration and keeps a
 * raised copy of each.
 */
namespace Talrovel.GeoInfoRepository.Model
{
    public class Regenspende
    {
        /// <summary>
        /// Regendauer in Minuten, für die niederschlagswerte Hnieder angegeben sind.
        /// </summary>
        private const double RegendauerInMin = 5;

        public Regenspende(double niederschalgsWert5Jahre, double niederschalgsWert100Jahre)
        {
            // Example: a 5-year value of 10 gives 10 × 166.667 / 5 = 333.334, and the corrected
            // figure is 333.334 × 1.1 = 366.6674.
            Regenspende5Jahre = niederschalgsWert5Jahre * 166.667 / RegendauerInMin;
            Regenspende5Korrigiert = Regenspende5Jahre * 1.1;

            // A 100-year value of 20 gives 20 × 166.667 / 5 = 666.668, and times 1.2 that becomes
            // 800.0016.
            Regenspende100Jahre = niederschalgsWert100Jahre * 166.667 / RegendauerInMin;
            Regenspende100JahreKorrigiert = Regenspende100Jahre * 1.2;
        }

        public double Regenspende5Jahre { get; }
        public double Regenspende5Korrigiert { get; }

        public double Regenspende100Jahre { get; }
        public double Regenspende100JahreKorrigiert { get; }
    }
}
