/*
 * Decides whether each heating or cooling flow path is a usable design path, and records an error
 * message for the cases it rejects. ValidiereFließwege resets two shared sets and hands the paths
 * to the base class. IsValidFließweg checks one path in a fixed order: parts, generators, end
 * parts, and then the single-pipe rules. The two static single-pipe checks read and fill those
 * sets. A section or valve that appears in several paths is therefore reported only once per
 * batch. The sets must exist before IsValidFließweg reaches the single-pipe checks, so
 * ValidiereFließwege has to run first.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Absperrung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    // -> TALROVEL-252
    public class HeizungsFließwegValidierungsRegel : FließwegValidierungsRegel
    {
        /// <summary>
        /// Valves already reported as having entry and exit swapped, shared across all paths of one
        /// batch so a valve in several paths yields one message.
        /// </summary>
        private HashSet<EinrohrVentil> _validierteEinrohrVentile;

        /// <summary>
        /// Sections already reported for a missing regulator or shutoff valve, shared across the
        /// batch for the same once-only reporting.
        /// </summary>
        private HashSet<Teilstrecke> _validierteTeilstrecken;

        /// <summary>
        /// Every error this rule finds goes into the message collection passed here and held by the
        /// base class.
        /// </summary>
        public HeizungsFließwegValidierungsRegel(IMessageCollection messageCollection)
            : base(messageCollection)
        {
        }

        /// <summary>
        /// The sets are recreated on each call, so running a second batch reports the same sections
        /// and valves again.
        /// </summary>
        public IEnumerable<GesamtFließweg> ValidiereFließwege(IEnumerable<GesamtFließweg> fließwege)
        {
            _validierteEinrohrVentile = new HashSet<EinrohrVentil>();
            _validierteTeilstrecken = new HashSet<Teilstrecke>();
            return GetValidierteFließwege<GesamtFließweg>(fließwege);
        }

        /// <summary>
        /// The checks run in order and the first failing one returns false, so a path gets at most
        /// one error from the general checks. Some rejections add no message at all: exactly one
        /// real part, a bypass or injection segment, or a single-pipe path without an end part.
        /// </summary>
        public override bool IsValidFließweg(IFließweg fließweg)
        {
            // Chooses between the heating and cooling wording of the generator messages.
            var istKältemedium = fließweg.Medium.IstKälteMedium();

            // Fließweg enthält nur generierte Bauteile?
            var bauteile = fließweg.Bauteile.ToArray();
            // The test counts parts that are not generated. A path is dropped silently only when
            // exactly one such part exists; zero, two or more go on to the next checks.
            if (bauteile.Count(b => !b.IstGeneriertesBauteil) == 1)
            {
                return false;
            }

            // All further checks look at the built-in parts of every section combined, not at the
            // sections one by one.
            var eingebauteBauteile = fließweg.Teilstrecken.SelectMany(ts => ts.Einbauteile).ToArray();

            // Dreiwegemischer Bypass -> ab TALROVEL-190
            // Übergang Einspritzleitung -> ab TALROVEL-1049
            if (eingebauteBauteile.OfType<DreiWegeMischerBypassSegment>().Any() || eingebauteBauteile.OfType<ÜbergangEinspritzleitungsSegment>().Any())
            {
                // This rejection adds no message.
                return false;
            }

            // Hier ist der Rückgabewert ein Error, der dann von Validierung.Services zu einer AuslegungNichtMöglichException gemacht wird.

            var erzeuger = eingebauteBauteile.GetThermischeErzeugerBauteile<IThermischerErzeuger>().ToArray();
            // The count is put into the text, so a path with two heat generators reports "2".
            if (erzeuger.Length > 1)
            {
                this.MessageCollection.Add(
                    new InvalidFließwegException(
                        fließweg,
                        !istKältemedium
                            ? DitaTextFactory.HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(erzeuger.Length.ToString())
                            : DitaTextFactory.KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(erzeuger.Length.ToString())),
                    MessageLevel.Error);
                return false;
            }

            if (erzeuger.Length == 0)
            {
                this.MessageCollection.Add(
                    new InvalidFließwegException(
                        fließweg,
                        !istKältemedium
                            ? DitaTextFactory.HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
                            : DitaTextFactory.KaelteFliesswegEnthaeltKeinenKaelteerzeuger()),
                    MessageLevel.Error);

                return false;
            }

            // The error is attached to all the end parts found, not to the path.
            var endBauteile = eingebauteBauteile.GetEndbauteile<IEndbauteil>().ToArray();
            if (endBauteile.Length > 1)
            {
                this.MessageCollection.Add(
                    new InvalidBauteilException(
                        endBauteile,
                        DitaTextFactory.FliesswegEnthaeltZuVieleVerbraucher(endBauteile.Length.ToString())),
                    MessageLevel.Error);
                return false;
            }

            if (endBauteile.Length == 0)
            {
                // Single-pipe paths often have no end part of their own. They are rejected without
                // a message, while every other medium gets an error.
                if (fließweg.Medium != Medium.EinrohrLeitung)
                {
                    this.MessageCollection.Add(
                        new InvalidFließwegException(
                            fließweg,
                            DitaTextFactory.FliesswegEnthaeltKeinenVerbraucher()),
                        MessageLevel.Error);
                }

                return false;
            }

            // Single cannot throw here, because the checks above leave exactly one end part.
            var endbauteil = endBauteile.Single();
            if (endbauteil is IThermischerVerbraucher verbraucher)
            {
                // A consumer counts only when both its supply and return connections are
                // connected; the message keeps the part from being deleted.
                if (!verbraucher.VorlaufAnschluss.IsConnected || !verbraucher.RücklaufAnschluss.IsConnected)
                {
                    this.MessageCollection.Add(new InvalidBauteilException(verbraucher, DitaTextFactory.HZ_VerbraucherNichtVollständigAngeschlossen(verbraucher.DisplayName)) { CanDeleteBauteil = false }, MessageLevel.Error);
                    return false;
                }
            }
            else if (endbauteil is HeizungsTerminierungsArmatur zwischenStück && zwischenStück.Anschluss1?.Node?.AngeschlosseneEinbauteile.Any(eb => eb.HauptBauteil is ThermischerVerteiler) == true)
            {
                // The chain ends in "== true", so a missing port or node counts as not connected
                // to a distributor. Only a termination fitting whose first port sits on a node
                // that has a thermal distributor attached is rejected.
                this.MessageCollection.Add(new InvalidBauteilException(zwischenStück, DitaTextFactory.HZ_RohrstueckZwischenStopfenUndVerteiler()) { CanDeleteBauteil = false }, MessageLevel.Error);
                return false;
            }

            // The single-pipe checks run only for paths that passed every check above, so they can
            // rely on exactly one generator and one end part.
            if (!this.PrüfeEinrohrFließwege(fließweg))
            {
                return false;
            }

            return true;
        }

        private bool PrüfeEinrohrFließwege(IFließweg fließweg)
        {
            // Both checks always run and their errors are combined, so one path can report a
            // direction problem and a wrong section count together.
            var fehler = PrüfeFließrichtungFürEinrohrFließwege(fließweg, _validierteEinrohrVentile, _validierteTeilstrecken).ToList();
            fehler.AddRange(PrüfeTeilstreckenZwischenEinrohrventilUndVerbraucher(fließweg));

            if (fehler.Any())
            {
                foreach (var exception in fehler)
                {
                    this.MessageCollection.Add(MessageFactory.CreateMessage(exception, MessageLevel.Error), true);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// For a supply path, only the last single-pipe section in flow direction is checked, and
        /// it must hold a flow regulator. For a return path, the sections are walked in flow
        /// direction, looking at valve segments. Any other medium yields no errors.
        /// </summary>
        internal static IEnumerable<TalrovelException> PrüfeFließrichtungFürEinrohrFließwege(IFließweg fließweg, HashSet<EinrohrVentil> validierteEinrohrVentile, HashSet<Teilstrecke> validierteTeilstrecken)
        {
            var errors = new List<TalrovelException>();
            if (fließweg.Medium == Medium.HeizwasserVorlauf)
            {
                // If the path has no single-pipe section, letzteEinrohrTeilstrecke is null and no
                // error is raised.
                var letzteEinrohrTeilstrecke = fließweg.TeilstreckenInFließrichtung.LastOrDefault(ts => ts.Medium == Medium.EinrohrLeitung);
                if (letzteEinrohrTeilstrecke != null
                    && !letzteEinrohrTeilstrecke.Bauteile.OfType<EinrohrVolumenstromRegler>().Any()
                    && !validierteTeilstrecken.Contains(letzteEinrohrTeilstrecke))
                {
                    // The section is recorded before the error is added, so other paths through it
                    // do not repeat the message.
                    validierteTeilstrecken.Add(letzteEinrohrTeilstrecke);
                    errors.Add(new FehlendesBauteilInTeilstreckenException("VOLUMENSTROMREGLER_RL_TEMPBEG", new[] { letzteEinrohrTeilstrecke }, DitaTextFactory.HZ_EinrohrVolumenstromReglerFehlt()));
                }

                return errors;
            }

            if (fließweg.Medium == Medium.HeizwasserRücklauf)
            {
                // ersteEinrohrTeilstreckeGeprüft marks that the first single-pipe section has been
                // handled. imVentil tracks whether the walk currently lies between a valve's entry
                // and its exit.
                var ersteEinrohrTeilstreckeGeprüft = false;
                var imVentil = false;
                foreach (var teilstrecke in fließweg.TeilstreckenInFließrichtung)
                {
                    if (teilstrecke.Medium != Medium.EinrohrLeitung)
                    {
                        continue;
                    }

                    if (!ersteEinrohrTeilstreckeGeprüft)
                    {
                        ersteEinrohrTeilstreckeGeprüft = true;
                        // The first single-pipe section must contain a shutoff valve. Without one
                        // the walk stops at once, because the later valve order is not checked.
                        if (!teilstrecke.Bauteile.OfType<EinrohrAbsperrVentil>().Any() && !validierteTeilstrecken.Contains(teilstrecke))
                        {
                            validierteTeilstrecken.Add(teilstrecke);
                            errors.Add(new FehlendesBauteilInTeilstreckenException("ABSPERRUNGTRENNEND_EH", new[] { teilstrecke }, DitaTextFactory.HZ_EinrohrAbsperrVentilFehlt()));
                            return errors;
                        }

                        var letztesSegment = teilstrecke.Einbauteile.OfType<EinrohrVentilSegment>().LastOrDefault();
                        if (letztesSegment != null)
                        {
                            // If the first section ends on a valve's exit segment, that valve is
                            // flagged as swapped. When the valve was already reported, the walk
                            // goes on as if inside the valve.
                            if (letztesSegment == letztesSegment.EinrohrVentil.EinrohrAusgangsSegment && RegisterEinAusgangVertauschtMessage(errors, letztesSegment, validierteEinrohrVentile))
                            {
                                return errors;
                            }

                            imVentil = true;
                        }
                    }
                    else
                    {
                        var segmente = teilstrecke.Einbauteile.OfType<EinrohrVentilSegment>().ToArray();
                        // A section between two valves should start at one valve's exit and end at
                        // the next valve's entry. The first and last segments are both checked
                        // before returning, so two swapped valves can be reported from one
                        // section.
                        if (segmente.Length == 2)
                        {
                            var erstesSegment = segmente.First();
                            var letztesSegment = segmente.Last();
                            if (erstesSegment == erstesSegment.EinrohrVentil.EinrohrEingangsSegment)
                            {
                                RegisterEinAusgangVertauschtMessage(errors, erstesSegment, validierteEinrohrVentile);
                            }

                            if (letztesSegment == letztesSegment.EinrohrVentil.EinrohrAusgangsSegment)
                            {
                                RegisterEinAusgangVertauschtMessage(errors, letztesSegment, validierteEinrohrVentile);
                            }

                            if (errors.Any())
                            {
                                return errors;
                            }

                            // The section ends at a valve entry, so the walk is now inside that
                            // valve.
                            imVentil = true;
                        }
                        else if (segmente.Length == 1)
                        {
                            var segment = segmente.Single();
                            // Bypass segments do not change whether the walk is inside a valve, so
                            // they are skipped.
                            if (segment == segment.EinrohrVentil.EinrohrBypassSegment)
                            {
                                continue;
                            }

                            if (imVentil)
                            {
                                // Inside a valve the next single segment must be its exit; finding
                                // an entry means the valve is swapped.
                                if (segment == segment.EinrohrVentil.EinrohrEingangsSegment && RegisterEinAusgangVertauschtMessage(errors, segment, validierteEinrohrVentile))
                                {
                                    return errors;
                                }

                                imVentil = false;
                            }
                            else
                            {
                                // Outside a valve the next single segment must be an entry;
                                // finding an exit means the valve is swapped.
                                if (segment == segment.EinrohrVentil.EinrohrAusgangsSegment && RegisterEinAusgangVertauschtMessage(errors, segment, validierteEinrohrVentile))
                                {
                                    return errors;
                                }

                                imVentil = true;
                            }
                        }
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Returns true only when a new error was added. It returns false for a valve already
        /// reported, and callers then keep walking instead of stopping.
        /// </summary>
        private static bool RegisterEinAusgangVertauschtMessage(List<TalrovelException> errors, EinrohrVentilSegment einbauteil, HashSet<EinrohrVentil> validierteEinrohrVentile)
        {
            var ventil = einbauteil.EinrohrVentil;
            if (validierteEinrohrVentile.Contains(ventil))
            {
                return false;
            }

            validierteEinrohrVentile.Add(ventil);
            errors.Add(new InvalidBauteilException(ventil, DitaTextFactory.HZ_EinrohrEinAusgangVertauscht()) { CanDeleteBauteil = false });
            return true;
        }

        /// <summary>
        /// Requires exactly one ordinary section between the single-pipe part and the generator
        /// side. For a return path that is the sections after the last single-pipe section; for a
        /// supply path it is the sections before the first one.
        /// </summary>
        internal static IEnumerable<TalrovelException> PrüfeTeilstreckenZwischenEinrohrventilUndVerbraucher(IFließweg fließweg)
        {
            var errors = new List<TalrovelException>();

            // Für alle regulären Fließwege mit Einrohr-Anteil, die von der Heizungsanlage kommen müssen die TS, die den Einrohr-Anteil vom letzten Einrohrbauteil bis zum regulären System enthalten, für den druckunabhängigen Bypass mit dem selben Volumenstrom durchflossen werden wie die letzte TS des Einrohrstrangs
            var bauteile = fließweg.TeilstreckenInFließrichtung.ToArray();

            if (fließweg.Medium == Medium.HeizwasserRücklauf)
            {
                var letzteEinrohrTeilstrecke = bauteile.LastOrDefault(ts => ts.Medium == Medium.EinrohrLeitung);
                if (letzteEinrohrTeilstrecke != null)
                {
                    // Example: for the sections [E1, E2, R1, R2] with E as single-pipe, the
                    // sections after E2 are [R1, R2]. That gives 2 and an error. A path ending on
                    // its last single-pipe section yields 0, which is also an error.
                    var korrespondierendeRücklaufTeilstrecken = bauteile.SkipWhile(ts => ts != letzteEinrohrTeilstrecke).Skip(1).ToArray();
                    if (korrespondierendeRücklaufTeilstrecken.Length != 1)
                    {
                        errors.Add(new InvalidTeilstreckenException(korrespondierendeRücklaufTeilstrecken, DitaTextFactory.HZ_EinrohrAnzahlVorlaufTeilstrecken()));
                    }
                }
            }

            if (fließweg.Medium == Medium.HeizwasserVorlauf)
            {
                var ersteEinrohrTeilstrecke = bauteile.FirstOrDefault(ts => ts.Medium == Medium.EinrohrLeitung);
                if (ersteEinrohrTeilstrecke != null)
                {
                    // Example: for the sections [V1, E1, E2], the sections before E1 are [V1],
                    // which is exactly one and passes. A path starting with single pipe yields 0
                    // and fails.
                    var korrespondierendeVorlaufTeilstrecken = bauteile.TakeWhile(ts => ts != ersteEinrohrTeilstrecke).ToArray();
                    if (korrespondierendeVorlaufTeilstrecken.Length != 1)
                    {
                        errors.Add(new InvalidTeilstreckenException(korrespondierendeVorlaufTeilstrecken, DitaTextFactory.HZ_EinrohrAnzahlRuecklaufTeilstrecken()));
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Does nothing, so this rule writes no log output for rejected paths.
        /// </summary>
        public override void ProtokolliereFließwegFehler(IFließweg fließweg)
        {
            // Zu diesem Zeitpunkt ist m_Fließweg bereits rechts vom Wärmeerzeuger gekürzt. Deshalb kann auch die Ausgabe im Log nicht zielführend sein.
        }
    }
}
