/*
 * Sizes a collecting connection line, choosing between Prandtl-Colebrook capacity and the
 * nominal-width table DIN 1986 table 7. Ventilated sections use Prandtl-Colebrook directly.
 * Unventilated ones use the table when it returns any width for the section; otherwise a warning
 * goes straight to the injected message collection and Prandtl-Colebrook is used. If the table
 * pass finds no pipe, a second pass with Prandtl-Colebrook follows, and QzulBerechnungsgrundlage
 * on the section is updated at each switch. When both passes fail, the largest pipe is taken with
 * the last rejection message, and more than two WCs demand at least DN 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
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

public class SammelanschlussleitungDimensionierungsStrategie : AbwasserTeilstreckenTypDimenionierungsStrategie
{
    /// <summary>
    /// Receives the table-not-applicable warning immediately, unlike the per-pipe messages, which
    /// are built through factories and reach the result only when no pipe fits.
    /// </summary>
    private readonly IMessageCollection _messageCollection;

    public SammelanschlussleitungDimensionierungsStrategie(IMessageCollection messageCollection)
    {
        _messageCollection = messageCollection;
    }

    internal void DimensioniereTeilstrecke(AbwasserTeilstrecke teilstrecke, IRohr größtesEingehendesRohr, IRohr[] verfügbareRohre, Verhältnis gefälle, Verhältnis füllungsGrad, StrömungsGeschwindigkeit mindestfließGeschwindigkeit)
    {
        // Nominal widths of the candidates, passed to every table lookup so it only returns widths
        // that exist in the offered range.
        var verfügbareNennweiten = verfügbareRohre.Select(v => v.Nennweite).ToArray();

        // Starts as true; only an unventilated section whose table lookup returns at least one
        // width switches to the table method.
        var istRohrDimensionierungNachPrandtl = true;
        teilstrecke.AuslegungsFall.GetAbwasserDaten().QzulBerechnungsgrundlage = DimensionierungsGrundlagen.Abwasser.QzulNachPrandtlColebrook;

        string? grundFürPrandtlColebrook = DimensionierungsGrundlagen.Abwasser.SchmutzwasserabflussQtotNachPrandtlColebrookWeilBelüftet;
        if (!teilstrecke.AuslegungsFall.GetAbwasserDaten().IstBelüftet)
        {
            // Versuch Rohr über DIN 1986 Tab. 7 zu berechnen
            var nennweitenNachTabelle = BestimmeNennweiteNachTabelle7Din1986(teilstrecke, verfügbareNennweiten);

            // An empty table result leads to a warning and keeps Prandtl-Colebrook, with a reason
            // naming table 7 as not applicable.
            if (nennweitenNachTabelle.Any())
            {
                istRohrDimensionierungNachPrandtl = false;
                // The Prandtl-Colebrook reason is cleared because it is only handed to the
                // capacity check, which table mode skips.
                grundFürPrandtlColebrook = default(string);

                teilstrecke.AuslegungsFall.GetAbwasserDaten().QzulBerechnungsgrundlage = DimensionierungsGrundlagen.Abwasser.QzulNachTabelle7;
            }
            else
            {
                _messageCollection.Add(new InvalidTeilstreckenException(
                    teilstrecke, DitaTextFactory.AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()), MessageLevel.Warning);
                grundFürPrandtlColebrook = DimensionierungsGrundlagen.Abwasser.SchmutzwasserabflussQtotNachPrandtlColebrookWeilTabelle7NichtAnwendbar;
            }
        }

        // Both passes use the same candidate list and order, and the out values always come from
        // the last pass run.
        IRohr? rohr = TryWähleRohr(verfügbareRohre, teilstrecke, größtesEingehendesRohr, gefälle, füllungsGrad, verfügbareNennweiten, istRohrDimensionierungNachPrandtl,
                                   grundFürPrandtlColebrook, out Func<IMessage>? meldungWennKeinRohrPasstFactory, out Volumenstrom? übergabeWert,
                                   out string? grund);

        // Only a failed table pass triggers the retry; a failed Prandtl-Colebrook pass goes
        // straight to the fallback below.
        if (rohr is null && !istRohrDimensionierungNachPrandtl)
        {
            // Kein Rohr nach DIN 1986 Tab 7 gefunden, nochmal mit Prandtl rechnen
            grundFürPrandtlColebrook = DimensionierungsGrundlagen.Abwasser.SchmutzwasserabflussQtotNachPrandtlColebrookWeilTabelle7NichtAnwendbar;
            teilstrecke.AuslegungsFall.GetAbwasserDaten().QzulBerechnungsgrundlage = DimensionierungsGrundlagen.Abwasser.QzulNachPrandtlColebrook;
            rohr = TryWähleRohr(verfügbareRohre, teilstrecke, größtesEingehendesRohr, gefälle, füllungsGrad, verfügbareNennweiten, true,
                                grundFürPrandtlColebrook, out meldungWennKeinRohrPasstFactory, out übergabeWert, out grund);
        }

        IMessage? keinRohrPasstMeldung = null;
        if (rohr is null)
        {
            // Fallback to the largest candidate. Its capacity is recomputed by Prandtl-Colebrook
            // with the fixed slope and fill ratio given for the section, since a rejected pipe may
            // leave übergabeWert null.
            rohr = verfügbareRohre.Last();
            keinRohrPasstMeldung = meldungWennKeinRohrPasstFactory();
            grund = CreateDimensionierungsGrundWennKeinRohrOk(grund, verfügbareRohre, keinRohrPasstMeldung.Level);

            // für jede ungültige Teilstrecke ist der übergabeWert jetzt wichtig
            übergabeWert = MaxSchmutzwasserabflussCalculator.BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(rohr.Innendurchmesser, füllungsGrad, gefälle);
        }

        SchreibeTeilstreckenBerechnungsErgebnis(this, teilstrecke, rohr, grund, übergabeWert, keinRohrPasstMeldung);
    }

    /// <summary>
    /// Returns the first candidate that passes, or null. The reason stays
    /// NachKleinstemVerfügbarenRohr when the first candidate passes; otherwise it names why the
    /// last rejected pipe failed. The message factory and Qmax come from the last evaluated pipe.
    /// </summary>
    private IRohr? TryWähleRohr(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IRohr größtesEingehendesRohr, Verhältnis gefälle, Verhältnis füllungsGrad,
                                int[] verfügbareNennweiten, bool istRohrDimensionierungNachPrandtl, string? grundFürPrandtlColebrook,
                                out Func<IMessage>? meldungWennKeinRohrPasstFactory, out Volumenstrom? zulässigerSchmutzwasserabflussQmax, out string? dimensionierungGrund)
    {
        dimensionierungGrund = DimensionierungsGrundlagen.Abwasser.NachKleinstemVerfügbarenRohr;
        zulässigerSchmutzwasserabflussQmax = null;
        meldungWennKeinRohrPasstFactory = null;
        foreach (IRohr verfügbaresRohre in verfügbareRohre)
        {
            if (ErfülltRohrAlleAnforderungen(verfügbaresRohre, teilstrecke, größtesEingehendesRohr, gefälle, füllungsGrad, verfügbareNennweiten,
                                             istRohrDimensionierungNachPrandtl, grundFürPrandtlColebrook,
                                             out var grundFürRohrAuswahl, out meldungWennKeinRohrPasstFactory, out zulässigerSchmutzwasserabflussQmax))
            {
                return verfügbaresRohre;
            }
            dimensionierungGrund = grundFürRohrAuswahl;
        }
        return null;
    }

    private bool ErfülltRohrAlleAnforderungen(IRohr rohr, Teilstrecke teilstrecke, IRohr größtesEingehendesRohr, Verhältnis gefälleFürVerfügbaresRohr, Verhältnis füllungsGrad, IEnumerable<int> verfügbareNennweiten,
                                              bool istRohrDimensionierungNachPrandtl, string? grundFürPrandtlColebrook,
                                              out string? grundFürAuswahlEinesGrößerenRohres, out Func<IMessage>? meldungWennKeinRohrPasstFactory, out Volumenstrom? zulässigerSchmutzwasserabflussQmax)
    {
        zulässigerSchmutzwasserabflussQmax = null;
        // The incoming-pipe comparison applies to every section here, with no exception for
        // sections containing retention spaces.
        if (!IstRohrGrößerOderGleichEingehendemRohr(rohr, teilstrecke, größtesEingehendesRohr, out grundFürAuswahlEinesGrößerenRohres, out meldungWennKeinRohrPasstFactory)) return false;

        if (istRohrDimensionierungNachPrandtl)
        {
            // Uses the reason chosen by the caller, either ventilated or table-not-applicable,
            // with the flag argument set to false.
            if (!IstRohrGroßGenugFürAbflussNachPrandtlColebrook(rohr, teilstrecke, gefälleFürVerfügbaresRohr, füllungsGrad, false, grundFürPrandtlColebrook, out grundFürAuswahlEinesGrößerenRohres, out meldungWennKeinRohrPasstFactory, out zulässigerSchmutzwasserabflussQmax))
            {
                return false;
            }
        }
        // Bemessung nach DIN1986 Tabelle 7
        else
        {
            // In table mode the table's allowed flow for this width becomes Qmax in place of a
            // Prandtl-Colebrook capacity.
            if (!EntsprichtNennweiteTabelle7Din1986(rohr.Nennweite, teilstrecke, verfügbareNennweiten, out grundFürAuswahlEinesGrößerenRohres, out meldungWennKeinRohrPasstFactory, out zulässigerSchmutzwasserabflussQmax))
                return false;
        }

        // Checked after the flow method, so it can reject a pipe that the table or capacity check
        // accepted. For example, with three WCs DN 90 fails here, while with two WCs it passes.
        if (teilstrecke.AuslegungsFall.GetAbwasserDaten().AnzahlWCs > 2 && rohr.Nennweite < 100)
        {
            grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.DN100SammelanschlussMehrAls2WCs;
            meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(
                new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()), MessageLevel.Warning);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the table widths allowed for the section's summed value and discharge coefficient,
    /// keyed by nominal width with their allowed flow. DimensioniereTeilstrecke only checks whether
    /// the result is empty.
    /// </summary>
    private SortedDictionary<int, Volumenstrom> BestimmeNennweiteNachTabelle7Din1986(Teilstrecke teilstrecke, IEnumerable<int> verfügbareNennweiten)
    {
        var eindeutigeAbflusskennzahl = SafeGetKennzahl(teilstrecke);
        // Rainwater uses the sum of Qi; every other medium uses the sum of connection values.
        var summenwert = teilstrecke.Medium == Medium.Regenwasser ? teilstrecke.AuslegungsFall.GetAbwasserDaten().SummeQi : teilstrecke.AuslegungsFall.GetAbwasserDaten().SummeAnschlusswerte;

        return BemessungsTabelleSammelanschlussleitungen.GetPassendeNennweiten(summenwert, eindeutigeAbflusskennzahl, verfügbareNennweiten, true);
    }

    /// <summary>
    /// Rainwater always uses 1; other media use the section's unique discharge coefficient, or 1
    /// when it is null.
    /// </summary>
    private double SafeGetKennzahl(Teilstrecke teilstrecke)
    {
        if (teilstrecke.Medium == Medium.Regenwasser)
        {
            return 1d;
        }
        return teilstrecke.AuslegungsFall.GetAbwasserDaten().EindeutigeAbflusskennzahl ?? 1d;
    }

    /// <summary>
    /// Repeats the same table lookup as BestimmeNennweiteNachTabelle7Din1986 for each candidate.
    /// Reason and message factory are set before the lookup, so they stay set even when the method
    /// returns true. Example: for a table result {100: q}, DN 100 returns true with Qmax q, and DN
    /// 90 returns false with Qmax null.
    /// </summary>
    private bool EntsprichtNennweiteTabelle7Din1986(int nennweite, Teilstrecke teilstrecke, IEnumerable<int> verfügbareNennweiten,
                                                    out string? grundFürAuswahlEinesGrößerenRohres, out Func<IMessage>? meldungWennKeinRohrPasstFactory, out Volumenstrom? zulässigerSchmutzwasserabflussQmax)
    {
        grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.BemessungUnbelüfteteSammelanschlussleitungen;
        var eindeutigeAbflusskennzahl = SafeGetKennzahl(teilstrecke);

        var summenwert = teilstrecke.Medium == Medium.Regenwasser ? teilstrecke.AuslegungsFall.GetAbwasserDaten().SummeQi : teilstrecke.AuslegungsFall.GetAbwasserDaten().SummeAnschlusswerte;
        var nennweitenNachTabelle = BemessungsTabelleSammelanschlussleitungen.GetPassendeNennweiten(
            summenwert,
            eindeutigeAbflusskennzahl,
            verfügbareNennweiten,
            true);
        meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(
            new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.NichtNachTab7Din1986Dimensionierbar()), MessageLevel.Warning);

        if (nennweitenNachTabelle.TryGetValue(nennweite, out var zulässigerAbfluss))
        {
            zulässigerSchmutzwasserabflussQmax = zulässigerAbfluss;
            return true;
        }

        zulässigerSchmutzwasserabflussQmax = default(Volumenstrom?);
        return false;
    }
}
