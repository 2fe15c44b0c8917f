/*
 * Sizes the pipes of every sub-network hanging off each ring main and keeps all intermediate
 * results on the pipe sections themselves. The public method detects flow and return chains and
 * sets temperatures once for all sections. For each ring it then collects the sub-networks,
 * computes flow rates for their sections and for the ring's outgoing and incoming sections,
 * determines section types, and sizes each sub-network. Sizing repeats with a lowered velocity
 * limit on flagged sections until no new section is flagged. The steps must stay in this order,
 * because types depend on flows and pipe choice depends on both.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
    /// <summary>
    /// Holds only injected collaborators, so one instance can serve several calls. All per-run
    /// state lives in the sections' IstVorDimensioniert flag and in their
    /// MaxFließgeschwindigkeitVorgabe value.
    /// </summary>
    internal class RingleitungsSubNetzeAuslegungsRegel
    {
        #region Standardfelder

        private readonly TeilstreckenKettenErkennungsRegel _teilstreckenKettenErkennungsRegel;
        private readonly RingleitungsSubNetzeErfassungsRegel _ringleitungsSubNetzeErfassungsRegel;
        private readonly IVolumenstromBerechnungsRegel _volumenstromBerechnungsRegel;
        private readonly IVerfügbareTeilstreckenRohreErmittlungsRegel _verfügbareTeilstreckenRohreErmittlungsRegel;
        private readonly INennweitenAbhängigeBauteileAuslegungsRegel _nennweitenAbhängigeBauteileAuslegungsRegel;
        private readonly TrinkwasserTeilstreckenTypErmittlungsRegel _trinkwasserTeilstreckenTypErmittlungsRegel;
        private readonly TrinkwasserTeilstreckenEigenschaftenErmittlungsRegel _trinkwasserTeilstreckenEigenschaftenErmittlungsRegel;
        private readonly IMessageCollection _messageCollection;
        private readonly ProgressManager _progressManager;

        #endregion

        #region Komponentenkonstruktor

        /// <summary>
        /// Unity resolves every parameter from the container, and none of them is checked for null
        /// here.
        /// </summary>
        [InjectionConstructor]
        public RingleitungsSubNetzeAuslegungsRegel(
            TeilstreckenKettenErkennungsRegel teilstreckenKettenErkennungsRegel,
            RingleitungsSubNetzeErfassungsRegel ringleitungsSubNetzeErfassungsRegel,
            IVolumenstromBerechnungsRegel volumenstromBerechnungsRegel,
            IVerfügbareTeilstreckenRohreErmittlungsRegel verfügbareTeilstreckenRohreErmittlungsRegel,
            INennweitenAbhängigeBauteileAuslegungsRegel nennweitenAbhängigeBauteileAuslegungsRegel,
            TrinkwasserTeilstreckenTypErmittlungsRegel trinkwasserTeilstreckenTypErmittlungsRegel,
            TrinkwasserTeilstreckenEigenschaftenErmittlungsRegel trinkwasserTeilstreckenEigenschaftenErmittlungsRegel,
            IMessageCollection messageCollection,
            ProgressManager progressManager)
        {
            _teilstreckenKettenErkennungsRegel = teilstreckenKettenErkennungsRegel;
            _ringleitungsSubNetzeErfassungsRegel = ringleitungsSubNetzeErfassungsRegel;
            _volumenstromBerechnungsRegel = volumenstromBerechnungsRegel;
            _verfügbareTeilstreckenRohreErmittlungsRegel = verfügbareTeilstreckenRohreErmittlungsRegel;
            _nennweitenAbhängigeBauteileAuslegungsRegel = nennweitenAbhängigeBauteileAuslegungsRegel;
            _trinkwasserTeilstreckenTypErmittlungsRegel = trinkwasserTeilstreckenTypErmittlungsRegel;
            _trinkwasserTeilstreckenEigenschaftenErmittlungsRegel = trinkwasserTeilstreckenEigenschaftenErmittlungsRegel;
            _messageCollection = messageCollection;
            _progressManager = progressManager;
        }

        #endregion

        #region Öffentliche Methoden

        /// <summary>
        /// With no rings, it returns before publishing progress or touching any section. Otherwise
        /// the rings are sized one after another. A cancellation stops the run only between rings,
        /// so rings already handled keep their new pipes.
        /// </summary>
        public void DimensioniereRingleitungsSubNetze(
            RohrOptions rohrOptions,
            IEnumerable<Teilstrecke> alleTeilstrecken,
            IEnumerable<Ringleitung> ringleitungen,
            INutzungsart[] nutzungsarten,
            INutzungseinheit[] nutzungseinheiten,
            string defaultNutzungsartId,
            Verhältnis nutzungsArtenFaktor,
            bool dimensionierungLoggen,
            TrinkwasserOptionen imTrinkwasserOptionen)
        {
            // Materialised once, because the sequence is read by Any, Length and foreach, and a
            // lazy source would otherwise be enumerated several times.
            var ringleitungenArray = ringleitungen as Ringleitung[] ?? ringleitungen.ToArray();

            // The using block disposes the logging block on the early return and when the
            // cancellation exception is thrown.
            using (_messageCollection.CreateLoggingBlock("DimensioniereRingleitungsSubNetze", false))
            {
                if (!ringleitungenArray.Any())
                    return;

                // The progress total is the ring count, and the value rises by one after each
                // finished ring, for example 0 to 3 for three rings.
                var progressEvent = new ProgressEvent(Resources.RingleitungsSubNetzeAuslegungsRegel_Ringleitungs_Subnetze_auslegen, ringleitungenArray.Length);
                _progressManager.PublishProgress(progressEvent);

                // Sicherstellen, dass für die Ringleitung die Teilstreckenketten erkannt worden sind
                var teilstreckenKetten = _teilstreckenKettenErkennungsRegel.ErkenneVorUndRücklaufTeilstreckenKetten(alleTeilstrecken, true);
                // Temperatures are set on the chains of all sections before any ring is handled,
                // so every per-ring flow calculation and pipe choice sees them.
                _trinkwasserTeilstreckenEigenschaftenErmittlungsRegel.SetzeTeilstreckenTemperaturen(teilstreckenKetten, imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen);

                foreach (var ringleitung in ringleitungenArray)
                {
                    DimensioniereRingleitungsSubNetze(
                        rohrOptions,
                        ringleitung,
                        nutzungsarten,
                        nutzungseinheiten,
                        defaultNutzungsartId,
                        nutzungsArtenFaktor,
                        imTrinkwasserOptionen);

                    progressEvent.ProgressValue++;
                    _progressManager.PublishProgress(progressEvent);

                    // Checked only after a ring is complete, so a cancel requested mid-ring still
                    // lets that ring finish.
                    if (progressEvent.IsCanceled)
                        throw new InvalidUserOperationException(false);
                }
            }
        }

        #endregion

        #region Private Methoden

        /// <summary>
        /// Handles one ring main, in this order: sub-network flows, then ring section flows, then
        /// section types, then pipe sizing.
        /// </summary>
        private void DimensioniereRingleitungsSubNetze(
            RohrOptions rohrOptions,
            Ringleitung ringleitung,
            INutzungsart[] nutzungsarten,
            INutzungseinheit[] nutzungseinheiten,
            string defaultNutzungsartId,
            Verhältnis nutzungsArtenFaktor,
            TrinkwasserOptionen imTrinkwasserOptionen)
        {
            // The counts for hydrant types S and F come from the options and are passed unchanged
            // to every flow calculation for this ring.
            var nutzungsartenTypS = imTrinkwasserOptionen.HydrantenOptionen.TypS.AnzahlGrößteVerbraucher;
            var nutzungsartenTypF = imTrinkwasserOptionen.HydrantenOptionen.TypF.AnzahlGrößteVerbraucher;

            // The result is keyed by a TrinkwasserTeilstrecke, with the chains of one sub-network
            // as each value, and every later step iterates this same dictionary.
            var vomRingVersorgteSubNetze = _ringleitungsSubNetzeErfassungsRegel.ErmittleSubNetze(ringleitung);

            var isNormVolumenstromVerwenden = imTrinkwasserOptionen.TrinkwasserDimensionierungsOptionen.NormVolumenströmeVerwenden;

            SetzeVolumenströmeFürAbgehendeSubNetze(
                vomRingVersorgteSubNetze,
                nutzungsarten,
                nutzungseinheiten,
                defaultNutzungsartId,
                nutzungsArtenFaktor,
                isNormVolumenstromVerwenden,
                nutzungsartenTypS,
                nutzungsartenTypF);

            // The outgoing section may be absent, but the incoming section is always passed on, so
            // the ring must have one.
            if (ringleitung.AusgangsTeilstrecke != null)
                _volumenstromBerechnungsRegel.BerechneVolumenstrom(
                    ringleitung.AusgangsTeilstrecke,
                    nutzungsarten,
                    nutzungseinheiten,
                    defaultNutzungsartId,
                    nutzungsArtenFaktor,
                    isNormVolumenstromVerwenden,
                    nutzungsartenTypS,
                    nutzungsartenTypF);

            _volumenstromBerechnungsRegel.BerechneVolumenstrom(
                ringleitung.EingangsTeilstrecke,
                nutzungsarten,
                nutzungseinheiten,
                defaultNutzungsartId,
                nutzungsArtenFaktor,
                isNormVolumenstromVerwenden,
                nutzungsartenTypS,
                nutzungsartenTypF);

            // Runs after all flow rates are set and before sizing, because pipe selection reads
            // the section types.
            ErmittleTeilstreckenTypen(vomRingVersorgteSubNetze);

            DimensioniereVomRingVersorgteSubNetze(rohrOptions, vomRingVersorgteSubNetze, imTrinkwasserOptionen);
        }

        private void ErmittleTeilstreckenTypen(
            IDictionary<TrinkwasserTeilstrecke, ITrinkwasserTeilstreckenKette[]> vomRingVersorgteSubNetze)
        {
            foreach (var teilstreckenKetten in vomRingVersorgteSubNetze.Select(keyValue => keyValue.Value))
                _trinkwasserTeilstreckenTypErmittlungsRegel.ErkenneTeilstreckenTypen(teilstreckenKetten);
        }

        /// <summary>
        /// Each sub-network's sections are handed to the flow calculation as one array, so the
        /// calculation sees the whole sub-network at once.
        /// </summary>
        private void SetzeVolumenströmeFürAbgehendeSubNetze(
            IDictionary<TrinkwasserTeilstrecke, ITrinkwasserTeilstreckenKette[]> abgehendeSubNetze,
            INutzungsart[] nutzungsarten,
            INutzungseinheit[] nutzungseinheiten,
            string defaultNutzungsartId,
            Verhältnis nutzungsArtenFaktor,
            bool normVolumenströmeVerwenden,
            int maxHydrantenTypS,
            int maxHydrantenTypF)
        {
            foreach (var keyValue in abgehendeSubNetze)
            {
                // Chains of one sub-network can share sections. Distinct makes each section appear
                // once: chains A-B-C and A-B-D give A, B, C, D.
                var teilstrecken = keyValue.Value
                   .SelectMany(teilstreckenKette => teilstreckenKette.Teilstrecken)
                   .Distinct()
                   .ToArray();

                _volumenstromBerechnungsRegel.BerechneVolumenstrom(
                    teilstrecken,
                    nutzungsarten,
                    nutzungseinheiten,
                    defaultNutzungsartId,
                    nutzungsArtenFaktor,
                    false,
                    normVolumenströmeVerwenden,
                    maxHydrantenTypS,
                    maxHydrantenTypF);
            }
        }

        private void DimensioniereVomRingVersorgteSubNetze(RohrOptions rohrOptions, IDictionary<TrinkwasserTeilstrecke, ITrinkwasserTeilstreckenKette[]> vomRingVersorgteSubNetze, TrinkwasserOptionen imTrinkwasserOptionen)
        {
            foreach (var keyValue in vomRingVersorgteSubNetze)
                DimensioniereVomRingVersorgtesSubNetz(rohrOptions, keyValue.Value, imTrinkwasserOptionen);
        }

        /// <summary>
        /// Clears any velocity preset first, so every run starts from the default limit. Each pass
        /// resets IstVorDimensioniert, selects pipes for all chains and assigns them. A section
        /// that has no preset yet and is flagged by the constraint then gets the lower limit and
        /// forces another pass. Each repeat adds a preset to at least one section that lacked one,
        /// so there are at most one pass per section plus one. For example, with three sections
        /// where pass 1 flags one, pass 2 flags another and pass 3 flags none, the loop ends after
        /// three passes.
        /// </summary>
        private void DimensioniereVomRingVersorgtesSubNetz(RohrOptions rohrOptions, ITrinkwasserTeilstreckenKette[] subNetz, IImmutableOptions iimImmutableOptions)
        {
            var teilstrecken = subNetz
               .SelectMany(teilstreckenKette => teilstreckenKette.Teilstrecken)
               .Distinct().ToArray();
            foreach (var tws in teilstrecken)
                tws.AuslegungsFall.GetTrinkwasserDaten().MaxFließgeschwindigkeitVorgabe = null;
            bool grosserZeta;
            do
            {
                foreach (var tws in teilstrecken)
                    tws.IstVorDimensioniert = false;
                // The cast requires the options to be TrinkwasserOptionen, which is what the only
                // caller passes, and a different type would throw InvalidCastException.
                var teilstreckenRohre = _verfügbareTeilstreckenRohreErmittlungsRegel.ErmittleRohreNachFließgeschwindigkeit(
                    rohrOptions.RohrfolgeErmittler,
                    subNetz.Select(teilstreckenKette => teilstreckenKette.Teilstrecken),
                    Wasser.Fluid,
                    null,
                    new TrinkwasserRohrFilterArgs((TrinkwasserOptionen)iimImmutableOptions));

                SetzeSubnetzRohre(rohrOptions, subNetz, teilstreckenRohre);

                grosserZeta = false;
                // Sections that already carry a preset are skipped, so one section can never
                // trigger the repeat twice.
                foreach (var tws in teilstrecken)
                    if (!tws.AuslegungsFall.GetTrinkwasserDaten().MaxFließgeschwindigkeitVorgabe.HasValue &&
                        MaxFließgeschwindigkeitsConstraint.HatZuGroßeMaxFließgeschwindigkeit(tws))
                    {
                        grosserZeta = true;
                        tws.AuslegungsFall.GetTrinkwasserDaten().MaxFließgeschwindigkeitVorgabe = MaxFließgeschwindigkeitsConstraint.MaxGeschwindigkeitBeiGroßemZetaWert;
                    }
            } while (grosserZeta);
        }

        /// <summary>
        /// Walks each chain in order and passes the preceding section of the same chain along. A
        /// section shared with an earlier chain is already flagged, so it keeps the pipe from the
        /// first chain that reached it. The predecessor still advances past it.
        /// </summary>
        private void SetzeSubnetzRohre(
            RohrOptions rohrOptions,
            ITrinkwasserTeilstreckenKette[] subNetz,
            IDictionary<Teilstrecke, IRohr> teilstreckenRohre)
        {
            foreach (var teilstreckenKette in subNetz)
            {
                Teilstrecke vorgängerTeilstrecke = null;

                foreach (var tws in teilstreckenKette.Teilstrecken)
                {
                    if (!tws.IstVorDimensioniert)
                        SetzeRohrUndKennzeichneTeilstreckeAlsDimensioniert(rohrOptions, tws, teilstreckenRohre[tws], vorgängerTeilstrecke);

                    vorgängerTeilstrecke = tws;
                }
            }
        }

        private void SetzeRohrUndKennzeichneTeilstreckeAlsDimensioniert(
            RohrOptions rohrOptions,
            Teilstrecke teilstrecke,
            IRohr rohr,
            Teilstrecke vorgängerTeilstrecke)
        {
            // Sets the pipe and the components that depend on its nominal size, using the
            // predecessor of the same chain, which is null for a chain's first section.
            _nennweitenAbhängigeBauteileAuslegungsRegel.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, teilstrecke, rohr, vorgängerTeilstrecke, (IRohr)null);

            // Marked only after the pipe is set, so a failing assignment leaves the section
            // unmarked for a later chain to try.
            teilstrecke.IstVorDimensioniert = true;
        }

        #endregion
    }
}
