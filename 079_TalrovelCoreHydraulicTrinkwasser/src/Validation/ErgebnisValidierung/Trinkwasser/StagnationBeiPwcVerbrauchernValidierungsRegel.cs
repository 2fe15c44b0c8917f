/*
 * Warns when the cold drinking-water line that feeds a single consumer holds too much water.
 * Execute picks the cold-water withdrawal flow paths, and the array Validate walks them, checking
 * each distinct last segment once. For each path, the per-path Validate cuts off the trailing run
 * of cold drinking-water segments. It skips the run when its consumer end holds a connection,
 * flushing or separation part, sums its content and hands the total to the hydrant or general
 * volume check. A success message is added only when paths were checked and none produced a
 * warning.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Bauteile.Einbauteile.Verbraucher;
    using Bauteile.Einbauteile.Verbraucher.Hydranten;
    using Bauteile.FK5;
    using Common.Domaintypes.Geometrie;
    using Common.Domaintypes.Hydraulik;
    using Common.DomainTypes.Globalization;
    using Common.UiServices.Messages;
    using Contracts.Ergebnisse;
    using Contracts.Options.Immutable;
    using Core.PipeNetwork.Model.Bauteile;
    using Exceptions;
    using Hydraulic.Teilstrecken;
    using Hydraulic.Teilstrecken.Exceptions;
    using Messages.Contracts;
    using Messages.Services;

    public class StagnationBeiPwcVerbrauchernValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        /// <summary>
        /// Limit for an ordinary single supply line; a line holding exactly 3 litres passes, since
        /// the check uses strictly greater.
        /// </summary>
        private readonly Volumen _maximalerWasserInhalt = Volumen.FromLtr(3);
        /// <summary>
        /// Stricter limit used instead when any segment of the single supply line contains a
        /// HydrantTypS.
        /// </summary>
        private readonly Volumen _maximalerWasserInhaltHydrant = Volumen.FromLtr(1.5);

        public StagnationBeiPwcVerbrauchernValidierungsRegel() : base(
            "Maximaler Wasserinhalt für Einzelanschlussleitungen",
            "Überprüft für alle Einzelanschlussleitungen, ob ein maximal zulässiger Wasserinhalt überschreiten wurde")
        {
        }

        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis networkToValidate,
            TrinkwasserOptionen options)
        {
            var pwcFließwege = networkToValidate.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()
                .Where(fw => fw.Medium == Medium.PWC).ToArray();

            return Validate(pwcFließwege);
        }

        /// <summary>
        /// Returns an empty list without a success message when no flow paths are passed in.
        /// </summary>
        protected IEnumerable<IMessage> Validate(IPwcPwhEntnahmeFließweg[] pwcFließwege)
        {
            var messages = new List<IMessage>();

            if (pwcFließwege.Any())
            {
                // Several flow paths can end in the same segment; remembering these last segments
                // makes each consumer's line produce at most one message.
                var teilstreckenVerbrauchern = new HashSet<Teilstrecke>();
                foreach (var fließweg in pwcFließwege)
                {
                    var tsInFließrichtung = fließweg.TeilstreckenInFließrichtung.ToArray();

                    // The last segment in flow direction is the one leading to the consumer, so it
                    // is the key for the duplicate check.
                    var tsZuVerbraucher = tsInFließrichtung.Last();
                    if (!teilstreckenVerbrauchern.Contains(tsZuVerbraucher))
                    {
                        teilstreckenVerbrauchern.Add(tsZuVerbraucher);

                        var message = Validate(tsInFließrichtung);
                        if (message != null)
                        {
                            messages.Add(message);
                        }
                    }
                }

                // Reached only when paths existed, so the success message confirms an actual check
                // rather than an empty network.
                if (!messages.Any())
                {
                    this.AddSuccessMessage(messages);
                }
            }
            return messages;
        }

        /// <summary>
        /// Returns null when nothing is found or the line is exempt, otherwise one warning covering
        /// the whole run of segments.
        /// </summary>
        internal IMessage Validate(IEnumerable<Teilstrecke> teilstreckenInFließrichtung)
        {
            // Reversing starts at the consumer end, and TakeWhile stops at the first segment that
            // is not a cold single feed (EinzelZuleitung). For example, flow order [C, B, A]
            // with C warm keeps [A, B]. If the consumer's own segment fails the test, the run is
            // empty.
            var einzelZuleitungenPwc = teilstreckenInFließrichtung.Reverse().ToArray().TakeWhile(ts =>
                ts.Medium == Medium.PWC
                && ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.EinzelZuleitung).ToArray();

            if (!einzelZuleitungenPwc.Any())
            {
                return null;
            }

            // First is the segment at the consumer, so only that segment is inspected for parts
            // that exempt the line.
            if (EnthältTeilstreckeZuIgnorierendenVerbraucher(einzelZuleitungenPwc.First()))
            {
                return null;
            }

            // Example: contents of 1.2, 0.9 and 0.6 litres sum to 2.7 litres, which passes the
            // 3-litre limit but exceeds the 1.5-litre hydrant limit.
            var vorhandenerInhalt = einzelZuleitungenPwc.Sum(ts => ts.Inhalt);
            // True as soon as any segment of the run contains a HydrantTypS; such a line never
            // reaches the general check.
            if (einzelZuleitungenPwc.Where(ts => ts.Bauteile.OfType<HydrantTypS>().Any())
                    .SelectMany(ts => ts.Bauteile.OfType<HydrantTypS>()).Any())
            {
                return this.ValidateVolumeHydrant(vorhandenerInhalt, einzelZuleitungenPwc);
            }

            return this.ValidateVolume(vorhandenerInhalt, einzelZuleitungenPwc);
        }

        /// <summary>
        /// The warning names all segments of the run and shows both the limit and the actual volume
        /// in litres.
        /// </summary>
        protected virtual IMessage ValidateVolume(Volumen vorhandenerInhalt, Teilstrecke[] einzelZuleitungenPwc)
        {
            if (vorhandenerInhalt > _maximalerWasserInhalt)
            {
                return MessageFactory.CreateMessage(new TrinkwasserTeilstreckeHygieneException(einzelZuleitungenPwc,
                        DitaTextFactory.MaximalZulaessigerPwcWasserinhaltUeberschritten(
                            VolumenLtrGlobalizer.Global.GetDisplayString(_maximalerWasserInhalt), VolumenLtrGlobalizer.Global.GetDisplayString(vorhandenerInhalt))),
                    MessageLevel.Warning);
            }
            return null;
        }

        protected virtual IMessage ValidateVolumeHydrant(Volumen vorhandenerInhalt, Teilstrecke[] einzelZuleitungenPwc)
        {
            if (vorhandenerInhalt > this._maximalerWasserInhaltHydrant)
            {
                // The warning is raised as a missing-component case with the identifier
                // SPUELGRUPPE_C and shows only the actual volume, not the limit.
                return MessageFactory.CreateMessage(new FehlendesBauteilInTeilstreckenException(
                        "SPUELGRUPPE_C",
                        einzelZuleitungenPwc,
                        DitaTextFactory.HydrantTypSEinzelZuleitungsVolumen(vorhandenerInhalt.GetGlobalDisplayStringInLtr())),
                    MessageLevel.Warning);
            }

            return null;
        }

        /// <summary>
        /// Any Anschlussteil, ISpülBauteil or ISicherheitsTrennstationBauteil on this segment
        /// exempts the whole supply line from the volume check.
        /// </summary>
        protected virtual bool EnthältTeilstreckeZuIgnorierendenVerbraucher(Teilstrecke teilstrecke)
        {
            var bauteile = teilstrecke.Bauteile.ToArray();

            if (bauteile.OfType<Anschlussteil>().Any())
            {
                return true;
            }

            if (bauteile.OfType<ISpülBauteil>().Any())
            {
                return true;
            }

            if (bauteile.OfType<ISicherheitsTrennstationBauteil>().Any())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Passes the list, the 3-litre limit text and the key
        /// MaximalZulaessigerPwcWasserinhaltUeberschritten to
        /// SuccessMessageFactory.TryAddSuccessMessage.
        /// </summary>
        protected virtual void AddSuccessMessage(List<IMessage> messages)
        {
            SuccessMessageFactory.TryAddSuccessMessage(messages, DitaTextFactory.MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(VolumenLtrGlobalizer.Global.GetDisplayString(_maximalerWasserInhalt)), "MaximalZulaessigerPwcWasserinhaltUeberschritten");
        }
    }
}
