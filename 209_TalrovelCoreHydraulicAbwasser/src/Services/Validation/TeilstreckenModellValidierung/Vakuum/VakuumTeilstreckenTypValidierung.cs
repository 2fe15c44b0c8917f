/*
 * Checks that each vacuum flow path has its section types in a permitted order, and that certain
 * section types have at most one incoming section; violations are reported as errors. Execute
 * first yields the order-check result for every path. It then checks each distinct section across
 * all paths once. The order check stops at the first problem on a path, so each path yields at
 * most one order message.
 */
using Talrovel.Common;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung.Vakuum
{
    internal class VakuumTeilstreckenTypValidierung : AbwasserTeilstreckenModellValidationRule
    {
        public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell, AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            // Materialised so the source sequence is read once and the array serves both loops.
            var vakuumFließwege = teilstreckenModell.Fließwege.OfType<IVakuumFließweg>().ToArray();
            foreach (var fließweg in vakuumFließwege)
            {
                var message = this.PrüfeTeilstreckenTypAbfolge(fließweg);
                if (message != null)
                {
                    yield return message;
                }
            }

            // Distinct keeps a section that lies on several paths from being checked and reported
            // more than once.
            var alleVakuumTeilstrecken = vakuumFließwege.SelectMany(fw => fw.TeilstreckenInFließrichtung).Distinct().ToArray();
            foreach (var teilstrecke in alleVakuumTeilstrecken)
            {
                var message = this.PrüfeObMehrAls2EingangsTeilstrecken(teilstrecke);
                if (message != null)
                {
                    yield return message;
                }
            }
        }

        /// <summary>
        /// The allowed transitions along the flow are: Einzelanschlussleitung to itself or
        /// Sammelanschlussleitung; Sammelanschlussleitung to itself or Fallleitung; Fallleitung to
        /// itself or Sammelleitung; Sammelleitung only to itself. A path must start with an
        /// Einzelanschlussleitung and end with a Sammelleitung.
        /// </summary>
        internal IMessage PrüfeTeilstreckenTypAbfolge(IVakuumFließweg fließweg)
        {
            Teilstrecke vorhergehendeTeilstrecke = null;

            TeilstreckenTyp? letzterTyp = null;
            foreach (var teilstrecke in fließweg.TeilstreckenInFließrichtung)
            {
                var aktuellerTyp = teilstrecke.Merkmale.TeilstreckenTyp;

                // The first section must be an Einzelanschlussleitung; any other type is an error
                // naming that section. Since only the four listed types can ever become
                // letzterTyp, the transition test below covers every reachable case.
                if (!letzterTyp.HasValue)
                {
                    if (aktuellerTyp != TeilstreckenTyp.Abwasser.Einzelanschlussleitung)
                        return MessageFactory.CreateMessage(
                            new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_VAC_UnerwarteterTeilstreckenTyp(aktuellerTyp.Value.GetDescription(), TeilstreckenTyp.Abwasser.Einzelanschlussleitung.GetDescription())),
                            MessageLevel.Error);
                }
                else if (letzterTyp == TeilstreckenTyp.Abwasser.Sammelleitung && aktuellerTyp != TeilstreckenTyp.Abwasser.Sammelleitung
                    || letzterTyp == TeilstreckenTyp.Abwasser.Fallleitung && (aktuellerTyp != TeilstreckenTyp.Abwasser.Fallleitung && aktuellerTyp != TeilstreckenTyp.Abwasser.Sammelleitung)
                    || letzterTyp == TeilstreckenTyp.Abwasser.Sammelanschlussleitung && (aktuellerTyp != TeilstreckenTyp.Abwasser.Sammelanschlussleitung && aktuellerTyp != TeilstreckenTyp.Abwasser.Fallleitung)
                    || letzterTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung && (aktuellerTyp != TeilstreckenTyp.Abwasser.Einzelanschlussleitung && aktuellerTyp != TeilstreckenTyp.Abwasser.Sammelanschlussleitung))
                {
                    // A step outside the allowed transitions is reported with both the preceding
                    // and the current section. For example, Einzelanschlussleitung,
                    // Sammelanschlussleitung, Sammelleitung fails at the last pair, because a
                    // Sammelanschlussleitung may only be followed by itself or a Fallleitung.
                    return MessageFactory.CreateMessage(
                        new InvalidTeilstreckenException(
                            new[] { vorhergehendeTeilstrecke, teilstrecke },
                            DitaTextFactory.AW_VAC_UnerlaubterTeilstreckenTyp(
                                letzterTyp.Value.GetDescription(),
                                aktuellerTyp.Value.GetDescription())),
                        MessageLevel.Error);
                }

                letzterTyp = aktuellerTyp;
                vorhergehendeTeilstrecke = teilstrecke;
            }

            // An empty path leaves letzterTyp null and passes. Otherwise the last section must be
            // a Sammelleitung, and the error names that last section.
            if (letzterTyp.HasValue && letzterTyp != TeilstreckenTyp.Abwasser.Sammelleitung)
            {
                return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(vorhergehendeTeilstrecke, DitaTextFactory.AW_VAC_UnerwarteterTeilstreckenTyp(letzterTyp.Value.GetDescription(), TeilstreckenTyp.Abwasser.Sammelleitung.GetDescription())),
                    MessageLevel.Error);
            }

            return null;
        }

        internal IMessage PrüfeObMehrAls2EingangsTeilstrecken(Teilstrecke teilstrecke)
        {
            // Only Einzelanschlussleitung sections, Fallleitung sections and
            // Sammelanschlussleitung sections without a KondensatSammeltank component are checked.
            // Every other section returns null here.
            if (!(teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelanschlussleitung && !teilstrecke.Bauteile.OfType<KondensatSammeltank>().Any())
                && teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Einzelanschlussleitung
                && teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Fallleitung)
            {
                return null;
            }

            // More than one incoming section in the design case is an error. For example, two
            // incoming sections on a Fallleitung produce an error naming that section and its
            // type.
            if (teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Count() > 1)
                return MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_VAC_MehrAls1EingangsTeilstrecke(teilstrecke.Merkmale.TeilstreckenTyp.Value.GetDescription())),
                    MessageLevel.Error);

            return null;
        }
    }
}
