/*
 * Exposes a circulation section's results for the section table: temperature drop, heat transfer
 * coefficient, heat losses per section and per metre, and total volume flow. Most values are read
 * again from the section's operating-case data on each get. The heat-loss values come from the
 * hot- or cold-water circulation case chosen by medium. They are null when the section does not
 * circulate or has no such result.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;

public class ZirkulationsKreisTeilstreckeErgebnisViewModel : TrinkwasserTeilstreckeErgebnisViewModel
{
    public ZirkulationsKreisTeilstreckeErgebnisViewModel(
        FluidTeilstrecke teilstrecke,
        Teilstrecken.ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten,
        TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory)
        : base(
            teilstrecke,
            betriebsFallDaten,
            teilstreckenBauteilViewModelFactory)
    {
        // The end temperature is read once here, so it keeps its construction-time value, while
        // the other properties read the data on every get.
        ZirkulationsTemperaturTeilstreckenEnde = base.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().AusgangsTemperatur;
    }

    public WärmestromRohr? SpezifischerWärmeverlust
    {
        get
        {
            // A zero length returns null instead of dividing by zero. Otherwise watts are divided
            // by metres, so 300 W over 12 m gives 25 W/m.
            if (Teilstrecke.Länge != Talrovel.Common.Domaintypes.Geometrie.Länge.Zero)
            {
                // With no loss result the quotient is null and ends up as 0 W/m, not null.
                var wärmeStromRohrInWatt = this.WärmeverlustTeilstrecke?.InWatt ?? null;
                double länge = Teilstrecke.Länge.InMeter;

                double? wprom = wärmeStromRohrInWatt / länge;
                return WärmestromRohr.FromWProMeter(wprom ?? 0.0);
            }

            return null;
        }
    }

    /// <summary>
    /// This is inlet minus outlet, so 60 °C in and 57 °C out gives 3 K.
    /// </summary>
    public TemperaturDifferenz TemperaturabfallTeilstrecke
    {
        get
        {
            var teilstreckenDatenDesBetriebsFalls = base.TeilstreckenDatenDesBetriebsFalls;
            var eingang = teilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().EingangsTemperatur;
            var ausgang = teilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().AusgangsTemperatur;

            // If either temperature is missing the result is zero rather than null, so the table
            // cannot tell a missing value from no drop.
            if (!eingang.HasValue || !ausgang.HasValue)
            {
                return TemperaturDifferenz.Zero;
            }

            return new TemperaturDifferenz((eingang.Value - ausgang.Value).InKelvin);
        }
    }

    public WärmeDurchgungskoeffizientRohr WärmedurchgangsKoeffizient
    {
        get
        {
            var w = base.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().WärmeDurchgangsKoeffizientRohr;

            // A missing coefficient is shown as zero, not null.
            if (w.HasValue == false)
            {
                return WärmeDurchgungskoeffizientRohr.Zero;
            }

            return w.Value;
        }
    }

    /// <summary>
    /// Each of the three loss properties runs the full lookup again on every read.
    /// </summary>
    public Leistung? WärmeverlustAbzweig
        => TryGetWärmeVerlust()?.WärmeverlustAbzweig;

    /// <summary>
    /// Only circulating sections carry this result. PWH and PWH_C read the
    /// result from the hot-water circulation case, and every other medium reads it from the
    /// cold-water circulation case.
    /// </summary>
    private IWärmeVerlustFürZirkulationsAuslegungNachDin? TryGetWärmeVerlust()
    {
        if (Teilstrecke.IstZirkulierend == false)
        {
            return null;
        }

        BetriebsFall betriebsFall = (Teilstrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH ||
                                     Teilstrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH_C)
            ? BetriebsFall.PwhZirkulation
            : BetriebsFall.PwcZirkulation;

        // The result comes from the circulation case's data, not from the operating case given to
        // the constructor.
        if (Teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                .TryGetErgebnis<IWärmeVerlustFürZirkulationsAuslegungNachDin>(out var wärmeVerlust))
        {
            return wärmeVerlust;
        }

        return null;
    }

    public Leistung? WärmeverlustDurchgang
        => TryGetWärmeVerlust()?.WärmeverlustDurchgang;

    public Leistung? WärmeverlustZirkulationsTeilstreckeHinterMischpunkt
        => TryGetWärmeVerlust()?.WärmeverlustZirkulationsTeilstreckeHinterMischpunkt;


    public Temperatur? ZirkulationsTemperaturTeilstreckenEnde { get; }

    public Leistung? EffektiverWärmeverlust => TryGetWärmeVerlustEffektiv()?.WärmeVerlust;

    /// <summary>
    /// This uses the same medium-based case choice as the DIN loss lookup, but asks for the
    /// effective-loss result.
    /// </summary>
    private IWärmeVerlustEffektiv? TryGetWärmeVerlustEffektiv()
    {
        if (Teilstrecke.IstZirkulierend == false)
        {
            return null;
        }

        BetriebsFall betriebsFall = (Teilstrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH ||
                                     Teilstrecke.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH_C)
            ? BetriebsFall.PwhZirkulation
            : BetriebsFall.PwcZirkulation;

        if (Teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                .TryGetErgebnis<IWärmeVerlustEffektiv>(out IWärmeVerlustEffektiv? wärmeVerlust))
        {
            return wärmeVerlust;
        }

        return null;
    }


    public WärmestromRohr? EffektiverSpezifischerWärmeverlust
    {
        get
        {
            var effektiverWärmeverlust = TryGetWärmeVerlustEffektiv();

            if (Teilstrecke.Länge != Talrovel.Common.Domaintypes.Geometrie.Länge.Zero)
            {
                // The watts are wrapped as W/m and then divided by the length, so 240 W over 8 m
                // gives 30 W/m. A missing result gives 0 W/m.
                return WärmestromRohr.FromWProMeter(effektiverWärmeverlust?.WärmeVerlust.InWatt ?? 0.0) /
                       Teilstrecke.Länge.InMeter;
            }

            return null;
        }
    }

    /// <summary>
    /// Cast is lazy, but the collection's constructor copies the sequence at once. Any element of
    /// another type therefore throws InvalidCastException there.
    /// </summary>
    public override ITeilstreckeErgebnisViewModelCollection
        ErzeugeErgebnisViewModelCollection(IEnumerable<TeilstreckeErgebnisViewModel> viewModels)
        => new ZirkulationsKreisTeilstreckeErgebnisViewModelCollection(viewModels.Cast<ZirkulationsKreisTeilstreckeErgebnisViewModel>());

    /// <summary>
    /// Unlike the other properties, this uses the null-conditional safe accessor, so missing
    /// operating-case data gives null instead of a dereference.
    /// </summary>
    public Volumenstrom? VolumenstromGesamt => SafeTeilstreckenDatenDesBetriebsFalls?.GetTrinkwasserDaten().Volumenstrom;
}
