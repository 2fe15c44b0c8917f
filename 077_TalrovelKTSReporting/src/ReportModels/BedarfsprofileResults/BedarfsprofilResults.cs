/*
 * Sorts the consumption profiles of a calculation result into four report lists by their runtime
 * type. The constructor stores the result and fills all lists at once. Each generator creates its
 * list fresh, filters BerechnungsOptionen.VerbrauchsProfile with OfType and wraps each match in a
 * report row. A profile matching none of the four types appears in no list, while one matching
 * several types through inheritance appears in each.
 */
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Tabellarisch;
using Talrovel.KTS.Contracts.Result;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.KTS.Reporting.ReportModels.BedarfsprofileResults
{
    public class BedarfsprofilResults
    {
        private readonly BerechnungsErgebnis _berechnungsErgebnis;

        public BedarfsprofilResults(BerechnungsErgebnis berechnungsErgebnis)
        {
            _berechnungsErgebnis = berechnungsErgebnis;
            // Because the lists are built here, they are non-null right after construction, empty
            // when no profile fits; a null result or null options throws at this point.
            GenerateBedarfsprofile();
        }

        public List<BedarfsprofilDin4708Result> BedarfsprofileDin4708Result { get; set; }
        public List<BedarfsprofilZusätzlicheEntnahmenResult> BedarfsprofileZusätzlicheEntnahmenResult { get; set; }
        public List<NormiertesBedarfsprofilResult> NormierteBedarfsprofileResult { get; set; }
        /// <summary>
        /// Special profiles reuse the normed row type, so they carry Bezugsgröße, Anzahl and
        /// SpezifischerBedarf just like normed ones.
        /// </summary>
        public List<NormiertesBedarfsprofilResult> SonderBedarfsprofileResult { get; set; }

        private void GenerateBedarfsprofile()
        {
            GenerateNormierteBedarfsprofile();
            Generate4708Bedarfsprofile();
            GenerateZusätzleicheZapfvorgängeBedarfsprofile();
            GenerateSonderprofile();
        }

        #region Normierte Bedarfsprofile

        private void GenerateNormierteBedarfsprofile()
        {
            NormierteBedarfsprofileResult = new List<NormiertesBedarfsprofilResult>();
            // OfType keeps only ReferenzBedarfsprofil instances in source order and skips nulls,
            // e.g. [Referenz, Din4708, Referenz] yields two rows.
            var normierteVerbrauchsprofile = _berechnungsErgebnis.BerechnungsOptionen.VerbrauchsProfile.OfType<ReferenzBedarfsprofil>();
            foreach (var profil in normierteVerbrauchsprofile)
            {
                var normiertesBedarfsprofilResult = new NormiertesBedarfsprofilResult(profil);
                NormierteBedarfsprofileResult.Add(normiertesBedarfsprofilResult);
            }
        }

        #endregion Normierte Bedarfsprofile

        #region DIN 4708 Bedarfsprofil

        private void Generate4708Bedarfsprofile()
        {
            BedarfsprofileDin4708Result = new List<BedarfsprofilDin4708Result>();
            // Only adapter instances are taken here; the DIN rows read their figures through the
            // adapter's wrapped profile.
            var dIn4708Bedarfsprofile = _berechnungsErgebnis.BerechnungsOptionen.VerbrauchsProfile.OfType<BedarfsprofilNachDin4708Adapter>();
            foreach (var profil in dIn4708Bedarfsprofile)
            {
                var bedarfsprofilDin4708Result = new BedarfsprofilDin4708Result(profil);
                BedarfsprofileDin4708Result.Add(bedarfsprofilDin4708Result);
            }
        }

        #endregion DIN 4708 Bedarfsprofil

        #region Tabellarische Profile

        private void GenerateZusätzleicheZapfvorgängeBedarfsprofile()
        {
            BedarfsprofileZusätzlicheEntnahmenResult = new List<BedarfsprofilZusätzlicheEntnahmenResult>();
            // Only BedarfsprofilZusätzlicheEntnahmen instances reach this row type, although its
            // constructor accepts any Bedarfsprofil.
            var zusätzlicheZapfprofile = _berechnungsErgebnis.BerechnungsOptionen.VerbrauchsProfile.OfType<BedarfsprofilZusätzlicheEntnahmen>();
            foreach (var profil in zusätzlicheZapfprofile)
            {
                var bedarfsprofilZusätzlicheEntnahmenResult = new BedarfsprofilZusätzlicheEntnahmenResult(profil);
                BedarfsprofileZusätzlicheEntnahmenResult.Add(bedarfsprofilZusätzlicheEntnahmenResult);
            }
        }

        #endregion Tabellarische Profile

        #region Sonderprofile

        private void GenerateSonderprofile()
        {
            SonderBedarfsprofileResult = new List<NormiertesBedarfsprofilResult>();
            // Selects SonderBedarfsprofil instances only, whatever the variable name suggests, and
            // stores them apart from the normed list.
            var normierteVerbrauchsprofile = _berechnungsErgebnis.BerechnungsOptionen.VerbrauchsProfile.OfType<SonderBedarfsprofil>();
            foreach (var profil in normierteVerbrauchsprofile)
            {
                var normiertesBedarfsprofilResult = new NormiertesBedarfsprofilResult(profil);
                SonderBedarfsprofileResult.Add(normiertesBedarfsprofilResult);
            }
        }

        #endregion Sonderprofile
    }
}
