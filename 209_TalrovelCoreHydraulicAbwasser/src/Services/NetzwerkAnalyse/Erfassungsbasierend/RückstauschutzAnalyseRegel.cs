using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse.Erfassungsbasierend
{
    /// <summary>
    /// Colours the sections of each gravity flow path by backflow risk, comparing section heights
    /// with the absolute backflow level taken from the connection channel at the end of that path.
    /// </summary>
    public class RückstauschutzAnalyseRegel : ErfassungsAnalyseRegel
    {
        private readonly Func<AbwasserTeilstreckenModell?> _teilstreckenModellProvider;

        public RückstauschutzAnalyseRegel(
            Func<IEnumerable<Teilstrecke>> getTeilstrecken,
            Func<IImmutableOptions> optionsGetter,
            Func<AbwasserTeilstreckenModell?> teilstreckenModellProvider)
            : base(
                Resources.RückstauschutzAnalyseRegel_Rückstauschutz,
                Resources.RückstauschutzAnalyseRegel_Rückstauschutz_ToolTip,
                getTeilstrecken,
                optionsGetter)
        {
            _teilstreckenModellProvider = teilstreckenModellProvider;
        }

        public override RohrnetzAnalyseResult Execute()
        {
            var items = new List<AnalyseErgebnisItem>();

            // The provider may return null; then no flow paths are examined and all three result
            // groups come back empty.
            var teilstreckenModell = _teilstreckenModellProvider();

            // Flow paths of medium Amosrh are excluded, and only free-surface flow paths are kept.
            var fließwege = teilstreckenModell?.Fließwege
                                               .OfType<IFreispiegelFließweg>()
                                               .Where(f => f.Medium != Common.Domaintypes.Hydraulik.Medium.Amosrh)
                                               .ToArray() ?? [];

            var entarteteRückstauProjekt = new List<Teilstrecke>();
            var sicheringFunktionierendeRohrleitungenProjekt = new List<Teilstrecke>();
            var ungeschützteRohrleitungen = new List<Teilstrecke>();

            // The cast requires the options to be AbwasserOptionen, otherwise it throws
            // InvalidCastException before any path is examined.
            var höheRückstauEbene = ((AbwasserOptionen)Options).CapturingOptions.DefaultRückstauEbenenHöhe;

            foreach (var fließweg in fließwege)
            {
                // Only the last section in flow direction is searched for an AnbindungsKanal, and
                // paths without one are skipped. Last() throws if a flow path has no sections.
                var anbindungsKanal = fließweg.TeilstreckenInFließrichtung.Last().Bauteile.OfType<Bauteile.Einbauteile.AnbindungsKanal>().FirstOrDefault();

                if (anbindungsKanal is null)
                    continue;

                // Turns the default level height into an absolute height for this connection
                // channel, so every path compares against its own channel.
                var höhe = anbindungsKanal.GetAbsoluteHöheRückstauEbene(höheRückstauEbene);

                // The flags are reset for every path, so state never carries over from one flow
                // path to the next; each walk starts red.
                var istRot = true;
                var istGrün = false;
                var istBlau = false;

                // Walks upstream from the sewer connection, so the state set at one section
                // governs every section above it.
                foreach (var teilstrecke in fließweg.TeilstreckenInFließrichtung.Reverse())
                {
                    if (!MussTeilstreckeEingefärbtWerden(
                        teilstrecke,
                        höhe,
                        teilstrecke.AusgangsPosition.Z,
                        teilstrecke.EingangsPosition.Z,
                        ref istRot,
                        ref istGrün,
                        ref istBlau))
                    {
                        // Stops this path at the first section that must not be coloured;
                        // everything further upstream stays uncoloured.
                        break;
                    }

                    // The flags are tested in the order red, blue, green, so a section is added to
                    // at most one list per path.
                    if (istRot)
                    {
                        entarteteRückstauProjekt.Add(teilstrecke);
                        continue;
                    }

                    if (istBlau)
                    {
                        sicheringFunktionierendeRohrleitungenProjekt.Add(teilstrecke);
                        continue;
                    }

                    if (istGrün)
                    {
                        ungeschützteRohrleitungen.Add(teilstrecke);
                    }
                }
            }

            // Distinct drops sections reached through several flow paths before they are expanded
            // to component ids.
            var rot = new AnalyseErgebnisItem
            {
                Name = Resources.RückstauschutzAnalyseRegel_Gefährdet,
                ObjectIds = entarteteRückstauProjekt.Distinct().SelectMany(t => t.Bauteile.Select(b => b.ObjectId)),
                Color = System.Windows.Media.Colors.Red
            };

            var grün = new AnalyseErgebnisItem
            {
                Name = Resources.RückstauschutzAnalyseRegel_Eingeschränkt,
                ObjectIds = sicheringFunktionierendeRohrleitungenProjekt.Distinct().SelectMany(t => t.Bauteile.Select(b => b.ObjectId)),
                Color = System.Windows.Media.Colors.Blue
            };

            var blau = new AnalyseErgebnisItem
            {
                Name = Resources.RückstauschutzAnalyseRegel_Ungefährdet,
                ObjectIds = ungeschützteRohrleitungen.Distinct().SelectMany(t => t.Bauteile.Select(b => b.ObjectId)),
                Color = System.Windows.Media.Colors.Green
            };

            items.Add(rot);
            items.Add(grün);
            items.Add(blau);

            return new RohrnetzAnalyseResult { Items = items.ToArray() };
        }

        /// <summary>
        /// Updates the colour state for one section and returns false when the upstream walk must
        /// stop. Only the two height arguments are compared with the level; the section itself
        /// supplies its type and components.
        /// </summary>
        internal bool MussTeilstreckeEingefärbtWerden(Teilstrecke teilstrecke, double höheRückstauEbene, double ausgangsPosition, double eingangsPosition, ref bool istRot, ref bool istGrün, ref bool istBlau)
        {
            // Solange die Teilstrecke auf normalem Niveau liegt, brauchen wir sie auch nicht mehr einfärben
            // Und: Wenn vor der Hebeanlage bereits ein Rückstau entsteht, dann ist die Rohrleitung "entartet".
            // Weil Rückstau noch vor der Hebeanlage vorkommt, also sehr früh im Projekt.)
            //
            // Hinweis: Wie wird istRot genutzt?
            // - Zur Erkennung von "Entartung" - Wenn Leitungen in Höhe einer Rückstauebene beginnen (aber nicht hauptsächlich an der Rückstauebene liegen)
            // - Zur Abbruchbedingung in der FOR-Schleife, wenn die Leitung mitten in der Rückstauebene anfängt bzw. bei Auslaufleitungen
            //   bei denen eine Hebeanlage ind er Mitte der Leitgun kommt, sodass die Leitung "entartet" ist.
            //   Dann ist istRot == false aber die Leitung soll NICHT blau gefärbt werden, auch wenn die Zwangshölhe zu niedrig liegt,
            //   sondern die FOR-Schleife soll sofort VOR der Hebeanlage gestoppt werden.

            // Pitstop: Betrachtung "entarteter" Anschlussleitungen (olé olé)
            // Wir müssen unterschiedliche Fälle unterscheiden:
            // - Also: entarteter Rückstau vorhanden.
            // a) Vor der Hebeanlage fängt der Rückstau an. Also ist die istRot auf false gestellt worden. Nun kommt eine Hebeanlage, dann müssen wir die Anschlussleitung mitten im Projekt sofort stoppen.
            // b) Es kommt keine Hebeanlage, also müssen wir weiterfärben. Da "Entartung" passiert ist, müssen wir blau färben.
            // c) Wir kommen aus einer Hebeanlagenauslaufleitung nach oben. Hier darf die Absperrklappe einen korrekten "Rückstau Ebene" bekommen.
            //    Somit beginnt die Leitung normal im Projekt (kein Rückstau, also istRot wird nicht auf false gestzt, weil KEIN entarteter Rückstau). Geschützes BT oder HebeanlageEntlüfter kommt dann vor. Damit ist dann istBlau = true. BT ist zu hoch
            //    Nach unten hin: Grün. Bis die Leitung wieder im Normallevel ist, sprich bis rauskommt.

            // Wenn wir "rot" sind, perfekt, einfärben (die Teilstrecke)
            // oder
            // wir sind schon in den Auslaufleitungen, dann schauen wir, ob wir wieder ganz raus sind aus dem Rückstaubereich. Sind wir draußen, müssen wir auch einfärben.
            if (istRot)
            {
                // Wenn wir aber eine Auslaufleitung sind, und vom Kanal über den gegenbrückstaufähigen Bereich sind, dann startet die Leitung als normal, und gilt als nicht entartet.
                // Wenn das korrekt ist, darf die Teilstrecke einfach grün sein, dann nichts tun, es darf aber nicht blau sein.
                // Siehe Kommentar oben Punkt c).
                if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Auslaufleitung)
                {
                    // An outlet line leaving at or above the level switches the rest of the walk
                    // to green; below the level it stays red.
                    if (ausgangsPosition >= höheRückstauEbene)
                    {
                        istGrün = true;
                        istRot = false;
                    }
                }
                else
                {
                    // Any other section whose outlet reaches the level ends the path while the
                    // state is still red.
                    if (ausgangsPosition >= höheRückstauEbene)
                    {
                        return false;
                    }
                    else
                    {
                        //Wenn Rückstauklappe die Leitung ausmalt true;
                        if (teilstrecke.Bauteile.OfType<Bauteile.Einbauteile.IGegenRückstauSicherndesBauteil>().Any())
                        {
                            //Rückstauklappe zu
                            istRot = false;
                            if (ausgangsPosition < höheRückstauEbene)
                            {
                                istBlau = true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            else
            {
                // Outside the red state, reaching the level ends the path unless the section is an
                // outlet line, which turns green instead.
                if (ausgangsPosition >= höheRückstauEbene)
                {
                    if (teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Auslaufleitung)
                    {
                        return false;
                    }

                    istBlau = false;
                    istGrün = true;
                }

                if (istBlau)
                {
                    // On a blue path, an outlet line whose entry is not above its exit turns
                    // green, for example entry at 2.0 and exit at 2.5.
                    if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Auslaufleitung && eingangsPosition <= ausgangsPosition)
                    {
                        istGrün = true;
                        istBlau = false;
                    }
                }
            }

            return true;
        }
    }
}
