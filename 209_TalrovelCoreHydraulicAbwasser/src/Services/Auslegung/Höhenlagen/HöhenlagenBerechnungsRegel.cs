/*
 * Propagates pipe invert heights upstream through gravity drainage networks. For each free-surface
 * system, it starts at the connecting sewer of the last section on the first flow path. It then
 * walks each section's built-in parts from downstream to upstream, writes the running height into
 * parts that take a computed outlet height, and switches to a part's fixed inlet height where one
 * is set. Each section adds its drop before its upstream-most part, and the height that remains is
 * passed recursively to every incoming wastewater section.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Höhenlagen
{
    internal class HöhenlagenBerechnungsRegel
    {
        private readonly AbwasserTeilstreckenOptionen _abwasserTeilstreckenOptions; //damit neue Teilstrecken die Werte von vorher verwenden
        private readonly TeilstreckenGefälleOptionErmittlungsRegel _teilstreckenGefälleOptionErmittlungsRegel;

        public HöhenlagenBerechnungsRegel(AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions)
        {
            _abwasserTeilstreckenOptions = abwasserTeilstreckenOptions;
            _teilstreckenGefälleOptionErmittlungsRegel = new TeilstreckenGefälleOptionErmittlungsRegel(abwasserTeilstreckenOptions);
        }

        public void BerechneAusgangsHöhen(IEnumerable<IAbwassersystem> abwassersysteme)
        {
            foreach (var abwassersystem in abwassersysteme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Freispiegel))
                BerechneAusgangsHöhen(abwassersystem);
        }

        /// <summary>
        /// Only the first flow path is used, and its last section in flow direction is taken as the
        /// downstream end. A system whose end section has no connecting sewer gets no heights at
        /// all.
        /// </summary>
        private void BerechneAusgangsHöhen(IAbwassersystem system)
        {
            var fließweg = system.Fließwege.First();
            var letzteTeilstrecke = fließweg.TeilstreckenInFließrichtung.Cast<AbwasserTeilstrecke>().Last();

            var anbindungsKanal = letzteTeilstrecke.Bauteile.OfType<AnbindungsKanal>().FirstOrDefault();
            if (anbindungsKanal == null)
                return;
            BerechneAusgangsHöhen(letzteTeilstrecke, anbindungsKanal.RohrSohle);
        }

        private void BerechneAusgangsHöhen(AbwasserTeilstrecke teilstrecke, Länge? ausgangsHöhe)
        {
            var teilstreckenGefälle = BerechneTeilstreckenHöhenDifferenz(teilstrecke);
            var bauteile = teilstrecke.Einbauteile.Reverse().ToArray(); //sonst wird im Nachgang die EingangsHöhe wieder überschrieben
            // After reversing, the last element is the section's first original part, so only that
            // part receives the height raised by the drop. With no parts this is null, and the
            // height passes unchanged to the incoming sections.
            var letztesBauteil = bauteile.LastOrDefault();
            foreach (var bauteil in bauteile)
            {
                // Example: an outlet height of 100.00 m with a drop of 0.10 m gives 100.10 m for
                // that part. A null height stays null.
                if (ausgangsHöhe != null && bauteil == letztesBauteil)
                    ausgangsHöhe += teilstreckenGefälle;
                if (bauteil is IEinbauteilHatBerechneteAusgangsHöhe ausgangshöherHolendesBauteil)
                    ausgangshöherHolendesBauteil.BerechneteAusgangsHöhe = ausgangsHöhe;
                // A fixed inlet height replaces the running value for all parts further upstream
                // and for incoming sections, even right after the drop was added.
                if (bauteil is IEinbauteilHatEditierbareEingangsHöhe eingangshöhenBestimmendesBauteil &&
                    eingangshöhenBestimmendesBauteil.FestgelegteEingangsHöhe != null)
                {
                    ausgangsHöhe = eingangshöhenBestimmendesBauteil.FestgelegteEingangsHöhe.Value;
                    continue;
                }

                //ansonsten ist die Höhe der vorhergehenden Nodes
            }

            //ToArray ist wichtig, da eine Änderung im Hydraulik-Dokument eine Modifikation der
            //EingehendenTeilstrecken-Collection auslöst.
            var eingehendeTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Where(ts =>
                ts.Merkmale.TeilstreckenTyp?.IsAbwasser() == true).Cast<AbwasserTeilstrecke>().ToArray();
            // Every incoming section starts from the same height, so branches are computed
            // independently of each other.
            foreach (var eingehendeTeilstrecke in eingehendeTeilstrecken)
            {
                BerechneAusgangsHöhen(eingehendeTeilstrecke, ausgangsHöhe);
            }
        }

        /// <summary>
        /// Returns zero when the section may not have a gradient. Example: a gradient value of 0.02
        /// over 5 m gives 0.10 m.
        /// </summary>
        private Länge BerechneTeilstreckenHöhenDifferenz(AbwasserTeilstrecke teilstrecke)
        {
            if (!TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(teilstrecke))
                return Länge.Zero;

            // With the drawing-based option, the drawn horizontal length is used. Otherwise a set
            // length is preferred and the drawn one is the fallback, which must then be present.
            var teilstreckenLänge = _abwasserTeilstreckenOptions.GefälleAusZeichnung
                ? teilstrecke.AuslegungsFall.GetAbwasserDaten().GezeichneteHorizontaleLänge!.Value
                : teilstrecke.Merkmale.FestgelegteLänge ?? teilstrecke.AuslegungsFall.GetAbwasserDaten().GezeichneteHorizontaleLänge!.Value;

            var gefälle = _teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(teilstrecke, teilstrecke.Rohr);

            return Länge.FromMeter(gefälle.Value * teilstreckenLänge.InMeter);
        }
    }
}
