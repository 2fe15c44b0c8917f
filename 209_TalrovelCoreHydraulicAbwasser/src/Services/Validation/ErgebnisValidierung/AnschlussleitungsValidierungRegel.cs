/*
 * Checks the connection pipes at the upstream start of each wastewater flow path and reports rule
 * violations as messages. Execute picks the flow paths whose medium can be ventilated, then takes
 * the leading run of single and collective connection pipes from each. Validate splits that run
 * into ventilated and unventilated pipes and applies length, deflection and vertical-offset limits
 * to each group. Every check skips its message when each checked pipe section is flagged as having
 * a DU value of 0, and checks on an empty array never report anything.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    public class AnschlussleitungsValidierungRegel : ServiceRule, IAbwasserResultValidationRule
    {
        /// <summary>
        /// Passes the rule's identifier and its human-readable description to the ServiceRule base.
        /// </summary>
        public AnschlussleitungsValidierungRegel() :
            base("Abwasserteilstreckenvalidierung", "Validierung von Einzel- und Sammelanschlussleitungen")
        {
        }

        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            // The cast throws if the result is not a wastewater design result, so this rule can
            // only run on wastewater results.
            var result = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

            var messages = new List<IMessage>();

            foreach (var fließweg in result.Fließwege.Where(f => f.Medium.IstBelüftbaresAbwasserMedium()))
            {
                // Only the leading run of connection pipes in flow direction is checked; see
                // GetLeitungen.
                var anschlussleitungen = GetLeitungen(fließweg.TeilstreckenInFließrichtung(), TeilstreckenTyp.Abwasser.Einzelanschlussleitung, TeilstreckenTyp.Abwasser.Sammelanschlussleitung);
                var positionValidation = Validate(anschlussleitungen);
                var messagesArray = positionValidation.ToArray();

                // Paths without violations add nothing, so an empty list means every checked path
                // passed.
                if (messagesArray.Any())
                {
                    messages.AddRange(messagesArray);
                }
            }

            return messages;
        }

        /// <summary>
        /// Überprüft die Längen, Umlenkung und den vertikalen Versatz.
        /// </summary>
        /// <param name="teilstrecken">Teilstrecken des Fließwegs in Fließrichtung</param>
        /// <returns>ggf. Messages, falls was nicht stimmt</returns>
        private IEnumerable<IMessage> Validate(AbwasserTeilstrecke[] teilstrecken)
        {
            // Messages from the separate checks accumulate here, so one flow path can report
            // several violations.
            var messages = new List<IMessage>();

            //Überprüfung der Länge von belüfteten Einzelanschlussleitungen
            var belüfteteEinzelzuleitungen = GetLeitungen(teilstrecken, TeilstreckenTyp.Abwasser.Einzelanschlussleitung)
                .ToArray().Where(ts => ts.AuslegungsFall.GetAbwasserDaten().IstBelüftet).ToArray();
            // GetLeitungen keeps only the leading single connection pipes and stops at the first
            // collective pipe, so the 10 m limit applies only to ventilated single pipes before
            // that point.
            messages.AddRange(ValidateLängeBelüfteteEinzelzuleitung(belüfteteEinzelzuleitungen));

            //Überprüfung des vertikalen Versatzes von belüfteten Einzel- und Sammelanschlussleitungen
            var belüfteteSalUndEal = GetLeitungen(teilstrecken, TeilstreckenTyp.Abwasser.Einzelanschlussleitung, TeilstreckenTyp.Abwasser.Sammelanschlussleitung).ToArray();

            // If even one pipe in the run is ventilated, the vertical offset of the whole run is
            // checked against the 3 m limit for ventilated pipes.
            if (belüfteteSalUndEal.Any(l => l.AuslegungsFall.GetAbwasserDaten().IstBelüftet))
            {
                messages.AddRange(ValidateVertikalenVersatzBelüftet(belüfteteSalUndEal));
            }

            //Überprüfung von verschiedenen Kriterien von Einzel- und Sammelanschlussleitungen welche nicht belüftet sind
            var unbelüfteteSalUndEal = belüfteteSalUndEal
                .Where(ts => !ts.AuslegungsFall.GetAbwasserDaten().IstBelüftet).ToArray();
            // The unventilated subset is checked for deflection, length and vertical offset,
            // whether or not a ventilated pipe was also present.
            messages.AddRange(ValidateUnbelüfteteSammelanschlussUndEinzelzuleitungen(unbelüfteteSalUndEal));

            return messages;
        }

        private IEnumerable<IMessage> ValidateUnbelüfteteSammelanschlussUndEinzelzuleitungen(AbwasserTeilstrecke[] unbelüfteteSalUndEal)
        {
            var messages = new List<IMessage>();

            // These three checks run independently, so an unventilated run can produce up to three
            // messages.
            messages.AddRange(ValidateUmlenkung(unbelüfteteSalUndEal));
            messages.AddRange(ValidateLängeUnbelüfteteSammelanschlussUndEinzelzuleitungen(unbelüfteteSalUndEal));
            messages.AddRange(ValidateVertikalenVersatzUnbelüftet(unbelüfteteSalUndEal));
            return messages;
        }

        internal IEnumerable<IMessage> ValidateLängeUnbelüfteteSammelanschlussUndEinzelzuleitungen(AbwasserTeilstrecke[] unbelüfteteSalUndEal)
        {
            // The single-pipe limit is checked first, and only against the unventilated single
            // connection pipes.
            var unbelüfteteEinzelzuleitungen = unbelüfteteSalUndEal.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung).ToArray();

            var robustnessMessage = ValidateLängeUnbelüfteteEinzelzuleitung(unbelüfteteEinzelzuleitungen);

            var messages = robustnessMessage.ToArray();

            // A single-pipe length violation is returned alone, so the total-length and DN 70
            // checks only run when it passes.
            if (messages.Any())
            {
                return messages;
            }

            // The 10 m total covers single and collective pipes together. Example: 3 m plus 8 m
            // gives 11 m, which is reported unless every section has a DU value of 0.
            var länge = unbelüfteteSalUndEal.Sum(l => l.Länge);

            if (länge > Länge.FromMeter(10) && !AlleTeilstreckenHabenDuWert0(unbelüfteteSalUndEal))
            {
                var länge4 = Länge.FromMeter(10);

                var lengthGlobalized = LängeMGlobalizer.Global.GetDisplayString(länge);
                IMessage message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(unbelüfteteSalUndEal,
                    Messages.Services.DitaTextFactory.AW_ObjektZuFallleitungtLaengeUnbelueftet(länge4.GetGlobalDisplayStringInM(), lengthGlobalized)));
                return new[] { message };
            }

            // TakeWhile stops at the first pipe larger than DN 70, so only the leading
            // small-diameter part counts. Example: 3 m DN 50, 2 m DN 70 and 4 m DN 100 give
            // länge70 = 5 m, which exceeds 4 m.
            var restlicheTeilstrecken = unbelüfteteSalUndEal.TakeWhile(l => l.Rohr.Nennweite <= 70.0).ToArray();
            var länge70 = restlicheTeilstrecken.Sum(el => el.Länge);

            if (länge70 > Länge.FromMeter(4))
            {
                // The DU-value exemption here tests all unventilated pipes, not only the DN 70
                // prefix.
                if (unbelüfteteSalUndEal.Any(l => l.Rohr.Nennweite <= 70.0) && !AlleTeilstreckenHabenDuWert0(unbelüfteteSalUndEal))
                {
                    IMessage message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(restlicheTeilstrecken,
                        Messages.Services.DitaTextFactory.AW_ObjektbisEndeDN70Unbelueftet(Länge.FromMeter(4).GetGlobalDisplayStringInM(), LängeMGlobalizer.Global.GetDisplayString(länge70), Länge.FromMeter(10).GetGlobalDisplayStringInM())));
                    return new[] { message };
                }
            }

            return Enumerable.Empty<IMessage>();
        }

        /// <summary>
        /// All returns true for an empty sequence, so an empty array counts as exempt and produces
        /// no message.
        /// </summary>
        private bool AlleTeilstreckenHabenDuWert0(IEnumerable<AbwasserTeilstrecke> teilstrecken) => teilstrecken.All(ts => ts.AuslegungsFall.GetAbwasserDaten().IstTeilstreckeMitDuWert0);

        internal IEnumerable<IMessage> ValidateLängeBelüfteteSammelanschlussUndEinzelzuleitungen(AbwasserTeilstrecke[] belüfteteSammelanschlussUndEinzelzuleitungen)
        {
            // Sums every section's length. The message shows the total formatted with two decimals
            // and a metre suffix, in the current culture.
            var länge = belüfteteSammelanschlussUndEinzelzuleitungen.Sum(el => el.Länge);

            if (länge > Länge.FromMeter(10) && !AlleTeilstreckenHabenDuWert0(belüfteteSammelanschlussUndEinzelzuleitungen))
            {
                IMessage message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(belüfteteSammelanschlussUndEinzelzuleitungen,
                    Messages.Services.DitaTextFactory.AW_ObjektZuFallleitungtLaengeBelueftet(länge.InMeter.ToString("F2") + " m")));
                return new[] { message };
            }

            return Enumerable.Empty<IMessage>();
        }

        internal IEnumerable<IMessage> ValidateLängeBelüfteteEinzelzuleitung(AbwasserTeilstrecke[] teilstreckenArray)
        {
            // Sums the ventilated single connection pipes of one flow path and reports when the
            // total exceeds 10 m.
            var länge = teilstreckenArray.Sum(el => el.Länge);

            if (länge > Länge.FromMeter(10) && !AlleTeilstreckenHabenDuWert0(teilstreckenArray))
            {
                IMessage message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstreckenArray,
                    Messages.Services.DitaTextFactory.AW_EinzelanschlussleitungLaengeBelueftet(Länge.FromMeter(10).GetGlobalDisplayStringInM(), LängeMGlobalizer.Global.GetDisplayString(länge))));
                return new[] { message };
            }

            return Enumerable.Empty<IMessage>();
        }

        internal IEnumerable<IMessage> ValidateLängeUnbelüfteteEinzelzuleitung(AbwasserTeilstrecke[] teilstreckenArray)
        {
            var länge = teilstreckenArray.Sum(el => el.Länge);

            // Unventilated single connection pipes are limited to 4 m. The message also shows the
            // 10 m total limit for unventilated runs.
            if (länge > Länge.FromMeter(4) && !AlleTeilstreckenHabenDuWert0(teilstreckenArray))
            {
                IMessage message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstreckenArray,
                    Messages.Services.DitaTextFactory.AW_EinzelanschlussleitungLaengeUnbelueftet(Länge.FromMeter(4).GetGlobalDisplayStringInM(), länge.GetGlobalDisplayStringInM(), Länge.FromMeter(10).GetGlobalDisplayStringInM())));
                return new[] { message };
            }

            return Enumerable.Empty<IMessage>();
        }

        internal IEnumerable<IMessage> ValidateUmlenkung(AbwasserTeilstrecke[] unbelüfteteAnschlussleitungen)
        {
            // If any section is ventilated, the deflection check is skipped entirely.
            if (unbelüfteteAnschlussleitungen.Any(ts => ts.AuslegungsFall.GetAbwasserDaten().IstBelüftet))
            {
                return Enumerable.Empty<IMessage>();
            }

            var umlenkung = CalculateUmlenkung(unbelüfteteAnschlussleitungen);

            // The total must exceed 270.5 degrees to be reported. Example: three 90° bends give
            // exactly 270 and pass; adding one 15° bend gives 285 and fails.
            if (umlenkung > 270.5)
            {
                IMessage message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(unbelüfteteAnschlussleitungen,
                    Messages.Services.DitaTextFactory.AW_ObjektZuFallleitungUmlenkungUnbelueftet(umlenkung.ToString("F0") + "°")));
                return new[] { message };
            }

            return Enumerable.Empty<IMessage>();
        }

        internal IEnumerable<IMessage> ValidateVertikalenVersatzUnbelüftet(AbwasserTeilstrecke[] unbelüfteteAnschlussleitungen)
        {
            var vertikalerVersatz = BerechneVertikalerVersatz(unbelüfteteAnschlussleitungen);

            // Unventilated runs may drop at most 1 m vertically.
            return ValidiereVertikalenVersatz(vertikalerVersatz, Länge.FromMeter(1.0), false, unbelüfteteAnschlussleitungen);
        }

        internal IEnumerable<IMessage> ValidateVertikalenVersatzBelüftet(AbwasserTeilstrecke[] belüfteteAnschlussleitungen)
        {
            var vertikalerVersatz = BerechneVertikalerVersatz(belüfteteAnschlussleitungen);

            // Ventilated runs may drop up to 3 m vertically.
            return ValidiereVertikalenVersatz(vertikalerVersatz, Länge.FromMeter(3.0), true, belüfteteAnschlussleitungen);
        }

        private List<IMessage> ValidiereVertikalenVersatz(Länge vertikalerVersatz, Länge grenzwert, bool belüftet, AbwasserTeilstrecke[] teilstrecken)
        {
            var messages = new List<IMessage>();

            // Both flags produce one message that covers the whole array. The unventilated text
            // additionally shows the 10 m length limit.
            if (vertikalerVersatz > grenzwert && !AlleTeilstreckenHabenDuWert0(teilstrecken))
            {
                DitaText message;
                if (!belüftet)
                {
                    string heightString = LängeMGlobalizer.Global.GetDisplayString(vertikalerVersatz);
                    message = Messages.Services.DitaTextFactory.AW_ObjektZuFallleitungHoeheUnbeluefet(grenzwert.GetGlobalDisplayStringInM(), heightString, Länge.FromMeter(10.0).GetGlobalDisplayStringInM());
                }
                else
                {
                    string heightString = LängeMGlobalizer.Global.GetDisplayString(vertikalerVersatz);
                    message = Messages.Services.DitaTextFactory.AW_ObjektZuFallleitungHoeheBelueftet(grenzwert.GetGlobalDisplayStringInM(), heightString);
                }

                messages.Add(MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecken, message)));
            }

            return messages;
        }

        private Länge BerechneVertikalerVersatz(AbwasserTeilstrecke[] anschlussleitungen)
        {
            Länge vertikalerVersatz = Länge.Zero;
            Länge horizontalerVersatz;
            Länge versatz;

            foreach (var teilstrecke in anschlussleitungen)
            {
                // Only the vertical share of each section's offset is used. The horizontal result
                // is discarded, and the vertical parts add up over all sections.
                VersatzBerechnung.BerechneHorizontalenUndVertikalenVersatz(teilstrecke, out horizontalerVersatz, out versatz);
                vertikalerVersatz += versatz;
            }

            return vertikalerVersatz;
        }

        private double CalculateUmlenkung(AbwasserTeilstrecke[] teilstrecken)
        {
            // Each section reports counts of standard fitting angles. Example: two 45° and one 90°
            // fitting give 2*45 + 1*90 = 180 degrees.
            int anzahl15 = teilstrecken.Sum(ts => ts.Merkmale.AnzahlWinkel15Grad);
            int anzahl30 = teilstrecken.Sum(ts => ts.Merkmale.AnzahlWinkel30Grad);
            int anzahl45 = teilstrecken.Sum(ts => ts.Merkmale.AnzahlWinkel45Grad);
            int anzahl70 = teilstrecken.Sum(ts => ts.Merkmale.AnzahlWinkel70Grad);
            int anzahl90 = teilstrecken.Sum(ts => ts.Merkmale.AnzahlWinkel90Grad);

            var umlenkung = anzahl15 * 15.0 + anzahl30 * 30.0 + anzahl45 * 45.0 + anzahl70 * 70.0 + anzahl90 * 90.0;

            Winkel verzweigungsWinkels = Winkel.Zero;

            foreach (var teilstrecke in teilstrecken)
            {
                // Branch fittings on the last section in the array are not counted, so only
                // branches between connection pipes add to the deflection.
                if (teilstrecken.Last() != teilstrecke)
                {
                    foreach (VerzweigungsSegment verzweigungsSegment in teilstrecke.Einbauteile.OfType<VerzweigungsSegment>())
                    {
                        // A branch fitting whose angle cannot be determined adds nothing to the
                        // total.
                        verzweigungsWinkels += verzweigungsSegment.ParentBauteil.TryGetAbzweigWinkel(verzweigungsSegment) ?? Winkel.Zero;
                    }
                }
            }

            // Fitting angles and branch angles are both in degrees and add up to the value
            // compared with the 270.5 limit.
            return umlenkung + verzweigungsWinkels.InGrad;
        }

        private AbwasserTeilstrecke[] GetLeitungen(IEnumerable<AbwasserTeilstrecke> teilstrecken, params TeilstreckenTyp.Abwasser[] teilstreckenTypen)
        {
            // TakeWhile stops at the first section of any other type, so matching sections that
            // come after it are ignored. If the first section does not match, the result is empty.
            return teilstrecken.TakeWhile(t => teilstreckenTypen.Contains((TeilstreckenTyp.Abwasser)t.Merkmale.TeilstreckenTyp.Value)).ToArray();
        }
    }
}
