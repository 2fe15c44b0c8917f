/*
 * Chooses a pipe for a single-connection wastewater section from a list of available pipes and
 * writes the chosen pipe, the reason and any warning to the section. For foul water,
 * DimensioniereSchmutzwasserTeilstrecke first enforces the drainage object's minimum connection
 * size, which can shorten the pipe array passed by ref. It then either checks each pipe
 * hydraulically by Prandtl-Colebrook or picks a size from Tabelle6 or from the largest incoming
 * pipe. Rainwater sections share the minimum-size step and then hand over to the collector-line
 * strategy. When no pipe satisfies a rule, the last array entry is written together with a
 * warning.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien
{
    /// <summary>
    /// The methods treat verfügbareRohre as ordered from smallest to largest: First, Last and
    /// SkipWhile stand for the smallest pipe, the largest pipe and the cut-off below a minimum
    /// size.
    /// </summary>
    public class EinzelanschlussleitungDimensionierungsStrategie : AbwasserTeilstreckenTypDimenionierungsStrategie
    {
        /// <summary>
        /// One row of Tabelle6, pairing an upper bound for a fixed connection value with the
        /// nominal size it requires.
        /// </summary>
        private class DuNennweite
        {
            public DuNennweite(Volumenstrom duWert, int nennweite)
            {
                DuWert = duWert;
                Nennweite = nennweite;
            }

            public Volumenstrom DuWert { get; }
            public int Nennweite { get; }
        }

        /// <summary>
        /// Rows must stay in ascending DuWert order, because the lookup takes the first row whose
        /// DuWert is at least the given value. For example, 1.6 l/s skips 0.6 and 1.5, stops at 1.8
        /// and yields 90.
        /// </summary>
        private static readonly DuNennweite[] Tabelle6 =
        {
            new DuNennweite(Volumenstrom.FromLtrProSek(0.6), 50),
            new DuNennweite(Volumenstrom.FromLtrProSek(1.5), 56),
            new DuNennweite(Volumenstrom.FromLtrProSek(1.8), 90),
            new DuNennweite(Volumenstrom.FromLtrProSek(2.0), 100)
        };

        /// <summary>
        /// A fixed connection value above this limit forces Prandtl-Colebrook sizing. A value
        /// between 2.0 and 2.5 l/s matches no row of Tabelle6 and falls back to its last row.
        /// </summary>
        private readonly Volumenstrom _maxVolumenstromNachTabelle6 = Volumenstrom.FromLtrProSek(2.5);

        internal void DimensioniereSchmutzwasserTeilstrecke(AbwasserTeilstrecke teilstrecke, IRohr größtesEingehendesRohr,
            IRohr[] verfügbareRohre, Verhältnis gefälle, Verhältnis füllungsGrad)
        {
            // On failure the called method has already written a result with a warning, so nothing
            // else may overwrite it. On success the array may have lost the pipes below the
            // minimum size, and both branches below work only on the remaining pipes.
            if(!KannAnschlussNennweiteEingehaltenWerden(teilstrecke,größtesEingehendesRohr,ref verfügbareRohre))
            {
                return;
            }

            string grundFürPrandtlColebrook;

            if(IstDimensionierungNachPrandtlColebrookErforderlich(teilstrecke,
                größtesEingehendesRohr,out grundFürPrandtlColebrook))
            {
                // The calculation basis is recorded on the section before sizing, so it is set
                // even when the sizing itself ends with a warning.
                teilstrecke.AuslegungsFall!.GetAbwasserDaten()
                        .QzulBerechnungsgrundlage = DimensionierungsGrundlagen.Abwasser
                            .QzulNachPrandtlColebrook;
                DimensioniereNachPrandtlColebrook(teilstrecke, größtesEingehendesRohr, verfügbareRohre,
                    gefälle, füllungsGrad, grundFürPrandtlColebrook);
            }
            else
            {
                teilstrecke.AuslegungsFall!.GetAbwasserDaten()
                    .QzulBerechnungsgrundlage = DimensionierungsGrundlagen.Abwasser
                        .QzulNachTabelle6;
                DimensioniereNachAnschlussNennweite(teilstrecke, größtesEingehendesRohr, verfügbareRohre);
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and the first match sets the reason. A ventilated section
        /// comes first. Next comes a fixed connection value above 2.5 l/s. Last is a section with
        /// neither an incoming pipe nor a drainage object, or one with an upstream section already
        /// sized by Prandtl-Colebrook. Example: an unventilated section whose fixed value is 3.0
        /// l/s gets the reason for a changed connection value.
        /// </summary>
        internal bool IstDimensionierungNachPrandtlColebrookErforderlich(AbwasserTeilstrecke teilstrecke,
            IRohr? größtesEingehendesRohr, out string grundFürPrandtlColebrook)
        {
            grundFürPrandtlColebrook = null;

            EntwässerungsObjekt duOderSaOderKnoten = null;

            // The drainage object is looked up only when no pipe flows in, so the fixed-value
            // check can only trigger on sections fed directly by a drainage object.
            if(größtesEingehendesRohr == null)
            {
                // SingleOrDefault throws if the section holds more than one EntwässerungsObjekt,
                // and it yields null if there is none.
                duOderSaOderKnoten = teilstrecke.Bauteile.OfType<EntwässerungsObjekt>().SingleOrDefault();
            }

            if(teilstrecke.AuslegungsFall!.GetAbwasserDaten().IstBelüftet)
            {
                grundFürPrandtlColebrook = DimensionierungsGrundlagen.Abwasser
                    .SchmutzwasserabflussQtotNachPrandtlColebrookWeilBelüftet;
            }
            else
            {
                if(duOderSaOderKnoten?.Merkmale.FestgelegterAnschlusswert != null
                   && duOderSaOderKnoten.Merkmale.FestgelegterAnschlusswert.Value > _maxVolumenstromNachTabelle6)
                {
                    grundFürPrandtlColebrook = DimensionierungsGrundlagen.Abwasser
                        .SchmutzwasserabflussQtotNachPrandtlColebrookWegenDuAnpassung;
                }
                else if((größtesEingehendesRohr == null && duOderSaOderKnoten == null)
                        || teilstrecke.AuslegungsFall!.EingehendeTeilstrecken.Any(ts => ts.AuslegungsFall!.GetAbwasserDaten().IstDimensioniertNachPrandtlColebrook))
                {
                    grundFürPrandtlColebrook = DimensionierungsGrundlagen.Abwasser
                        .SchmutzwasserabflussQtotNachPrandtlColebrook;
                }
            }

            return grundFürPrandtlColebrook != null;
        }

        /// <summary>
        /// The loop takes the first pipe that passes ErfülltRohrAlleAnforderungen. After every
        /// failed pipe, the reason is replaced by that check's reason for needing a bigger pipe. If
        /// every pipe fails, the reason and the message factory both come from the last pipe tried.
        /// </summary>
        private void DimensioniereNachPrandtlColebrook(AbwasserTeilstrecke teilstrecke, IRohr? größtesEingehendesRohr,
            IRohr[] verfügbareRohre, Verhältnis gefälle, Verhältnis füllungsGrad, string grundFürPrandtlColebrook)
        {
            IRohr ergebnisRohr = null;
            // This starting reason is kept only when the very first pipe passes. It depends on
            // whether the section is fed by a drainage object or by an incoming pipe.
            var duErfüllungenNachPrandtlColebrook = (größtesEingehendesRohr == null) 
                    ? DimensionierungsGrundlagen.Abwasser.AnschlussnennweiteEntwässerungsobjekt
                    : DimensionierungsGrundlagen.Abwasser.NachKleinstemVerfügbarenRohr;

            Func<IMessage> meldungWennKeinRohrPasstFactory = null;
            Volumenstrom? qmax = null;
            /*
             * Iteriere alle verfuegbaren Rohre vom kleinsten zum größten
             */

            foreach(var rohr in verfügbareRohre)
            {
                string grundFürGrößeresRohr;

                if(ErfülltRohrAlleAnforderungen(rohr, teilstrecke, größtesEingehendesRohr, gefälle, füllungsGrad,
                    grundFürPrandtlColebrook,out grundFürGrößeresRohr, out meldungWennKeinRohrPasstFactory, out qmax))
                {
                    ergebnisRohr = rohr;
                    break;
                }

                duErfüllungenNachPrandtlColebrook = grundFürGrößeresRohr;
            }

            IMessage meldungWennKeinRohrPasst = null;

            // When no pipe passes, the last, largest pipe is used. Its qmax is calculated again
            // here, because a pipe that fails the first check returns qmax as null.
            if(ergebnisRohr == null)
            {
                ergebnisRohr = verfügbareRohre.Last();
                meldungWennKeinRohrPasst = meldungWennKeinRohrPasstFactory();
                duErfüllungenNachPrandtlColebrook = CreateDimensionierungsGrundWennKeinRohrOk(
                    duErfüllungenNachPrandtlColebrook, verfügbareRohre, meldungWennKeinRohrPasst.Level);

                qmax = MaxSchmutzwasserabflussCalculator.BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(
                    innendurchMesser: ergebnisRohr.Innendurchmesser,
                    füllungsGrad: füllungsGrad,
                    gefälle: gefälle);
            }

            SchreibeTeilstreckenBerechnungsErgebnis(this, teilstrecke, ergebnisRohr, duErfüllungenNachPrandtlColebrook, qmax!.Value,
                meldungWennKeinRohrPasst);
        }

        /// <summary>
        /// The pipe must not be smaller than the largest incoming pipe, and then it must carry the
        /// flow by Prandtl-Colebrook. The result is true only when both checks pass. qmax is
        /// produced only when the second check runs, and the out reason and factory come from
        /// whichever check failed.
        /// </summary>
        private static bool ErfülltRohrAlleAnforderungen(IRohr rohr, Teilstrecke teilstrecke,
            IRohr? größtesEingehendesRohr, Verhältnis gefälleFürVerfügbaresRohr, Verhältnis füllungsGrad,
            string grundFürPrandtlColebrook, out string grundFürAuswahlEinesGrößerenRohres,
            out Func<IMessage>? meldungWennKeinRohrPasstFactory, out Volumenstrom? zulässigerSchmutzwasserabflussQmax)
        {
            zulässigerSchmutzwasserabflussQmax = null;

            /*
             * Prüfe Kriterien für ein größeres Rohr zuerst wegen der Meldung
             */
            if(!IstRohrGrößerOderGleichEingehendemRohr(rohr, teilstrecke, größtesEingehendesRohr,
                out grundFürAuswahlEinesGrößerenRohres, out meldungWennKeinRohrPasstFactory))
            {
                return false;
            }

            if(!IstRohrGroßGenugFürAbflussNachPrandtlColebrook(rohr, teilstrecke, gefälleFürVerfügbaresRohr, füllungsGrad,
                unterscheideInnenAußen: true, grundFürPrandtlColebrook,
                out grundFürAuswahlEinesGrößerenRohres,
                out meldungWennKeinRohrPasstFactory, out zulässigerSchmutzwasserabflussQmax))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sizes by nominal size alone and writes null for qmax. A section fed by a drainage object
        /// first applies the Tabelle6 minimum and then takes the smallest remaining pipe. A section
        /// with an incoming pipe takes the first pipe not smaller than that pipe's nominal size.
        /// </summary>
        private void DimensioniereNachAnschlussNennweite(AbwasserTeilstrecke teilstrecke, IRohr? größtesEingehendesRohr,
            IRohr[] verfügbareRohre)
        {
            IRohr ergebnisRohr;
            /* bei DU / SA: Anschlussnennweite einhalten
             * bei Knoten: Nennweite nicht kleiner als groesste eingehende Nennweite sonst warning!*/
            IMessage? meldungWennKeinRohrPasst = null;

            string duErfüllungenNachAnschlussnennweite;

            if(größtesEingehendesRohr == null)
            {
                // On failure the result and the warning are already written.
                if(!KannMindestNennweiteBeiEditiertemDuEingehaltenWerden(teilstrecke, ref verfügbareRohre))
                {
                    return;
                }

                ergebnisRohr = verfügbareRohre.First();
                duErfüllungenNachAnschlussnennweite = DimensionierungsGrundlagen.Abwasser
                    .AnschlussnennweiteEntwässerungsobjekt;
            }
            else
            {
                ergebnisRohr = TryGetErstesRohrDasNichtKleinerist(größtesEingehendesRohr.Nennweite, verfügbareRohre) ??
                               verfügbareRohre.Last();
                duErfüllungenNachAnschlussnennweite = DimensionierungsGrundlagen.Abwasser
                    .NachNennweiteVonEingehenderTeilstrecke;

                // This holds only when the fallback to the last pipe was used. Example: incoming
                // DN 125 with DN 100 as the largest available pipe gives DN 100 plus a warning
                // about the reduced size.
                if(ergebnisRohr.Nennweite < größtesEingehendesRohr.Nennweite)
                {
                    meldungWennKeinRohrPasst = MessageFactory.CreateMessage(
                        new InvalidTeilstreckenException(teilstrecke,
                            DitaTextFactory.NennweitenVerkleinerungEingehend(
                                ergebnisRohr.Nennweite.ToString(),
                                größtesEingehendesRohr.Nennweite.ToString())),
                        Messages.Contracts.MessageLevel.Warning);
                    duErfüllungenNachAnschlussnennweite = CreateDimensionierungsGrundWennKeinRohrOk(
                        duErfüllungenNachAnschlussnennweite, verfügbareRohre, meldungWennKeinRohrPasst.Level);
                }
            }

            SchreibeTeilstreckenBerechnungsErgebnis(this, teilstrecke, ergebnisRohr, duErfüllungenNachAnschlussnennweite, null, meldungWennKeinRohrPasst);
        }

        /// <summary>
        /// Kleinstes Rohr so dass gewählter DN nicht kleiner Anschlussnennweite (DU/SA)
        /// </summary>
        internal bool KannAnschlussNennweiteEingehaltenWerden(AbwasserTeilstrecke teilstrecke, 
            IRohr? größtesEingehendesRohr, ref IRohr[] verfügbareRohre)
        {
            // This applies only when no pipe flows in; otherwise the array stays unchanged and the
            // method returns true. Without a drainage object, or without a minimum value on it,
            // the minimum is 10. Example: a minimum of 50 with pipes DN 40, 50 and 70 picks DN 50
            // and shrinks the array to DN 50 and 70.
            if(größtesEingehendesRohr == null)
            {
                var abzweigNennweite = teilstrecke.Bauteile.OfType<IEntwässerungsObjekt>()
                                                   .SingleOrDefault()
                                                   ?.MindestAnschlussNennweite ?? 10;
                var mindestRohr = TryGetErstesRohrDasNichtKleinerist(abzweigNennweite, verfügbareRohre) ??
                                  verfügbareRohre.Last();

                // The chosen pipe is smaller only when every available pipe is below the minimum.
                // The largest pipe is then written with a warning, and false stops the caller.
                if(mindestRohr.Nennweite < abzweigNennweite)
                {
                    var meldungNichtKorrekt = MessageFactory.CreateMessage(
                        new InvalidTeilstreckenException(teilstrecke,
                            DitaTextFactory.EinzelanschlussLeitungNichtKorrektDimensioniert(
                                abzweigNennweite.ToString())),
                        Messages.Contracts.MessageLevel.Warning);

                    var grundFürKeineorrektheit = CreateDimensionierungsGrundWennKeinRohrOk(
                        DimensionierungsGrundlagen.Abwasser.AnschlussnennweiteEntwässerungsobjekt,
                        verfügbareRohre, meldungNichtKorrekt.Level);
                    SchreibeTeilstreckenBerechnungsErgebnis(this, teilstrecke, mindestRohr, grundFürKeineorrektheit, null, meldungNichtKorrekt);
                    return false;
                }
                // The cut compares object references, so it keeps mindestRohr and every pipe after
                // it. Assigning through ref replaces the caller's array, and later steps cannot
                // pick a smaller pipe.
                verfügbareRohre = verfügbareRohre.SkipWhile(r => r != mindestRohr).ToArray();
            }
            return true;
        }

        internal bool KannMindestNennweiteBeiEditiertemDuEingehaltenWerden(AbwasserTeilstrecke teilstrecke,
            ref IRohr[] verfügbareRohre)
        {
            // Ventilated sections and sections without a fixed connection value impose no Tabelle6
            // minimum.
            if(teilstrecke.AuslegungsFall!.GetAbwasserDaten().IstBelüftet)
            {
                return true;
            }

            var du = teilstrecke.Bauteile.OfType<EntwässerungsObjekt>().SingleOrDefault();

            if(du == null || du.Merkmale.FestgelegterAnschlusswert == null)
            {
                return true;
            }

            var duWert = du.Merkmale.FestgelegterAnschlusswert.Value;

            if(duWert > _maxVolumenstromNachTabelle6)
            {
                // Diesen Fall haben wir schon oben abgearbeitet, dürfte hier aber nicht mehr passieren
                throw new InvalidOperationException(
                    $"Teilstrecke '{teilstrecke.TeilstreckenId}' muss nach Prandtl-Colebrook dimensioniert werden.");
            }

            // Values below the first row, 0.6 l/s, keep the default of 40. Because the comparison
            // includes equality, 1.5 gives 56, while 2.2 matches no row and gets the last row's
            // 100.
            int nennweite = 40;

            if(duWert >= Tabelle6.First().DuWert)
            {
                nennweite = Tabelle6
                                .FirstOrDefault(i => i.DuWert >= duWert)
                                ?.Nennweite ??
                            Tabelle6.Last().Nennweite;
            }

            var mindestRohr = TryGetErstesRohrDasNichtKleinerist(nennweite, verfügbareRohre) ?? verfügbareRohre.Last();

            // As in KannAnschlussNennweiteEingehaltenWerden, the largest pipe is written with a
            // warning and false is returned. The warning quotes the value with one decimal and the
            // size as DN followed by the number.
            if(mindestRohr.Nennweite < nennweite)
            {
                var meldungNichtKorrekt = MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(teilstrecke,
                        DitaTextFactory.EALmitFestemDuNichtKorrektDimensioniert(
                            duWert.InLtrProSek.ToString("F1"), $"DN{nennweite}")),
                    Messages.Contracts.MessageLevel.Warning);
                var grundFürKeineOrrektheit = CreateDimensionierungsGrundWennKeinRohrOk(
                    DimensionierungsGrundlagen.Abwasser.FestgelegterAnschlussWertDU,
                    verfügbareRohre, meldungNichtKorrekt.Level);
                SchreibeTeilstreckenBerechnungsErgebnis(this, teilstrecke, mindestRohr,
                    grundFürKeineOrrektheit, null, meldungNichtKorrekt);

                return false;
            }
            verfügbareRohre = verfügbareRohre.SkipWhile(r => r != mindestRohr).ToArray();
            return true;
        }

        /// <summary>
        /// Rainwater sections share the minimum connection-size step and are then sized as a
        /// collector line with the rainwater connection-size basis. If the minimum cannot be met,
        /// the result written by the check stays as it is.
        /// </summary>
        internal void DimensioniereRegenwasserTeilstrecke(AbwasserTeilstrecke teilstrecke, IRohr? größtesEingehendesRohr, 
                    IRohr[] verfügbareRohre, Verhältnis gefälle, Verhältnis füllungsGrad, 
                    StrömungsGeschwindigkeit mindestfließGeschwindigkeit)
        {
            if(KannAnschlussNennweiteEingehaltenWerden(teilstrecke,größtesEingehendesRohr,ref verfügbareRohre))
            {
                SammelleitungDimensionierungsStrategie.DimensioniereAlsSammelleitung(this, 
                        teilstrecke, größtesEingehendesRohr, verfügbareRohre,
                        gefälle, füllungsGrad, mindestfließGeschwindigkeit, null, 
                        DimensionierungsGrundlagen.Abwasser.RwAnschlussnennweite);
            }
        }
    }
}
