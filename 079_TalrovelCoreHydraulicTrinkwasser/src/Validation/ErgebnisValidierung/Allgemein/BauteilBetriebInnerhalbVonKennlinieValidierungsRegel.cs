/*
 * Checks a design result for fittings operating outside their characteristic curve and yields one
 * error message per offending fitting. Execute pairs each fitting whose pressure-loss calculation
 * is an IRingleitungsArmatur with its pipe section. It then reads that calculation's curve limits
 * and compares them with the section's design flow. The rule keeps no state between calls.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Allgemein
{
    /// <summary>
    /// Validiert, ob die <see cref="IBauteil"/>e des <see cref="IAuslegungsErgebnis"/> innerhalb ihrer Kennlinien betrieben werden.
    /// </summary>
    internal class BauteilBetriebInnerhalbVonKennlinieValidierungsRegel : ServiceRule,
        Trinkwasser.ITrinkwasserResultValidationRule
    {
        /// <summary>
        /// The first argument is the rule's name and the second its description, both passed to
        /// ServiceRule.
        /// </summary>
        public BauteilBetriebInnerhalbVonKennlinieValidierungsRegel()
            : base("BauteilBetriebInnerhalbVonKennlinieValidierung",
                 "Überprüft, ob Bauteile innerhalb ihrer Kennlinie betrieben werden.")
        {
        }

        /// <summary>
        /// The method is lazy, so nothing is checked until the caller enumerates the returned
        /// sequence.
        /// </summary>
        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen berechnungsOptions)
        {
            // Distinct on the anonymous pairs drops repeated fitting/section combinations by
            // comparing both properties. ToArray builds the list once, before any message is
            // yielded.
            foreach (var eintrag in
                (from teilstrecke in auslegungsErgebnis.Teilstrecken
                 from einbauteil in teilstrecke.Einbauteile.OfType<IBauteilMitNennweitenAbhängigerDruckverlustBerechnung>()
                 let druckverlustBerechnung = einbauteil.DruckverlustBerechnung
                 where druckverlustBerechnung is IRingleitungsArmatur
                 select new { Einbauteil = einbauteil, Teilstrecke = teilstrecke })
                    .Distinct().ToArray())
            {
                ((IRingleitungsArmatur)eintrag.Einbauteil.DruckverlustBerechnung).GetKennlinienBetriebsGrenzen(out Volumenstrom volumenstromVon, out Volumenstrom volumenstromBis);
                Volumenstrom? volumenstrom = eintrag.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom;
                IRohrnetzBauteil bauteil = eintrag.Einbauteil.HauptBauteil;
                // Comparisons with a null flow are false, so a section without a flow produces no
                // message. The cast below therefore only runs on a value. For example, with limits
                // 0.1 to 0.5 l/s, a flow of 0.6 l/s yields an error.
                if (volumenstrom < volumenstromVon || volumenstrom > volumenstromBis)
                {
                    // The message is wrapped in an InvalidTeilstreckenException so it refers to
                    // the failing section, and it is raised at Error level.
                    yield return MessageFactory.CreateMessage(
                        new InvalidTeilstreckenException(eintrag.Teilstrecke,
                        DitaTextFactory.BauteilWirdAusserhalbSeinerKennlinieBetrieben(bauteil.DisplayName, ((Volumenstrom)volumenstrom).GetGlobalDisplayStringInLs(), volumenstromVon.GetGlobalDisplayStringInLs(), volumenstromBis.GetGlobalDisplayStringInLs())), MessageLevel.Error);
                }
            }
        }
    }
}
