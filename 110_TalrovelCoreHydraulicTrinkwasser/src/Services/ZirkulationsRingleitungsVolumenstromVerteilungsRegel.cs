/*
 * Solves the circulation flow distribution of each ring main whose through segment circulates. For
 * each such ring main, it builds a starting distribution from the inlet and outlet flows and hands
 * it to the Hardy Cross service, with the circulation pressure-loss rule as the loss model. If the
 * solver fails, a warning is recorded, every ring segment falls back to half the inlet flow and
 * the earlier flow directions are put back. A successful solve that changes any flow direction is
 * rejected with an exception after the old directions are restored.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.HardyCross.Exceptions;
    using Talrovel.Common.UiServices.Messages;
    using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
    using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
    using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen;
    using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Messages.Contracts;
    using Talrovel.Messages.Services;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ZirkulationsRingleitungsVolumenstromVerteilungsRegel
    {
        private readonly HardyCrossService _hardyCrossService;
        private readonly ZirkulationsRingleitungsDruckverlustBerechnungsRegel _ringleitungsDruckverlustBerechnungsRegel;
        private readonly IMessageCollection _messageCollection;

        public ZirkulationsRingleitungsVolumenstromVerteilungsRegel(HardyCrossService hardyCrossService, ZirkulationsRingleitungsDruckverlustBerechnungsRegel ringleitungsDruckverlustBerechnungsRegel, IMessageCollection messageCollection)
        {
            this._hardyCrossService = hardyCrossService;
            this._ringleitungsDruckverlustBerechnungsRegel = ringleitungsDruckverlustBerechnungsRegel;
            this._messageCollection = messageCollection;
        }

        public void BerechneVolumenstromVerteilung(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Ringleitung> ringleitungen, BetriebsFall betriebsFall, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF)
        {
            // Ring mains whose through segment does not circulate are skipped and left unchanged.
            foreach (var zirkulationsRingleitung in ringleitungen.Where(r => r.DurchgangsTeilstrecke.IstZirkulierend))
            {
                this.BerechneVolumenstromVerteilung(rohrfolgeErmittler, zirkulationsRingleitung, betriebsFall, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
            }
        }

        private void BerechneVolumenstromVerteilung(IRohrfolgeErmittler rohrfolgeErmittler, Ringleitung ringleitung, BetriebsFall betriebsFall, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF)
        {
            // Every outgoing segment and the inlet start at zero flow; ToDictionary throws if the
            // inlet is also among the outgoing segments.
            var volumenstromVerteilung = ringleitung.ErmittleAlleAbgehendeTeilstrecken().Concat(new[] { ringleitung.EingangsTeilstrecke }).ToDictionary(teilstrecke => (Teilstrecke)teilstrecke, teilstrecke => Volumenstrom.Zero);

            var eingangsVolumenstrom = ringleitung.EingangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom;
            var ausgangsVolumenstrom = ringleitung.AusgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom;

            // The inlet flow is checked with HasValue and the outlet flow against null; either
            // missing value stops the calculation with an exception before the solver runs.
            if (!eingangsVolumenstrom.HasValue || ausgangsVolumenstrom == null)
            {
                throw new InvalidRingleitungException(ringleitung, DitaTextFactory.ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden("Bitte prüfen Sie die Anschlusssituation des Strömungsteilers im Netz.", ringleitung.DurchgangsTeilstrecke.Merkmale.TeilstreckenNummer.ToString()));
            }

            volumenstromVerteilung[ringleitung.EingangsTeilstrecke] = eingangsVolumenstrom.Value;
            // The indexer adds the outlet as a new key if it was not among the outgoing segments,
            // so it always takes part in the distribution.
            volumenstromVerteilung[ringleitung.AusgangsTeilstrecke] = ausgangsVolumenstrom.Value;

            // Directions are captured in the enumeration order of Teilstrecken, which the restore
            // method relies on when it writes them back by index.
            var alteFließrichtungen = ringleitung.Teilstrecken.Select(ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).Fließrichtung).ToArray();

            try
            {
                this._hardyCrossService.BerechneFließrichtungenUndVolumenströme(rohrfolgeErmittler, ringleitung, volumenstromVerteilung, this._ringleitungsDruckverlustBerechnungsRegel, betriebsFall, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
            }
            catch (HardyCrossException ex)
            {
                var reason = ex.Message;
                // The period is appended only when missing, so the solver's message ends in
                // exactly one period before it goes into the warning text.
                if (!reason.EndsWith("."))
                {
                    reason += ".";
                }

                // The failure is reported as a warning instead of being thrown, so the remaining
                // ring mains are still calculated.
                this._messageCollection.Add(new InvalidRingleitungException(ringleitung, DitaTextFactory.ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(reason, ringleitung.DurchgangsTeilstrecke.Merkmale.TeilstreckenNummer.ToString())), MessageLevel.Warning);
                this.RestoreZirkulationsVolumenströmeNachHardyCrossProblem(ringleitung, betriebsFall);
                // Because the old directions are restored here, the check below finds no change
                // after a solver failure and does not throw.
                RestoreFließrichtungenNachHardyCrossProblem(ringleitung, alteFließrichtungen, betriebsFall);
            }

            var neueFließrichtungen = ringleitung.Teilstrecken.Select(ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).Fließrichtung).ToArray();
            // Reached after a successful solve; any changed direction is undone first so that the
            // segments are left as they were before the exception is thrown.
            if (!alteFließrichtungen.SequenceEqual(neueFließrichtungen))
            {
                RestoreFließrichtungenNachHardyCrossProblem(ringleitung, alteFließrichtungen, betriebsFall);
                throw new InvalidRingleitungException(ringleitung, DitaTextFactory.Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden());
            }
        }

        /// <summary>
        /// Fallback after a solver failure: the inlet flow is split evenly, for example an inlet
        /// flow of 0.4 l/s sets 0.2 l/s on every ring segment and on the through segment.
        /// </summary>
        private void RestoreZirkulationsVolumenströmeNachHardyCrossProblem(Ringleitung ringleitung, BetriebsFall betriebsFall)
        {
            // Value is read without a check; the inlet flow was confirmed present before the
            // solver ran.
            var eingangsVolumenstrom = ringleitung.EingangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value;
            var volumenstromHalb = eingangsVolumenstrom / 2d;
            foreach (var teilstrecke in ringleitung.Teilstrecken)
            {
                teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = volumenstromHalb;
            }

            ringleitung.DurchgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = volumenstromHalb;
        }

        private static void RestoreFließrichtungenNachHardyCrossProblem(Ringleitung ringleitung, Fließrichtung[] alteFließrichtungen, BetriebsFall betriebsFall)
        {
            int index = 0;
            // The foreach cast throws InvalidCastException for a segment that is not a
            // TrinkwasserTeilstrecke, and the array needs at least one entry per segment.
            foreach (TrinkwasserTeilstrecke teilstrecke in ringleitung.Teilstrecken)
            {
                teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).Fließrichtung = alteFließrichtungen[index];
                index++;
            }
        }
    }
}
