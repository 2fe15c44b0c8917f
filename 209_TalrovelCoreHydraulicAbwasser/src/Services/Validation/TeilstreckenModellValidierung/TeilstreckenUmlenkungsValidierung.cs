/*
 * Checks the angles at which flow-path sections meet and reports each violation as an error-level
 * message. Execute walks the model's flow-path sections, and for each one ValidiereTeilstrecke
 * checks every incoming section against the section itself and every pair of incoming sections
 * against each other. Angles come from WinkelErkennungsRegel, and no message is produced when no
 * angle can be determined. The media of the sections decide which rule applies: the angle must be
 * at most a right angle, or greater than one with some right-angle exemptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Utilities;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;


namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung
{
    internal class TeilstreckenUmlenkungsValidierung : AbwasserTeilstreckenModellValidationRule
    {
        /// <summary>
        /// The options argument is not read; messages from all sections are concatenated in the
        /// order of FließwegTeilstrecken.
        /// </summary>
        public override IEnumerable<IMessage> Execute(AbwasserTeilstreckenModell teilstreckenModell,
            AbwasserErfassungsOptionen abwasserErfassungsOptionen)
        {
            var messages = new List<IMessage>();
            foreach (var teilstrecke in (teilstreckenModell.FließwegTeilstrecken))
            {
                messages.AddRange(ValidiereTeilstrecke(teilstrecke));
            }

            return messages;
        }

        /// <summary>
        /// The incoming sections are materialized once so that the outer and inner loops enumerate
        /// the same array.
        /// </summary>
        internal IEnumerable<IMessage> ValidiereTeilstrecke(Teilstrecke teilstrecke)
        {
            var eingehendeTeilstrecke = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.ToArray();
            var messages = new List<IMessage>();
            foreach (var eingehend in eingehendeTeilstrecke)
            {
                var message = ValidiereVerbundeneTeilstrecken(eingehend, teilstrecke);
                if (message != null)
                {
                    messages.Add(message);
                }

                // Yields only the elements after the current one, so each unordered pair is
                // checked once: for incoming [A, B, C] the pairs are (A, B), (A, C) and (B, C). If
                // the same section appears twice, SkipWhile stops at its first occurrence.
                foreach (var eingehend2 in eingehendeTeilstrecke.SkipWhile(ts => ts != eingehend).Skip(1).ToArray())
                {
                    message = ValidiereEingehendeTeilstrecken(eingehend, eingehend2);
                    if (message != null)
                    {
                        messages.Add(message);
                    }
                }
            }

            return messages;
        }

        /// <summary>
        /// Only an incoming section whose medium is not Abwasser is checked. Any other incoming
        /// section, or a missing angle, yields null.
        /// </summary>
        private IMessage ValidiereVerbundeneTeilstrecken(Teilstrecke eingehend, Teilstrecke abgehend)
        {
            if (eingehend.Medium != Medium.Abwasser)
            {
                var winkel = WinkelErkennungsRegel.TryBestimmeWinkelZwischenVerbundenenTeilstrecken(eingehend, abgehend);

                if (winkel.HasValue)
                {
                    // A non-Abwasser section flowing into another non-Abwasser section must turn
                    // by at most a right angle. A non-Abwasser section flowing into an Abwasser
                    // section must exceed a right angle.
                    if (abgehend.Medium != Medium.Abwasser)
                    {
                        return ValidiereKleinerGleich90Grad(winkel.Value, eingehend, abgehend);
                    }

                    return ValidiereGrößer90Grad(winkel.Value, eingehend, abgehend);
                }
            }

            return null;
        }

        /// <summary>
        /// A pair is skipped only when both sections are Abwasser, so the two branches apply the
        /// same greater-than-90 check whenever at least one side is not Abwasser.
        /// </summary>
        private IMessage ValidiereEingehendeTeilstrecken(Teilstrecke eingehend1, Teilstrecke eingehend2)
        {
            if (eingehend1.Medium != Medium.Abwasser)
            {
                var winkel =
                    WinkelErkennungsRegel.TryBestimmeWinkelZwischenEingehendenTeilstrecken(eingehend1, eingehend2);

                if (winkel.HasValue)
                {
                    return ValidiereGrößer90Grad(winkel.Value, eingehend1, eingehend2);
                }
            }
            else
            {
                if (eingehend2.Medium != Medium.Abwasser)
                {
                    var winkel = WinkelErkennungsRegel.TryBestimmeWinkelZwischenEingehendenTeilstrecken(eingehend1,
                        eingehend2);

                    if (winkel.HasValue)
                    {
                        return ValidiereGrößer90Grad(winkel.Value, eingehend1, eingehend2);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null at or below a right angle; anything larger becomes an error naming both
        /// sections.
        /// </summary>
        private IMessage ValidiereKleinerGleich90Grad(Winkel winkel, Teilstrecke teilstrecke1,
            Teilstrecke teilstrecke2)
        {
            if (winkel <= Winkel.RechterWinkel)
            {
                return null;
            }

            var teilstrecken = new[] { teilstrecke1, teilstrecke2 };

            // F0 rounds to whole degrees, so 120.4 degrees is shown as "120".
            var winkelWert = winkel.InGrad.ToString("F0");
            var winkelWertStr = Winkel.RechterWinkel.InGrad.ToString("F0");
            return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecken,
                DitaTextFactory.AW_TeilstreckenWinkelKleiner90Grad(winkelWert, GetTeilstreckenBeschreibung(teilstrecke1),
                    GetTeilstreckenBeschreibung(teilstrecke2), winkelWertStr)), MessageLevel.Error);
        }

        /// <summary>
        /// Returns null above a right angle. An angle below a right angle always produces an error,
        /// and exactly a right angle produces one unless an exemption below applies.
        /// </summary>
        private IMessage ValidiereGrößer90Grad(Winkel winkel, Teilstrecke eingehendeTeilstrecke1,
            Teilstrecke teilstrecke2)
        {
            var winkelLoc = winkel.InGrad.ToString("F0");
            var winkelWertStr = Winkel.RechterWinkel.InGrad.ToString("F0");

            if (winkel > Winkel.RechterWinkel)
            {
                return null;
            }
            // A right angle is accepted when either section is an Einzelanschlussleitung.
            if (winkel == Winkel.RechterWinkel)
            {
                if (eingehendeTeilstrecke1.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung
                    || teilstrecke2.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung)
                {
                    return null;
                }

                // The count check guards Single(), which would throw on zero or several outgoing
                // sections. With exactly one outgoing section, a right angle is also accepted when
                // either section is a Fallleitung and that outgoing section has a non-default
                // OrientierungsTyp.
                if (eingehendeTeilstrecke1.AuslegungsFall.AbgehendeTeilstrecken.Count() == 1)
                {
                    if (eingehendeTeilstrecke1.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung
                        || teilstrecke2.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung)
                    {
                        if (eingehendeTeilstrecke1.AuslegungsFall.AbgehendeTeilstrecken.Single().OrientierungsTyp !=
                            default(StreckenOrientierungsTyp))
                        {
                            return null;
                        }
                    }
                }
            }

            var teilstrecken = new[] { eingehendeTeilstrecke1, teilstrecke2 };

            return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecken,
                DitaTextFactory.AW_TeilstreckenWinkelGroesser90Grad(winkelLoc,
                    GetTeilstreckenBeschreibung(eingehendeTeilstrecke1), GetTeilstreckenBeschreibung(teilstrecke2),
                    winkelWertStr)), MessageLevel.Error);
        }

        /// <summary>
        /// Produces a quoted medium-type label such as 'Medium-Typ'. If TeilstreckenTyp is null,
        /// the null-conditional leaves the part after the hyphen empty.
        /// </summary>
        private string GetTeilstreckenBeschreibung(Teilstrecke teilstrecke)
        {
            return $"'{teilstrecke.Medium.GetDescription()}-{teilstrecke.Merkmale.TeilstreckenTyp?.GetDescription()}'";
        }
    }
}
