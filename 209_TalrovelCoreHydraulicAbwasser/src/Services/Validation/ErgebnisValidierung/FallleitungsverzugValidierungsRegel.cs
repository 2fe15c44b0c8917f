/*
 * Checks wastewater design results for offsets in drain stacks. Offset information comes from the
 * free-surface flow paths through FallleitungsVerzugsInfoService, which uses VersatzBerechnung.
 * ValidiereVerzug checks each offset on its own. It measures how far disallowed inflows sit from
 * the offset's start and end, with limits chosen by the stack height and the offset length.
 * Afterwards each distinct offset segment is reported once more as a warning, grouped by whether
 * it was sized with Prandtl-Colebrook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
    internal class FallleitungsverzugValidierungsRegel : ServiceRule, IAbwasserResultValidationRule
    {
        private IAbwasserVersatzBerechnung _versatzBerechnung;
        /// <summary>
        /// Created on first read, so a default AbwasserVersatzBerechnung is used unless another one
        /// is assigned before Execute runs. Assigning null makes the next read create a fresh
        /// default.
        /// </summary>
        public IAbwasserVersatzBerechnung VersatzBerechnung
        {
            get => _versatzBerechnung ?? (_versatzBerechnung = new AbwasserVersatzBerechnung());
            set => _versatzBerechnung = value;
        }

        /// <summary>
        /// Offsets longer than this get distance checks that can raise errors. Offsets up to and
        /// including this length only get an information message when they have disallowed inflows.
        /// </summary>
        public static readonly Länge MaximaleVerzugsLängeFürDimensionierungAlsFallleitung = Länge.FromMeter(2);

        public FallleitungsverzugValidierungsRegel()
            : base("Fallleitungsverzügevalidierung", "Validierung von Fallleitungsverzügen")
        {
        }

        public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
        {
            // The cast throws if the result is not a wastewater result. Only free-surface flow
            // paths are passed on to the info service.
            var abwasserErg = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;
            var fallleitungsVerzugsInfoService = new FallleitungsVerzugsInfoService(VersatzBerechnung);
            // Materialized because the infos are enumerated twice: once for the per-offset checks
            // and once for the summary warnings.
            var fallleitungsInfos = fallleitungsVerzugsInfoService
                .ErmittleFallleitungsVerzugsInfos(abwasserErg.Fließwege.OfType<IFreispiegelFließweg>()).ToArray();

            var messages = new List<IMessage>();
            foreach (var verzugsInfo in fallleitungsInfos)
            {
                messages.AddRange(ValidiereVerzug(verzugsInfo));
            }

            //Sonderfall: Verzug ist als Fallleitung bemessen
            var alleVerzugsTeilstrecken = fallleitungsInfos.SelectMany(vz => vz.VerzugsTeilstrecken).Distinct().ToArray();
            // Distinct counts a segment shared by several offsets only once. The two groups below
            // split this set, so each offset segment appears in exactly one of the two warnings.
            if (alleVerzugsTeilstrecken.Any())
            {
                //Warnung wenn Prandtl-Colebrook gewählt ist
                var dimesnioniertMitPC = alleVerzugsTeilstrecken
                    .Where(ts => ts.AuslegungsFall.GetAbwasserDaten().IstDimensioniertNachPrandtlColebrook).ToArray();
                if (dimesnioniertMitPC.Any())
                {
                    messages.Add(MessageFactory.CreateMessage(new InvalidTeilstreckenException(dimesnioniertMitPC,
                        DitaTextFactory.AW_FallleitungsverzugsBemessungStandard()), MessageLevel.Warning));
                }

                //Warnung wenn Geberit gewählt ist
                var dimesnioniertMitGeberit = alleVerzugsTeilstrecken.Except(dimesnioniertMitPC).ToArray();
                if (dimesnioniertMitGeberit.Any())
                {
                    messages.Add(MessageFactory.CreateMessage(new InvalidTeilstreckenException(dimesnioniertMitGeberit,
                        DitaTextFactory.AW_FallleitungsverzugsBemessungGeberit()), MessageLevel.Warning));
                }
            }

            return messages;
        }

        private IEnumerable<IMessage> ValidiereVerzug(FallleitungsVerzugsInfo verzugsInfo)
        {
            // The segments are enumerated several times below, so an existing
            // AbwasserTeilstrecke[] is reused rather than copied.
            var verzSplls = verzugsInfo.VerzugsTeilstrecken as AbwasserTeilstrecke[] ??
                            verzugsInfo.VerzugsTeilstrecken.ToArray();
            var verzLength = verzSplls.Sum(ts => ts.Länge);
            var ergebnisMessages = new List<IMessage>();

            //Abfrage ob auch Abwasser belüftet wird.
            if (verzSplls.All(ts => !ts.Medium.IstBelüftbaresAbwasserMedium()))
            {
                return ergebnisMessages;
            }

            //wenn Fallleitungshöhe weniger als 10m keine Prüfung.
            if (verzugsInfo.ZuBerücksichtigendeFallleitungsHöhe < Länge.FromMeter(10))
            {
                return ergebnisMessages;
            }

            if (verzLength > MaximaleVerzugsLängeFürDimensionierungAlsFallleitung)
            {
                var ersteTeilstreckeMitEinleitung =
                    verzSplls.FirstOrDefault(ts => GetUnzulässigeEinleitungen(ts).Any());
                // Stays null when no segment has a disallowed inflow, which skips the
                // start-distance error below.
                Länge? längeBisZurÜbergabeInsAnschlussort = null;
                if (ersteTeilstreckeMitEinleitung != null)
                {
                    // Sums the segments before the first one with inflows, leaving that segment
                    // out. For example, lengths 0.5, 0.8 and 1.2 m with inflows on the second
                    // segment give 0.5 m.
                    var tssBisZurEinleitung = verzSplls.TakeWhile(ts => ts != ersteTeilstreckeMitEinleitung);
                    längeBisZurÜbergabeInsAnschlussort = tssBisZurEinleitung.Sum(ts => ts.Länge);
                }

                // Above 22 m of stack height the minimum start distance is 1.5 m. At exactly 22 m
                // the 1 m limit of the else branch applies.
                if (verzugsInfo.ZuBerücksichtigendeFallleitungsHöhe > Länge.FromMeter(22))
                {
                    if (längeBisZurÜbergabeInsAnschlussort != null &&
                        längeBisZurÜbergabeInsAnschlussort < Länge.FromMeter(1.5))
                    {
                        ergebnisMessages.Add(MessageFactory.CreateMessage(
                            new InvalidTeilstreckenException(GetUnzulässigeEinleitungen(ersteTeilstreckeMitEinleitung),
                                DitaTextFactory.AW_FallleitungsverzugEinleitungGrößer22m()), MessageLevel.Error));
                    }
                }
                else
                {
                    if (längeBisZurÜbergabeInsAnschlussort != null && längeBisZurÜbergabeInsAnschlussort < Länge.FromMeter(1))
                    {
                        ergebnisMessages.Add(MessageFactory.CreateMessage(
                            new InvalidTeilstreckenException(GetUnzulässigeEinleitungen(ersteTeilstreckeMitEinleitung),
                                DitaTextFactory.AW_FallleitungsverzugEinleitung10bis22m()), MessageLevel.Error));
                    }
                }

                Länge? otherwiseLength = null;
                var letzteTeilstreckeMitEinleitung = verzSplls.LastOrDefault(ts => GetUnzulässigeEinleitungen(ts).Any());
                if (letzteTeilstreckeMitEinleitung != null)
                {
                    // Walks back from the end up to the last segment with inflows and includes
                    // that segment. In the 0.5, 0.8, 1.2 m example this gives 1.2 + 0.8 = 2.0 m,
                    // so no end error is raised, while the start distance of 0.5 m is below both
                    // limits.
                    var otwStrecken =
                        verzSplls
                            .Reverse().TakeWhile(ts => ts != letzteTeilstreckeMitEinleitung)
                            .Concat(new[] { letzteTeilstreckeMitEinleitung })
                        ;
                    otherwiseLength = otwStrecken.Sum(ts => ts.Länge);
                }

                // Checked whatever the stack height, so one offset can yield both a start error
                // and an end error. When only one segment has inflows, the first and last segments
                // are the same.
                if (otherwiseLength != null && otherwiseLength < Länge.FromMeter(1))
                {
                    ergebnisMessages.Add(MessageFactory.CreateMessage(
                        new InvalidTeilstreckenException(GetUnzulässigeEinleitungen(letzteTeilstreckeMitEinleitung),
                            DitaTextFactory.AW_FallleitungsverzugAusleitungGrößer10m()), MessageLevel.Error));
                }

            }
            else
            {
                // For short offsets, disallowed inflows anywhere in the offset are collected
                // without duplicates and reported only as information.
                var falscheEinleitungen = verzSplls.SelectMany(GetUnzulässigeEinleitungen).Distinct().ToArray();
                if (falscheEinleitungen.Any())
                {
                    ergebnisMessages.Add(MessageFactory.CreateMessage(new InvalidTeilstreckenException(
                            falscheEinleitungen,
                            DitaTextFactory.AW_FallleitungsverzugKleinerGleich2m()),
                        MessageLevel.Information));
                }
            }

            return ergebnisMessages;
        }

        /// <summary>
        /// A disallowed inflow is an incoming segment of this segment's design case that carries
        /// collecting wastewater medium, is not itself a stack or offset segment, and does not have
        /// a DU value of zero.
        /// </summary>
        private IEnumerable<Teilstrecke> GetUnzulässigeEinleitungen(Teilstrecke teilstrecke)
        {
            return teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Where(ts =>
                ts.Medium.IstAbwasserSammelMedium() &&
                !ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug() &&
                !ts.AuslegungsFall.GetAbwasserDaten().IstTeilstreckeMitDuWert0);
        }
    }
}
