/*
 * Finds withdrawal flow paths whose consumer's main component is a Löschwasserübergabestation. For
 * each such path it reports one warning that lists every DruckRegulierungsEinheit and Filter found
 * among the path's components. Execute hands the result's flow paths to ValidiereFließwege, which
 * yields messages lazily. ValidiereFließweg builds the single message for one path, or returns
 * null when the path holds none of these components.
 */
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Common.UiServices.Messages;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    /// <summary>
    /// Validierung, ob es unzulässige Bauteile im Fließweg zu einer LWÜ gibt.
    /// </summary>
    internal class HydrantZulässigeBauteileValidierungsRegel : TrinkwasserErgebnisValidierungsRegel
    {
        public HydrantZulässigeBauteileValidierungsRegel() : base("HydrantZulässigeBauteileValidierungsRegel",
                                                                  "Überprüft, ob es unzulässige Bauteile im Fließweg zu einer LWÜ gibt.")
        {
        }

        /// <summary>
        /// Führt die Validierungsregel aus.
        /// </summary>
        /// <param name="auslegungsErgebnis">Auslegungsergebnis</param>
        /// <param name="options">trinkwasserOptionen</param>
        /// <returns>Ggf. Validierungsmeldungen.</returns>
        public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis,
                                                      TrinkwasserOptionen options)
        {
            // The options are not used by this rule; only the flow paths of the result matter.
            return this.ValidiereFließwege(auslegungsErgebnis.Fließwege.OfType<IEntnahmeFließweg>());
        }

        /// <summary>
        /// This method accepts any ITrinkwasserFließweg sequence but filters it to
        /// IEntnahmeFließweg again, so it can be called directly with mixed flow paths. As an
        /// iterator it runs only when the caller enumerates the result, and every enumeration
        /// repeats the whole check.
        /// </summary>
        internal
            IEnumerable<IMessage> ValidiereFließwege(IEnumerable<ITrinkwasserFließweg> fließwege)
        {
            foreach (var entnahmeFließweg in fließwege.OfType<IEntnahmeFließweg>())
            {
                var verbraucher = entnahmeFließweg.GetVerbraucher();

                if (verbraucher == null)
                    continue;

                var hydrant = verbraucher.HauptBauteil;
                if (hydrant is
                    Löschwasserübergabestation)
                {
                    // A null result means the path holds none of the flagged components. Only
                    // non-null messages are yielded, so paths without findings add nothing.
                    var message = ValidiereFließweg(entnahmeFließweg);
                    if (message != null)
                        yield return message;
                }
            }
        }

        private IMessage ValidiereFließweg(IEntnahmeFließweg entnahmeFließweg)
        {
            // Despite its name, this list collects the offending components, not messages. All of
            // them go into one exception, so a path yields at most one warning.
            var messages = new List<IRohrnetzBauteil>();

            var reihenbauteiles = entnahmeFließweg.Bauteile.ToArray();

            // Pressure regulating units are added before filters, so the listed components keep
            // that grouping rather than their order along the path.
            messages.AddRange(reihenbauteiles.OfType<DruckRegulierungsEinheit>());
            messages.AddRange(reihenbauteiles.OfType<Filter>());
           

            if (!messages.Any())
                return null;
            var ex = new InvalidBauteilException(messages,
                                                 DitaTextFactory.TW_UngueltigesBauteilInHydrFliessweg());
            // This rule reports at Warning level, unlike the hydrant pressure rule, which reports
            // errors.
            return MessageFactory.CreateMessage(ex,
                                                MessageLevel.Warning);
        }
    }
}
