/*
 * Sizes a building drain or sewer section by walking the candidate pipes and taking the first one
 * that passes every check. For each candidate, the two rule objects supply the slope and target
 * fill ratio. The base-class incoming-pipe and Prandtl-Colebrook capacity checks then run,
 * followed by an outer velocity limit and minimum nominal widths that depend on the medium. When
 * no candidate passes, the last pipe is used with the message of the last rejection, and its
 * capacity is recomputed by Prandtl-Colebrook. The chosen pipe, reason and capacity go to
 * SchreibeTeilstreckenBerechnungsErgebnis.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien;

/// <summary>
/// Dimensionierungsstrategie für Grundsleitungen und Kanalleitungen
/// </summary>
public class GrundUndKanalLeitungDimensionierungsStrategie : AbwasserTeilstreckenTypDimenionierungsStrategie
{
    /// <summary>
    /// Upper flow velocity of 2.5 m/s, applied only to sections flagged as outside buildings or as
    /// a sewer line.
    /// </summary>
    private readonly StrömungsGeschwindigkeit _höchstGeschwindigkeitAußen = StrömungsGeschwindigkeit.FromMeterProSec(2.5);

    /// <summary>
    /// Slope and fill ratio are determined per candidate pipe, so each pipe is judged with its own
    /// values rather than with one fixed pair for the whole section.
    /// </summary>
    internal void DimensioniereTeilstrecke(AbwasserTeilstrecke teilstrecke, IRohr größtesEingehendesRohr, IRohr[] verfügbareRohre, TeilstreckenGefälleOptionErmittlungsRegel gefälleOptionErmittlungsRegel, SollFüllungsGradOptionErmittlungsRegel füllungsGradOptionErmittlungsRegel, StrömungsGeschwindigkeit mindestfließGeschwindigkeit)
    {
        IRohr? rohr = null; // rohre aufsteigend nach kleinem Nennweite sortiert
        Verhältnis gefälle = Verhältnis.Zero;
        Verhältnis füllungsGrad;

        // Remains the reason only when the first candidate passes. Each rejected candidate
        // overwrites it, so after a later pick it names why the previous, smaller pipe failed.
        string grund = DimensionierungsGrundlagen.Abwasser.NachKleinstemVerfügbarenRohr;
        //Dieser Wert muss für die erste Strategie IMMER auf Prandtl gesetzt werden. Für Fallback Strategie auf Ergebnis setzen!
        teilstrecke.AuslegungsFall.GetAbwasserDaten().QzulBerechnungsgrundlage = DimensionierungsGrundlagen.Abwasser.QzulNachPrandtlColebrook;

        Func<IMessage>? meldungWennKeinRohrPasstFactory = null;
        Volumenstrom? übergabeWert = null;
        // Relies on the ascending order, so the first passing pipe is the smallest that works. The
        // out values of the last call remain: on success übergabeWert holds the chosen pipe's
        // capacity, and on failure the factory holds the last rejection.
        foreach (IRohr verfügbaresRohr in verfügbareRohre)
        {
            gefälle = gefälleOptionErmittlungsRegel.GetGefälle(teilstrecke, verfügbaresRohr);
            füllungsGrad = füllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(teilstrecke, verfügbaresRohr);

            string grundFürRohrAuswahl;

            if (ErfülltRohrAlleAnforderungen(verfügbaresRohr, teilstrecke, größtesEingehendesRohr, gefälle, füllungsGrad,
                                            mindestfließGeschwindigkeit, out grundFürRohrAuswahl, out meldungWennKeinRohrPasstFactory, out übergabeWert))
            {
                rohr = verfügbaresRohr;
                break;
            }

            grund = grundFürRohrAuswahl;
        }

        IMessage? keinRohrPasstMeldung = null;
        // With no passing pipe, the largest candidate is taken anyway, and its message level feeds
        // the reason text. The capacity must be recomputed because a rejection before the capacity
        // check leaves übergabeWert null.
        if (rohr is null)
        {
            rohr = verfügbareRohre.Last();
            keinRohrPasstMeldung = meldungWennKeinRohrPasstFactory();
            grund = CreateDimensionierungsGrundWennKeinRohrOk(grund, verfügbareRohre, keinRohrPasstMeldung.Level);

            // für jede ungültige Teilstrecke ist der übergabeWert jetzt wichtig
            gefälle = gefälleOptionErmittlungsRegel.GetGefälle(teilstrecke, rohr);
            füllungsGrad = füllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(teilstrecke, rohr);

            übergabeWert = MaxSchmutzwasserabflussCalculator.BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(rohr.Innendurchmesser, füllungsGrad, gefälle);
        }
        else
        {
            // Only an accepted pipe gets the minimum-velocity check, which may set a message
            // through the ref argument while the pipe itself stays chosen.
            PrüfeObMindestFließgeschwindigkeitUnterschrittenWird(rohr, teilstrecke, gefälle, mindestfließGeschwindigkeit, ref keinRohrPasstMeldung);
        }

        SchreibeTeilstreckenBerechnungsErgebnis(this, teilstrecke, rohr, grund, übergabeWert!.Value, keinRohrPasstMeldung);
    }

    /// <summary>
    /// Checks run in a fixed order, and the first failure returns false with its reason and a
    /// deferred message factory. The caller invokes the factory only when no pipe fits at all.
    /// </summary>
    private bool ErfülltRohrAlleAnforderungen(IRohr rohr, Teilstrecke teilstrecke, IRohr größtesEingehendesRohr,
                                              Verhältnis gefälleFürVerfügbaresRohr, Verhältnis füllungsGrad, StrömungsGeschwindigkeit mindestfließGeschwindigkeit,
                                              out string? grundFürAuswahlEinesGrößerenRohres, out Func<IMessage>? meldungWennKeinRohrPasstFactory, out Volumenstrom? zulässigerSchmutzwasserabflussQmax)
    {
        zulässigerSchmutzwasserabflussQmax = null;
        // Sections containing a retention space skip the comparison with the largest incoming
        // pipe; the capacity check below then sets both out reasons.
        if (!teilstrecke.Bauteile.OfType<Regenrückhalteraum>().Any() &&
            !IstRohrGrößerOderGleichEingehendemRohr(rohr, teilstrecke, größtesEingehendesRohr, out grundFürAuswahlEinesGrößerenRohres, out meldungWennKeinRohrPasstFactory)) return false;

        if (!IstRohrGroßGenugFürAbflussNachPrandtlColebrook(rohr, teilstrecke, gefälleFürVerfügbaresRohr, füllungsGrad, true, default(string), out grundFürAuswahlEinesGrößerenRohres, out meldungWennKeinRohrPasstFactory, out zulässigerSchmutzwasserabflussQmax))
            return false;

        // Velocity is computed from the total flow Qtot at this candidate's inner diameter and
        // slope, so each candidate gets its own value.
        var effektiveFließgeschwindigkeit = EffektivesAbflussErgebnisCalculator.BerechneEffektiveFließgeschwindigkeit(teilstrecke.AuslegungsFall.GetAbwasserDaten().GesamtAbwasserAbflussQtot,
            rohr.Innendurchmesser, gefälleFürVerfügbaresRohr);
        if (teilstrecke.AuslegungsFall.GetAbwasserDaten().IstAußerhalbVonGebäudenOderKanalleitung && effektiveFließgeschwindigkeit > _höchstGeschwindigkeitAußen)
        {
            grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.MaximalfließgeschwindigkeitGrundKanalleitung;
            meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(
                new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.GrundleitungFliessgeschwindigkeitMaxÜberschritten(effektiveFließgeschwindigkeit.GetGlobalDisplayStringInMs(),
                    _höchstGeschwindigkeitAußen.GetGlobalDisplayStringInMs())), MessageLevel.Error);
            return false;
        }

        // Rainwater-compatible media and drainage water need at least DN 100 and are rejected here
        // with a warning. For example, DN 90 carrying rainwater fails here, while DN 90 with a
        // medium that is neither goes on to the DN 80 check and passes it.
        if (rohr.Nennweite < 100)
        {
            // Regenwasserbezogene Grundleitungen
            if (teilstrecke.Medium.IstRegenwasserKompatiblesMedium() || teilstrecke.Medium == Medium.Drainagewasser)
            {
                grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.DN100RegenwasserGrundKanalleitung;
                meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_RW_GrundleitungMindestensDN100()),
                                                                                     MessageLevel.Warning);
                return false;
            }
        }

        // Every medium needs at least DN 80, so DN 70 is rejected here even after passing all flow
        // checks.
        if (rohr.Nennweite < 80)
        {
            // Schmutzwasserbezogene Grundleitungen
            grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.DN80SchmutzwasserGrundKanalleitung;
            meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_SW_GrundleitungMindestensDN80()),
                                                                                 MessageLevel.Warning);
            return false;
        }

        // Acceptance depends on the reason left by the base-class checks above: the pipe passes
        // only if that reason is null.
        return grundFürAuswahlEinesGrößerenRohres is null;
    }
}
