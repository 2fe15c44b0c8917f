/*
 * Abstract base for strategies that choose a pipe for a wastewater pipe section and record why it
 * was chosen. Per section it keeps a dimensioning reason and an optional message in two
 * dictionaries that subclasses fill through SchreibeTeilstreckenBerechnungsErgebnis. The check
 * helpers each test one candidate pipe: against the largest incoming pipe, and against the
 * Prandtl-Colebrook capacity. They return false with a reason and a deferred message factory, or
 * true with both left null. The velocity check only adds a warning through its ref parameter, and
 * the write step assigns the pipe, stores Qmax and may switch the calculation basis, but never
 * replaces a larger existing pipe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien;

public abstract class AbwasserTeilstreckenTypDimenionierungsStrategie
{
    protected AbwasserTeilstreckenTypDimenionierungsStrategie()
    {
        DimensionierungsgründeDict = new Dictionary<Teilstrecke, string>();
        MessageExceptionDict = new Dictionary<Teilstrecke, IMessage>();
    }

    /// <summary>
    /// Keyed by section; each write replaces the entry for that section, so only the latest reason
    /// survives.
    /// </summary>
    public Dictionary<Teilstrecke, string> DimensionierungsgründeDict { get; }
    /// <summary>
    /// Filled only when a message is passed; a later write without a message leaves an earlier
    /// entry in place.
    /// </summary>
    public Dictionary<Teilstrecke, IMessage> MessageExceptionDict { get; }

    /// <summary>
    /// Takes the first pipe in array order whose nominal width reaches the reference, so it is the
    /// smallest fitting pipe only if the array is sorted ascending; e.g. widths [50, 70, 100] with
    /// reference 60 give 70, and reference 120 gives null.
    /// </summary>
    protected IRohr TryGetErstesRohrDasNichtKleinerist(int referenzNennweite, IRohr[] verfügbareRohre)
    {
        return verfügbareRohre.FirstOrDefault(r => r.Nennweite >= referenzNennweite);
    }

    /// <summary>
    /// rohr must not be null because its width is read at once. An equal width still overwrites, as
    /// the skip needs a strictly larger existing pipe; when skipped, no Qmax, reason, message or
    /// basis is written.
    /// </summary>
    protected static void SchreibeTeilstreckenBerechnungsErgebnis(AbwasserTeilstreckenTypDimenionierungsStrategie strategie, AbwasserTeilstrecke teilstrecke,
        IRohr rohr, string dimensionierungsGrund, Volumenstrom? zulässigerSchmutzwasserabflussQmax, IMessage message = null)
    {
        // Zu dimensionierende Teilstrecken haben bereits ihre Anschlussnennweite
        // Falls sonst nichts gefunden wurde, passt die bisherige Nennweite -> nicht überschreiben
        if (teilstrecke.Rohr is not null && teilstrecke.Rohr.Nennweite > rohr.Nennweite)
        {
            return;
        }

        var beaufschlagungsFall = teilstrecke.AuslegungsFall.GetAbwasserDaten();
        // Assigned even when null, which clears a Qmax stored by an earlier pass.
        beaufschlagungsFall.ZulässigerAbwasserabflussQmax = zulässigerSchmutzwasserabflussQmax;

        strategie.DimensionierungsgründeDict[teilstrecke] = dimensionierungsGrund;

        if (message is not null)
        {
            strategie.MessageExceptionDict[teilstrecke] = message;
        }

        teilstrecke.Rohr = rohr;

        // Only when the basis is still the Weltavia rule and the pipe has no SuperTube downpipe
        // diameter is the basis switched to Prandtl-Colebrook, rainwater or wastewater variant by
        // medium.
        if (beaufschlagungsFall.QzulBerechnungsgrundlage == DimensionierungsGrundlagen.Abwasser.RegelwerkGeberit)
        {
            if (!(rohr.HatSuperTubeFallleitungsNennweite()))
            {
                if (teilstrecke.Medium.IstRegenwasserKompatiblesMedium())
                {
                    beaufschlagungsFall.QzulBerechnungsgrundlage = DimensionierungsGrundlagen.Abwasser.RwQzulNachPrandtlColebrook;
                }
                else
                {
                    beaufschlagungsFall.QzulBerechnungsgrundlage = DimensionierungsGrundlagen.Abwasser.QzulNachPrandtlColebrook;
                }

                // The flag is set only in this branch; any other basis leaves it as it was.
                beaufschlagungsFall.IstDimensioniertNachPrandtlColebrook = true;
            }
        }
    }

    /// <summary>
    /// Exactly one available pipe always yields the single-pipe reason, whatever the level;
    /// otherwise the main requirement is wrapped in warning wording for Warning and in error
    /// wording for every other level, including an empty array.
    /// </summary>
    protected static string CreateDimensionierungsGrundWennKeinRohrOk(string hauptAnforderung, IRohr[] verfügbareRohre, MessageLevel messageLevel)
    {
        if (verfügbareRohre.Length == 1)
        {
            return DimensionierungsGrundlagen.Abwasser.EinzigVerfügbaresRohr;
        }

        return DimensionierungsGrundlagen.Abwasser.GetGrundWennKeinRohrOk(messageLevel == MessageLevel.Warning
            ? Resources.AbwasserTeilstreckenTypDimenionierungsStrategie_CreateDimensionierungsGrundWennKeinRohrOk_Warnung
            : Resources.AbwasserTeilstreckenTypDimenionierungsStrategie_CreateDimensionierungsGrundWennKeinRohrOk_Fehler, hauptAnforderung);
    }

    /// <summary>
    /// An equal width passes, and a section with no incoming pipe always passes; e.g. candidate 70
    /// after an incoming 100 fails with the incoming-width reason. The message is built only if the
    /// caller invokes the factory.
    /// </summary>
    protected static bool IstRohrGrößerOderGleichEingehendemRohr(
        IRohr rohr, Teilstrecke teilstrecke,
        IRohr größtesEingehendesRohr, out string grundFürAuswahlEinesGrößerenRohres, out Func<IMessage> meldungWennKeinRohrPasstFactory)
    {
        grundFürAuswahlEinesGrößerenRohres = null;
        meldungWennKeinRohrPasstFactory = null;
        if (größtesEingehendesRohr is null)
        {
            return true;
        }

        if (rohr.Nennweite < größtesEingehendesRohr.Nennweite)
        {
            grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.NachNennweiteVonEingehenderTeilstrecke;
            meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke,
                DitaTextFactory.NennweitenVerkleinerungEingehend(rohr.Nennweite.ToString(), größtesEingehendesRohr.Nennweite.ToString())), MessageLevel.Error);
            return false;
        }

        return true;
    }

    protected static bool IstRohrGroßGenugFürAbflussNachPrandtlColebrook(IRohr rohr,
        Teilstrecke teilstrecke, Verhältnis gefälleFürVerfügbaresRohr, Verhältnis füllungsGrad, bool unterscheideInnenAußen,
        string grundFürPrandtlColebrook,
        out string grundFürAuswahlEinesGrößerenRohres, out Func<IMessage> meldungWennKeinRohrPasstFactory, out Volumenstrom? zulässigerSchmutzwasserabflussQmax)
    {
        // Capacity comes from the inner diameter, fill degree and the slope used for this pipe.
        zulässigerSchmutzwasserabflussQmax = MaxSchmutzwasserabflussCalculator.BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(rohr.Innendurchmesser, füllungsGrad,
            gefälleFürVerfügbaresRohr);

        // The flag is set before the comparison, so it stays true even when this candidate is
        // rejected.
        teilstrecke.AuslegungsFall.GetAbwasserDaten().IstDimensioniertNachPrandtlColebrook = true;

        var schmutzwasserAbflussQtot = teilstrecke.AuslegungsFall.GetAbwasserDaten().GesamtAbwasserAbflussQtot;
        // Strictly greater flow fails; flow equal to Qmax is accepted.
        if (schmutzwasserAbflussQtot > zulässigerSchmutzwasserabflussQmax)
        {
            // A reason supplied by the caller wins; otherwise the medium picks the rainwater or
            // the wastewater reason.
            grundFürAuswahlEinesGrößerenRohres = grundFürPrandtlColebrook ?? (teilstrecke.Medium.IstRegenwasserKompatiblesMedium()
                ? DimensionierungsGrundlagen.Abwasser.RwAbflussQtotNachPrandtlColebrook
                : DimensionierungsGrundlagen.Abwasser.SchmutzwasserabflussQtotNachPrandtlColebrook);
            // An out parameter cannot be captured in a lambda, so its value is copied to a local
            // for the deferred message.
            var qmax = zulässigerSchmutzwasserabflussQmax;
            meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_DimensionierungKeinRohrGrossGenug(rohr.Nennweite.ToString(),
                schmutzwasserAbflussQtot.GetGlobalDisplayStringInLs(), qmax.Value.GetGlobalDisplayStringInLs())), MessageLevel.Error);
            return false;
        }

        grundFürAuswahlEinesGrößerenRohres = null;
        meldungWennKeinRohrPasstFactory = null;
        return true;
    }

    /// <summary>
    /// message is only overwritten when the speed falls short; otherwise whatever the caller passed
    /// in stays.
    /// </summary>
    protected static void PrüfeObMindestFließgeschwindigkeitUnterschrittenWird(IRohr rohr, Teilstrecke teilstrecke,
        Verhältnis gefälleFürVerfügbaresRohr, StrömungsGeschwindigkeit mindestfließGeschwindigkeit, ref IMessage message)
    {
        // The effective speed uses the section's total flow Qtot with this pipe's inner diameter
        // and slope.
        var effektiveFließgeschwindigkeit = EffektivesAbflussErgebnisCalculator.BerechneEffektiveFließgeschwindigkeit(teilstrecke.AuslegungsFall.GetAbwasserDaten().GesamtAbwasserAbflussQtot,
            rohr.Innendurchmesser, gefälleFürVerfügbaresRohr);
        // Skipped for sections with DU value 0 and while the Weltavia rule is the basis. The
        // -0.009 tolerance lets e.g. 0.695 m/s pass against 0.70 m/s, but not 0.69 m/s.
        if (!teilstrecke.AuslegungsFall.GetAbwasserDaten().IstTeilstreckeMitDuWert0
            && DimensionierungsGrundlagen.Abwasser.RegelwerkGeberit != teilstrecke.AuslegungsFall.GetAbwasserDaten().QzulBerechnungsgrundlage
            && effektiveFließgeschwindigkeit.InMeterProSec - mindestfließGeschwindigkeit.InMeterProSec < -0.009)
        {
            // The section type is cast to TeilstreckenTyp to get the display description for the
            // warning.
            var zuDimensionierendTeilstrangTyp = teilstrecke.ErmittleZuDimensionierendenTeilstreckenTyp();
            message = MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke,
                    DitaTextFactory.FliessgeschwindigkeitMinUnterschritten(effektiveFließgeschwindigkeit.GetGlobalDisplayStringInMs(),
                        ((TeilstreckenTyp)zuDimensionierendTeilstrangTyp).GetDescription(), mindestfließGeschwindigkeit.GetGlobalDisplayStringInMs())),
                MessageLevel.Warning);
        }
    }


    /// <summary>
    /// Only incoming sections that already have a pipe are compared, so the result is null when
    /// none do. Cast throws InvalidCastException if an incoming section is not an
    /// AbwasserTeilstrecke.
    /// </summary>
    public static IRohr TryGetGrößtesEingehendesRohr(AbwasserTeilstrecke teilstrecke)
    {
        // Ermittle die Nennweiten der eingehenden Teilstrecken. Die neue Teilstrecke kann nur so groß oder größer als diese sein.
        var eingehendeTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Where(ts => ts.Rohr is not null).Cast<AbwasserTeilstrecke>().ToArray();
        IRohr größtesEingehendesRohr = eingehendeTeilstrecken.FirstOrDefault()?.Rohr;
        if (größtesEingehendesRohr is not null)
        {
            foreach (var eingehendeTeilstrecke in eingehendeTeilstrecken.Skip(1))
            {
                // The current pick is replaced only when IstRohrKleiner reports it smaller, so on
                // a tie the earlier section keeps its pipe.
                if (größtesEingehendesRohr.IstRohrKleiner(eingehendeTeilstrecke.Rohr))
                {
                    größtesEingehendesRohr = eingehendeTeilstrecke.Rohr;
                }
            }
        }

        return größtesEingehendesRohr;
    }
}
