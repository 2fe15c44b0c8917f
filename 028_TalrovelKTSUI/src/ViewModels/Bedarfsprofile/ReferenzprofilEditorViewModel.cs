/*
 * Builds standardized profiles for reference building types. The service supplies the default
 * reference value, the reference-value limits and the reference profile. The building type
 * computes the midpoint of the specific demand from the reference value, and BedarfsprofilFactory
 * scales the reference profile to the entered values.
 */
using Talrovel.KTS.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
    internal class ReferenzprofilEditorViewModel : NormiertesBedarfsprofilEditorViewModel
    {
        private readonly BedarfsProfilErmittlungsService _bedarfsProfilErmittlungsService;

        public ReferenzprofilEditorViewModel(IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> bedarfsProfilRepository,
            BedarfsProfilErmittlungsService bedarfsProfilErmittlungsService) : base(bedarfsProfilRepository)
        {
            _bedarfsProfilErmittlungsService = bedarfsProfilErmittlungsService;
        }

        #region Overrides of NormiertesBedarfsprofilEditorViewModel

        public override string Header => "Bedarfsprofil nach Referenzobjekt";

        /// <inheritdoc />
        protected override NormiertesBedarfsprofil CreateNormiertesBedarfsprofil(bool calculateBezugsGröße,
            bool calculateSpezifischenBedarf, GebäudeTyp gebäudeTyp)
        {
            // A building type of another kind gives null here, and the member calls below then
            // throw NullReferenceException.
            var referenzGebäudeTyp = gebäudeTyp as ReferenzGebäudeTyp;

            if (calculateBezugsGröße)
            {
                _bezugsgrößeWert = _bedarfsProfilErmittlungsService.ErmittleDefaultBezugsGroesse(referenzGebäudeTyp);
            }

            if (calculateSpezifischenBedarf)
            {
                // BezugsgrößeWert reads the field that may have just been set above, so the new
                // default is already used.
                _spezifischerBedarf = referenzGebäudeTyp.TryCalcSpezifischerBedarf(BezugsgrößeWert!.Value);
            }

            // The midpoint follows the current reference value, so the allowed window moves with
            // it. With midpoint 40 and offsets +10 and -10, demands from 30 to 50 are accepted.
            var spezifischerBedarfMitte = referenzGebäudeTyp.TryCalcSpezifischerBedarf(BezugsgrößeWert!.Value);

            // Outside the window nothing is returned, so the previous profile and limits stay in
            // effect. A null midpoint is treated like a demand outside the window.
            if (_spezifischerBedarf.HasValue && spezifischerBedarfMitte.HasValue
                && !(_spezifischerBedarf > spezifischerBedarfMitte + referenzGebäudeTyp.SpezifischerBedarfOffsetOberGrenze)
                && !(_spezifischerBedarf < spezifischerBedarfMitte + referenzGebäudeTyp.SpezifischerBedarfOffsetUnterGrenze))
            {
                // Limits are only updated when the demand lies inside the window.
                SpezifischerBedarfOberGrenze = spezifischerBedarfMitte!.Value + referenzGebäudeTyp.SpezifischerBedarfOffsetOberGrenze;
                SpezifischerBedarfUnterGrenze = spezifischerBedarfMitte.Value + referenzGebäudeTyp.SpezifischerBedarfOffsetUnterGrenze;
                BezugsGrößeMaximum = _bedarfsProfilErmittlungsService.ErmittleBezugsGroesseMaximum(referenzGebäudeTyp);
                BezugsGrößeMinimum = _bedarfsProfilErmittlungsService.ErmittleBezugsGroesseMinimum(referenzGebäudeTyp);

                var referenzBedarfsprofil = _bedarfsProfilErmittlungsService.ErmittleBedarfsProfil(referenzGebäudeTyp,
                    BezugsgrößeWert!.Value, SpezifischerBedarf!.Value).BedarfsProfil;

                if (referenzBedarfsprofil == null)
                {
                    // Raised when the service finds no reference profile for the accepted values;
                    // the exception reaches the setter that started the rebuild.
                    throw new System.InvalidOperationException(
                        $"Für den spezifischen Bedarf von {SpezifischerBedarf} l/(B*d) konnte kein Bedarfsprofil ermittelt werden.");
                }

                return BedarfsprofilFactory.CreateSkaliertesBedarfsprofil<ReferenzBedarfsprofil>(referenzBedarfsprofil,
                    _bezugsgrößeWert!.Value, _spezifischerBedarf!.Value, gebäudeTyp);
            }

            return null;
        }

        #endregion
    }
}
