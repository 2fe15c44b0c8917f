/*
 * Checks the static pressure at every drinking-water outlet of a design result. Execute walks the
 * draw-off flow paths and validates each outlet only once, even when several paths lead to it. For
 * each path it passes the minimum supply pressure and the geodetic loss to the private Validate.
 * That method compares the resulting static pressure with the outlet's own limits or, failing
 * those, with the configured maximum. Terminations, connection parts, flush valves of types B and
 * C and hydrants are skipped, and each outlet yields at most one message: an error for too much
 * pressure, otherwise a warning for too little.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    /// <summary>
    /// Bevor das Ergebnis in UI gezeigt wird, kontrollieren wir, ob jeder Verbraucher seine maximalen Ruhedruck
    /// nicht überschreitet.
    /// </summary>
    public class RuhedruckValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public RuhedruckValidierungsRegel()
            : base("RuhedruckÜberschreitungValidierung",
                   "Überprüft für alle Verbraucher, ob der maximal zulässige bzw. minimal erforderliche Ruhedruck überschritten wurde") {}


        /// <summary>
        /// Only flow paths of type IEntnahmeFließweg are considered; every other kind of path in
        /// the result is ignored.
        /// </summary>
        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis networkToValidate, TrinkwasserOptionen options)
        {
            var maximalerRuheDruckAusOptionen = options.MindestdruckOptionen.MaximalerRuheDruck;
            var messages = new List<IMessage>();
            // The set stops an outlet reached by several flow paths from producing duplicate
            // messages; the first path found for it decides the result, so later paths to the same
            // outlet are never checked.
            var alreadyValidatedVerbraucher = new HashSet<IEinzelVerbraucher>();
            foreach (var einzelVerbraucherWeg in networkToValidate.Fließwege.OfType<IEntnahmeFließweg>())
            {
                var einbauteil = einzelVerbraucherWeg.GetVerbraucher();
                if (!alreadyValidatedVerbraucher.Contains(einbauteil))
                {
                    alreadyValidatedVerbraucher.Add(einbauteil);
                    var message = Validate(einzelVerbraucherWeg, maximalerRuheDruckAusOptionen);
                    if (message != null)
                    {
                        messages.Add(message);
                    }
                }
            }
            // Called only after the loop, so the helper sees the complete list of findings for all
            // outlets.
            SuccessMessageFactory.TryAddSuccessMessage(messages, "MaximalZulaessigerRuhedruckUeberschritten");
            return messages;
        }

        /// <summary>
        /// Single-path entry: it filters out the outlets that are exempt, then derives both
        /// pressure inputs from the path itself.
        /// </summary>
        internal IMessage Validate(IEntnahmeFließweg entnahmeFließweg, Druck maximalerRuheDruckAusOptionen)
        {
            var einbauteil = entnahmeFließweg.GetVerbraucher();
            // Terminations and connection parts are exempt and always yield no message.
            if (einbauteil is TerminierungsBauteil || einbauteil is Anschlussteil)
            {
                return null;
            }
            // Flush valve outlets are exempt only when their main part is of type B or C; every
            // other flush valve falls through to the pressure check.
            if (einbauteil is EntnahmeSpülventilVerbraucher spülventil)
            {
                if (spülventil.HauptBauteil is EntnahmeSpülventilB || spülventil.HauptBauteil is EntnahmeSpülventilC)
                {
                    return null;
                }
            }
            var druckverlustBisVerbraucher = entnahmeFließweg.GetGeodätischenDruckverlust();
            var mindestVersorgungsdruck = entnahmeFließweg.GetMindestVersorgungsdruck();
            // The message is attached to the last section of the path, so Last() requires the path
            // to have at least one section.
            return Validate(entnahmeFließweg.Teilstrecken.Last(), einbauteil, druckverlustBisVerbraucher, mindestVersorgungsdruck, entnahmeFließweg.Medium, maximalerRuheDruckAusOptionen);
        }

        private IMessage Validate(TrinkwasserTeilstrecke verbraucherTeilstrecke, IEinzelVerbraucher verbraucherEinbauteil, DruckVerlust geoDruckVerlust, Druck druckAmFließwegAnfang, Talrovel.Common.Domaintypes.Hydraulik.Medium medium, Druck maximalerRuheDruckAusOptionen)
        {
            // Limits come from the outlet itself if it implements IRuheDruckValidierbar, else from
            // its main part; if neither does, verbraucher is null, so only the configured maximum
            // applies and no minimum is checked.
            var verbraucher = verbraucherEinbauteil as IRuheDruckValidierbar ?? verbraucherEinbauteil.HauptBauteil as IRuheDruckValidierbar;
            // Hydrants are exempt even when they carry their own limits.
            if (verbraucherEinbauteil.HauptBauteil is Hydrant)
            {
                return null;
            }
            var maximalerRuhedruck = verbraucher?.MaximalerRuheDruck ?? maximalerRuheDruckAusOptionen;
            var minimalerRuhedruck = verbraucher?.MinimalerRuheDruck;
            // Static pressure is the minimum supply pressure at the start of the path minus the
            // geodetic loss up to the outlet; e.g. 4000 hPa at the start with a 1500 hPa geodetic
            // loss gives 2500 hPa, which passes against a 5000 hPa maximum.
            var calculatedRuhedruck = druckAmFließwegAnfang - geoDruckVerlust;
            // The maximum is checked first and returns at once, so an outlet above its maximum
            // reports only the error and never the minimum warning as well.
            if (calculatedRuhedruck > maximalerRuhedruck)
            {
                // The excess shown in the message; e.g. 5600 hPa against a 5000 hPa maximum gives
                // 600 hPa.
                var dp = calculatedRuhedruck - maximalerRuhedruck;
                return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(verbraucherTeilstrecke,
                                                     DitaTextFactory.MaximalZulaessigerRuhedruckUeberschritten(
                                                         DruckHPaGlobalizer.Global.GetDisplayString(maximalerRuhedruck, null),
                                                         medium.GetDescription(),
                                                         verbraucherEinbauteil.HauptBauteil.DisplayName,
                                                         DruckHPaGlobalizer.Global.GetDisplayString(dp, null)), null),
                    MessageLevel.Error);
            }

            // Without a minimum there is nothing further to check.
            if (minimalerRuhedruck == null)
            {
                return null;
            }

            if (calculatedRuhedruck < minimalerRuhedruck)
            {
                // The shortfall shown in the message; e.g. a 1000 hPa minimum with 800 hPa
                // calculated gives 200 hPa.
                var dp = minimalerRuhedruck.Value - calculatedRuhedruck;
                // The manufacturer id is passed on only when the main part carries a product;
                // otherwise null reaches the text factory.
                var herstellerId = (verbraucherEinbauteil.HauptBauteil as IBauteilMitProdukt)?.Produkt?.DatanormLink.HerstellerId;
                return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(verbraucherTeilstrecke,
                                                     DitaTextFactory.TW_MindestRuhedruckUnterschritten(
                                                         DruckHPaGlobalizer.Global.GetDisplayString(minimalerRuhedruck.Value, null),
                                                         medium.GetDescription(),
                                                         verbraucherEinbauteil.HauptBauteil.DisplayName,
                                                         DruckHPaGlobalizer.Global.GetDisplayString(dp, null),
                                                         herstellerId), null),
                    MessageLevel.Warning);
            }
            return null;
        }

    }
}
