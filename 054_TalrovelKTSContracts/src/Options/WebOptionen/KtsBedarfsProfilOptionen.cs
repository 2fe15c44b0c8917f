/*
 * Plain holder for a demand profile: building type, reference size, specific PWH demand and
 * description.
 */
namespace Talrovel.KTS.Contracts.Options.WebOptionen
{
    public class KtsBedarfsProfilOptionen
    {
        public double BezugsGröße { get; set; }

        public string GebäudeTypName { get; set; }

        public double SpezifischerBedarfPwh { get; set; }

        public string Beschreibung { get; set; }
    }
}
