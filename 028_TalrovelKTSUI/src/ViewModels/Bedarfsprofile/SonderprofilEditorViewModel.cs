/*
 * Builds standardized profiles for special building types from the single special profile stored
 * for each type. On type selection it takes that profile's reference value and the service's
 * specific demand as defaults, and sets limits at ±25 % of each. Every call scales the stored
 * profile to the current values.
 */
using System;
using System.Linq;
using Talrovel.KTS.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.Ui.Wpf;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
    internal class SonderprofilEditorViewModel : NormiertesBedarfsprofilEditorViewModel
    {
        public SonderprofilEditorViewModel(IReadOnlyBedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> bedarfsProfilRepository) : base(bedarfsProfilRepository)
        {
        }

        #region Overrides of NormiertesBedarfsprofilEditorViewModel

        public override string Header => "Sonderprofil";

        /// <inheritdoc />
        protected override NormiertesBedarfsprofil CreateNormiertesBedarfsprofil(bool calculateBezugsGröße,
            bool calculateSpezifischenBedarf, GebäudeTyp gebäudeTyp)
        {
            // Single throws unless exactly one profile is stored for the type.
            var selectedBedarfsprofil = _bedarfsProfilRepository.GetBedarfsProfile(gebäudeTyp as SonderGebäudeTyp).Single();
            var sonderProfil = selectedBedarfsprofil as SonderProfil;

            if (calculateBezugsGröße)
            {
                // Defaults and limits are set only on type selection. A reference value of 200
                // allows 150 to 250.
                _bezugsgrößeWert = sonderProfil!.BezugsgroesseWert;
                BezugsGrößeMaximum = 1.25 * _bezugsgrößeWert.Value;
                BezugsGrößeMinimum = 0.75 * _bezugsgrößeWert.Value;
                _spezifischerBedarf = SonderprofilSpezifischerBedarfErmittlungsService.ErmittleSpezifischenBedarf(sonderProfil, gebäudeTyp as SonderGebäudeTyp);
                // Leere Skalierungsfaktoren durch Überschreitungen der Werte für die relativen spezifischen Bedarfe
                SpezifischerBedarfOberGrenze = Math.Round(1.25 * _spezifischerBedarf!.Value, MidpointRounding.AwayFromZero);
                // A specific demand of 42 gives an upper limit of round(52.5) = 53 and a lower
                // limit of round(31.5) = 32, with halves rounded away from zero.
                SpezifischerBedarfUnterGrenze = Math.Round(0.75 * _spezifischerBedarf.Value, MidpointRounding.AwayFromZero);
            }

            // Outside type selection the current fields are reused as they are; the
            // calculateSpezifischenBedarf flag has no effect here, and this method does not return
            // null itself.
            return BedarfsprofilFactory.CreateSkaliertesBedarfsprofil<SonderBedarfsprofil>(sonderProfil, _bezugsgrößeWert!.Value,
                _spezifischerBedarf!.Value, gebäudeTyp);
        }

        #endregion
    }
}
