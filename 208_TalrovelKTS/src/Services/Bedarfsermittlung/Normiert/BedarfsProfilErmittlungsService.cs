/*
 * Picks the stored reference profile for a building type whose daily-demand range contains the
 * requested daily demand. It also reports the span of reference sizes stored for that type. Every
 * call queries the repository again.
 */
using System.Linq;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Repositories;

namespace Talrovel.KTS.Services.Bedarfsermittlung.Normiert
{
    public class BedarfsProfilErmittlungsService
    {
        private readonly IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> _bedarfsProfilRepository;

        public BedarfsProfilErmittlungsService(IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> bedarfsProfilRepository)
        {
            _bedarfsProfilRepository = bedarfsProfilRepository;
        }

        public BedarfsProfilErmittlungsResult ErmittleBedarfsProfil(ReferenzGebäudeTyp gebäudeTyp, double bezugsGroesse, double spezifischerTagesbedarf)
        {
            // Bedarfsprofile müssen nach TagesBedarfMinimum sortiert sein. Ist notwendig, damit die Profile mit dem kleinsten TagesBedarfMinimum oben stehen
            var bedarfsProfile = _bedarfsProfilRepository.GetBedarfsProfile(gebäudeTyp).OrderBy(pr => pr.TagesBedarfMinimum);

            var tagesBedarf = bezugsGroesse * spezifischerTagesbedarf;
            // Takes the profile with the largest minimum not above the demand, and its maximum is
            // exclusive. With ranges 0–100 and 100–250, a demand of 100 picks the second and 250
            // finds none.
            var bedarfsProfil = bedarfsProfile.LastOrDefault(pr => pr.TagesBedarfMinimum <= tagesBedarf);

            if (bedarfsProfil != null && tagesBedarf >= bedarfsProfil.TagesBedarfMaximum)
            {
                bedarfsProfil = null;
            }

            if (bedarfsProfil == null)
            {
                return new BedarfsProfilErmittlungsResult(null, $"Kein Bedarfsprofil zum Gebäudetyp {gebäudeTyp.Name} gefunden, das für den Bedarf von {bezugsGroesse * spezifischerTagesbedarf} (l/B*d) zulässig ist.");
            }

            return new BedarfsProfilErmittlungsResult(bedarfsProfil, "");
        }

        /// <summary>
        /// A building type with no profiles makes Min and Max throw.
        /// </summary>
        public double ErmittleBezugsGroesseMinimum(ReferenzGebäudeTyp gebäudeTyp) => _bedarfsProfilRepository.GetBedarfsProfile(gebäudeTyp).Min(pr => pr.BezugsgroesseWert);

        public double ErmittleBezugsGroesseMaximum(ReferenzGebäudeTyp gebäudeTyp) => _bedarfsProfilRepository.GetBedarfsProfile(gebäudeTyp).Max(pr => pr.BezugsgroesseWert);

        public double ErmittleDefaultBezugsGroesse(ReferenzGebäudeTyp gebäudeTyp)
        {
            var min = ErmittleBezugsGroesseMinimum(gebäudeTyp);
            var max = ErmittleBezugsGroesseMaximum(gebäudeTyp);
            // Midpoint of the stored sizes, so 20 and 80 give 50.
            return (min + max) / 2.0;
        }
    }
}
