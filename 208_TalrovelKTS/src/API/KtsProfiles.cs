/*
 * Reports the allowed range of the reference quantity for a building type name by asking the
 * demand-profile service for its minimum and maximum.
 */
namespace Talrovel.KTS.API
{
    using Talrovel.KTS.Contracts;
    using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;

    public class KtsProfiles : IKtsProfiles
    {
        private readonly BedarfsProfilErmittlungsService _bedarfsProfilErmittlungsService;

        public KtsProfiles(BedarfsProfilErmittlungsService bedarfsProfilErmittlungsService)
        {
            this._bedarfsProfilErmittlungsService = bedarfsProfilErmittlungsService;
        }

        public Interval GetInterval(string gebäudeTypName)
        {
            var minBezugsGroesse = this._bedarfsProfilErmittlungsService.ErmittleBezugsGroesseMinimum(gebäudeTypName);

            var maxBezugsGroesse = this._bedarfsProfilErmittlungsService.ErmittleBezugsGroesseMaximum(gebäudeTypName);

            // Both bounds are passed into the Interval exactly as the service returned them.
            return new Interval(minBezugsGroesse, maxBezugsGroesse);
        }
    }
}
