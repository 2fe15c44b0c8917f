/*
 * Builds every report entry for the consumption profiles of one BerechnungsErgebnis, all within
 * the constructor. Each Generate method filters BerechnungsOptionen.VerbrauchsProfile by runtime
 * type with OfType and wraps each match in the matching result class. Every result gets the same
 * editor view model and folder service. ReferenzBedarfsprofil and SonderBedarfsprofil entries both
 * become NormiertesBedarfsprofilResult but go into separate lists. After construction each list
 * exists, and it is empty when no profile of its type is present.
 */
namespace Talrovel.KTS.UI.ReportModels.BedarfsprofileResults
{
    using Talrovel.Common.Services.Contracts.Configuration;
    using Talrovel.KTS.Services.Berechnung;
    using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
    using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;

    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.KTS.Services.Bedarfsermittlung;
    using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;

    public class BedarfsprofilResults
    {
        private readonly IApplicationFolders _applicationFolders;

        /// <summary>
        /// Its BerechnungsOptionen and their VerbrauchsProfile must be non-null when the
        /// constructor runs, as OfType throws on a null sequence.
        /// </summary>
        private readonly BerechnungsErgebnis _berechnungsErgebnis;

        /// <summary>
        /// Passed unchanged into every result, so all rendered charts share one DataContext.
        /// </summary>
        private readonly GraphischerBedarfsprofilEditorViewModel _graphischerBedarfsprofilEditorViewModel;

        public BedarfsprofilResults(BerechnungsErgebnis berechnungsErgebnis, GraphischerBedarfsprofilEditorViewModel graphischerBedarfsprofilEditorViewModel, IApplicationFolders applicationFolders)
        {
            _berechnungsErgebnis = berechnungsErgebnis;
            _graphischerBedarfsprofilEditorViewModel = graphischerBedarfsprofilEditorViewModel;
            _applicationFolders = applicationFolders;
            // Generation happens here, so the lists and their rendered images are complete as soon
            // as the object exists; the public setters can still replace them later.
            GenerateBedarfsprofile();
        }

        public List<BedarfsprofilDin4708Result> BedarfsprofileDin4708Result { get; set; }

        public List<BedarfsprofilZusätzlicheEntnahmenResult> BedarfsprofileZusätzlicheEntnahmenResult { get; set; }

        public List<NormiertesBedarfsprofilResult> NormierteBedarfsprofileResult { get; set; }

        public List<NormiertesBedarfsprofilResult> SonderBedarfsprofileResult { get; set; }

        private void Generate4708Bedarfsprofile()
        {
            BedarfsprofileDin4708Result = new List<BedarfsprofilDin4708Result>();
            // OfType keeps source order and skips profiles of other types, so each list holds its
            // profiles in the order they appear in VerbrauchsProfile.
            foreach (var bedarfsprofil in _berechnungsErgebnis.BerechnungsOptionen.VerbrauchsProfile.OfType<BedarfsprofilNachDin4708Adapter>())
            {
                var bedarfsprofilDin4708Result = new BedarfsprofilDin4708Result(bedarfsprofil, _graphischerBedarfsprofilEditorViewModel, _applicationFolders);
                BedarfsprofileDin4708Result.Add(bedarfsprofilDin4708Result);
            }
        }

        /// <summary>
        /// Each step creates and fills only its own list, so reordering these calls changes no
        /// list's contents.
        /// </summary>
        private void GenerateBedarfsprofile()
        {
            GenerateNormierteBedarfsprofile();
            Generate4708Bedarfsprofile();
            GenerateZusätzleicheZapfvorgängeBedarfsprofile();
            GenerateSonderprofile();
        }

        private void GenerateSonderprofile()
        {
            SonderBedarfsprofileResult = new List<NormiertesBedarfsprofilResult>();
            // Sonderprofile use the same result type as reference profiles and differ only in the
            // list they are added to.
            foreach (var normiertesBedarfsprofil in _berechnungsErgebnis.BerechnungsOptionen.VerbrauchsProfile.OfType<SonderBedarfsprofil>())
            {
                var bedarfsprofilDin4708Result = new NormiertesBedarfsprofilResult(normiertesBedarfsprofil, _graphischerBedarfsprofilEditorViewModel, _applicationFolders);
                SonderBedarfsprofileResult.Add(bedarfsprofilDin4708Result);
            }
        }

        private void GenerateNormierteBedarfsprofile()
        {
            NormierteBedarfsprofileResult = new List<NormiertesBedarfsprofilResult>();
            foreach (var normierteBedarfsprofil in _berechnungsErgebnis.BerechnungsOptionen.VerbrauchsProfile.OfType<ReferenzBedarfsprofil>())
            {
                var bedarfsprofilDin4708Result = new NormiertesBedarfsprofilResult(normierteBedarfsprofil, _graphischerBedarfsprofilEditorViewModel, _applicationFolders);
                NormierteBedarfsprofileResult.Add(bedarfsprofilDin4708Result);
            }
        }

        private void GenerateZusätzleicheZapfvorgängeBedarfsprofile()
        {
            BedarfsprofileZusätzlicheEntnahmenResult = new List<BedarfsprofilZusätzlicheEntnahmenResult>();
            foreach (var bedarfsprofil in _berechnungsErgebnis.BerechnungsOptionen.VerbrauchsProfile.OfType<BedarfsprofilZusätzlicheEntnahmen>())
            {
                var bedarfsprofilZusätzlicheEntnahmenResult = new BedarfsprofilZusätzlicheEntnahmenResult(
                bedarfsprofil,
                _graphischerBedarfsprofilEditorViewModel,
                _applicationFolders);
                BedarfsprofileZusätzlicheEntnahmenResult.Add(bedarfsprofilZusätzlicheEntnahmenResult);
            }
        }
    }
}
