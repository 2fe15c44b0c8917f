/*
 * Sizes the pipes of drinking-water circulation systems in one pressure stage and works out their
 * circulation flows, with derived classes supplying the operating case, the supply and return
 * media, the default specific heat loss, the options and the generator sizing.
 * BerechneZirkulationsAuslegungIterativerTeil builds the systems from the stage's flow paths and
 * ring mains and sizes each one in ZirkulationsAnlageNennweitenErmitteln. Each pass computes
 * circuit losses from a per-section loss dictionary, derives a total flow, distributes it with
 * SetzeVolumenströme, sizes the generator and the pipes, then recomputes insulation, losses and
 * flows. That dictionary is shared, mutable state that carries the first pass's results into the
 * second. OptimiereZirkulationsVolumenstrom is a separate bisection of the total flow that checks
 * the computed temperatures after each trial.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services;

using System.Collections.Generic;
using System.Linq;
using Common.Domaintypes;
using Common.Domaintypes.Hydraulik;
using Common.Domaintypes.Thermodynamik;
using Common.Services.Contracts;
using Common.UiServices.Messages;
using Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Core.Hydraulic.Fluid.Contracts;
using Core.Hydraulic.Fluid.Teilstrecken;
using Core.Hydraulic.Services.Auslegung;
using Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Core.Hydraulic.Trinkwasser.Zirkulation.Extensions;
using Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik;
using Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik.HydraulischerAbgleich;
using Core.Hydraulic.Contracts.Optionen.Immutable;
using Core.Hydraulic.Teilstrecken;

/// <summary>
///     Die Basisklasse für die Fortführung von Zirkulationsauslegungen
/// </summary>
public abstract class ZirkulationsAuslegungIterationsServiceBasis
{
    /// <summary>
    /// Receives each system's sizing as a delegate, so what happens when one system throws is
    /// decided by this handler.
    /// </summary>
    private readonly IExceptionHandler _exceptionHandler;
    private readonly ZirkulationsRingleitungsVolumenstromVerteilungsRegel _ringleitungsVolumenstromVerteilungsRegel;
    private readonly HydraulischerAbgleichRegel _hydraulischerAbgleich;
    /// <summary>
    /// Used once per pass to total the losses of all circuits from the current per-section loss
    /// dictionary.
    /// </summary>
    private readonly ZirkulationsVerlusteBerechnungsRegelNachDin _verlustleistungsBerechnung;
    /// <summary>
    /// Used twice: to derive the total flow of a system and, in SetzeVolumenströme, to split that
    /// total over the sections.
    /// </summary>
    private readonly ZirkulationsVolumenstromErmittlungsRegel _volumenstromErmittlung;
    /// <summary>
    /// Used only at the start, to build the circulation systems from flow paths and ring mains.
    /// </summary>
    private readonly TrinkwasserZirkulationsAnlagenErmittlungsRegel _zirkulationsAnlagenErmittlungsRegel;
    private readonly ZirkulationsNennweitenErmittlungsRegel _zirkulationsNennweitenErmittlung;
    private readonly IWärmeVerlusteBerechnungsService _wärmeVerlusteBerechnungsService;
    /// <summary>
    /// Called only in the update step after pipe sizing, because insulation depends on the sizes
    /// just chosen.
    /// </summary>
    private readonly IDämmungsBerechnungsService _dämmungsBerechnungsService;
    private readonly TemperaturVerlaufErmittlungsRegel _temperaturVerlaufErmittlungsRegel;

    /// <summary>
    ///     Von welchem Betriebsfall wird eine Zirkulation betrieben
    /// </summary>
    protected abstract BetriebsFall ZirkulationsBetriebsFall { get; }


    public IMessageCollection MessageCollection { get; }
    public readonly Volumenstrom MindestPwccVolumenstrom = Volumenstrom.FromLtrProH(50);

    /// <summary>
    ///     Das Medium der Vorlauf-Leitungen
    /// </summary>
    protected abstract Medium VorlaufMedium { get; }

    /// <summary>
    ///     Das Medium der Rücklauf-Leitungen
    /// </summary>
    protected abstract Medium RücklaufMedium { get; }

    /// <summary>
    ///     Der default Wärmeverlust welcher verwendet wird wenn der Zirkulationsmedium oder Bediener keinen Wärmeverlust
    ///     vorgeben
    /// </summary>
    protected abstract double DefaultSpezifischerZirkulationsWärmeverlust { get; }

    /// <summary>
    /// Only stores the given rules and services; no calculation starts until one of the public
    /// methods is called.
    /// </summary>
    protected ZirkulationsAuslegungIterationsServiceBasis(
        IMessageCollection messageCollection,
        TrinkwasserZirkulationsAnlagenErmittlungsRegel zirkulationsAnlagenErmittlungsRegel,
        ZirkulationsVerlusteBerechnungsRegelNachDin verlustleistungsBerechnung,
        ZirkulationsVolumenstromErmittlungsRegel volumenstromErmittlung,
        ZirkulationsNennweitenErmittlungsRegel zirkulationsNennweitenErmittlung,
        HydraulischerAbgleichRegel hydraulischerAbgleich,
        IExceptionHandler exceptionHandler,
        ZirkulationsRingleitungsVolumenstromVerteilungsRegel ringleitungsVolumenstromVerteilungsRegel,
        IWärmeVerlusteBerechnungsService wärmeVerlusteBerechnungsService,
        IDämmungsBerechnungsService dämmungsBerechnungsService,
        TemperaturVerlaufErmittlungsRegel temperaturVerlaufErmittlungsRegel)
    {
        MessageCollection = messageCollection;
        _zirkulationsAnlagenErmittlungsRegel = zirkulationsAnlagenErmittlungsRegel;
        _verlustleistungsBerechnung = verlustleistungsBerechnung;
        _volumenstromErmittlung = volumenstromErmittlung;
        _zirkulationsNennweitenErmittlung = zirkulationsNennweitenErmittlung;
        _hydraulischerAbgleich = hydraulischerAbgleich;
        _exceptionHandler = exceptionHandler;
        _ringleitungsVolumenstromVerteilungsRegel = ringleitungsVolumenstromVerteilungsRegel;
        _wärmeVerlusteBerechnungsService = wärmeVerlusteBerechnungsService;
        _dämmungsBerechnungsService = dämmungsBerechnungsService;
        _temperaturVerlaufErmittlungsRegel = temperaturVerlaufErmittlungsRegel;
    }


    /// <summary>
    /// Runs the iterative part of the circulation design for one pressure stage; the systems are
    /// appended to the stage only after every system has gone through sizing.
    /// </summary>
    public void BerechneZirkulationsAuslegungIterativerTeil(IDruckstufe druckstufe,
                                                            IterativeDimensionierungsDaten
                                                                iterativeDimensionierungsDaten,
                                                            RohrOptions rohrOptions,
                                                            TeilstreckenTypSpezifischeOptionen
                                                                teilstreckenTypSpezifischeOptionen,
                                                            Verhältnis nutzungsArtenFaktor,
                                                            TrinkwasserOptionen imTrinkwasserOptionen,
                                                            RWert rWertVorgabe)
    {
        // ToArray fixes the created systems once, so the loop sizes exactly the instances that are
        // appended to the stage at the end; Cast throws if any created element does not implement
        // the interface.
        var zirkulationsAnlagen = _zirkulationsAnlagenErmittlungsRegel
            .ErzeugeZirkulationsAnlagen(druckstufe.Fließwege, druckstufe.Ringleitungen, rWertVorgabe)
            .Cast<ITrinkwasserZirkulationsAnlage>()
            .ToArray();

        foreach (var zirkulationsAnlage in zirkulationsAnlagen)
        {
            // Only the ring mains that belong to the current system are passed on, so the ring
            // distribution and the temperature run of one system do not touch the ring mains of
            // another.
            var ringleitungenDerZirkulationsAnlage = druckstufe.Ringleitungen
                .Where(r => r.IstRingleitungVonZirkulationsAnlage(zirkulationsAnlage))
                .ToArray();

            // Each system gets its own handler call, keeping the handling of a failure local to
            // that system.
            _exceptionHandler.CatchExceptions(() =>
                                              {
                                                  ZirkulationsAnlageNennweitenErmitteln(zirkulationsAnlage,
                                                       imTrinkwasserOptionen,
                                                       iterativeDimensionierungsDaten,
                                                       rohrOptions,
                                                       ringleitungenDerZirkulationsAnlage,
                                                       teilstreckenTypSpezifischeOptionen,
                                                       nutzungsArtenFaktor);
                                              });
        }


        // Concat keeps the systems already stored on the stage; calling the method again appends a
        // further, newly created set instead of replacing the old one.
        druckstufe.ZirkulationsAnlagen =
            druckstufe.ZirkulationsAnlagen.Concat(zirkulationsAnlagen).ToArray();
    }

    /// Legt die Nennweiten des Teilstrecken einer Zirkulationsarlage aus
    private void ZirkulationsAnlageNennweitenErmitteln(ITrinkwasserZirkulationsAnlage zirkulationsAnlage,
                                                       TrinkwasserOptionen trinkwasserOptionen,
                                                       IterativeDimensionierungsDaten iterativeDimensionierungsDaten,
                                                       RohrOptions rohrOptions,
                                                       Ringleitung[] ringleitungen,
                                                       TeilstreckenTypSpezifischeOptionen
                                                           teilstreckenTypSpezifischeOptionen,
                                                       Verhältnis nutzungsArtenFaktor)
    {
        // Valve settings left by an earlier balancing are reset before any flow or size is
        // computed for this system.
        _hydraulischerAbgleich.SetzeAbgeglicheneVentileZurück(zirkulationsAnlage);


        // Union removes sections shared between a circuit's ring supply and its own supply, and
        // Distinct then removes sections shared by several circuits, so each supply section is
        // counted once.
        var vorlaufFluidTeilstrecken = zirkulationsAnlage.ZirkulationsKreise
            .SelectMany(zirkulationsKreis => zirkulationsKreis.RingVorlauf.Union(zirkulationsKreis.Vorlauf))
            .Distinct()
            .ToArray();

        // Return sections can be shared by several circuits, so Distinct keeps one entry per
        // section.
        var rücklaufFluidTeilstrecken = zirkulationsAnlage.ZirkulationsKreise
            .SelectMany(zirkulationsKreis => zirkulationsKreis.Rücklauf)
            .Distinct()
            .ToArray();

        // These return-medium sections are the ones that get insulation and heat losses; they are
        // the keys of the loss dictionary below.
        var rücklaufStichleitungen = zirkulationsAnlage.ZirkulationsKreise
            .SelectMany(kr => kr.Teilstrecken.Where(ts => ts.Medium == RücklaufMedium))
            .Distinct()
            .ToArray();

        // Start values are length times the default loss, e.g. 12 m at 7 W/m gives 84 W; the
        // update step overwrites these entries, so a second pass uses computed losses instead of
        // the defaults.
        var teilstreckenWärmeVerluste = ErzeugeKonstanteTeilstreckenWärmeVerluste(rücklaufStichleitungen,
            DefaultSpezifischerZirkulationsWärmeverlust);
        // The hot-water circulation case runs once. Every other case runs a second pass so that the insulation
        // and heat losses worked out at the end of the first pass feed into the flows and pipe
        // sizes of the second.
        var maxBerechnungsDurchgänge = ZirkulationsBetriebsFall == BetriebsFall.PwhZirkulation ? 1 : 2;
        // Counts finished passes; the do-while below always runs at least one.
        var durchgänge = 0;

        // The derived class decides which circulation options apply to this operating case.
        var trinkwasserZirkulationsOptionen = GetZirkulationsDimensionierungsOptionen(trinkwasserOptionen.TrinkwasserDimensionierungsOptionen);


        // Snapshot of the design reasons of every piped return-medium section, copied before the
        // first pass so every pass's sizing starts from the same reasons; Distinct prevents
        // duplicate keys, which ToDictionary would reject.
        var teilstreckenWärmeAuslegeGrund = zirkulationsAnlage.Fließwege
            .Where(fw => fw.Medium == RücklaufMedium)
            .ToArray()
            .SelectMany(fw => fw.Teilstrecken)
            .Distinct()
            .ToArray()
            .Where(ts => ts.Rohr != null)
            .ToDictionary(ts => (Teilstrecke)ts, ts => ts.AuslegungsGründe.CopyTo(new AuslegungsGründe()));


        // The generator's own supply temperature wins; the option default is used only when the
        // generator gives none.
        var tweTemperatur = zirkulationsAnlage.ThermischerErzeuger.Merkmale.VorlaufTemperatur ??
                            trinkwasserZirkulationsOptionen.DefaultVorlaufTemperatur;
        // The mixing ratio is passed on only when the option enables it; otherwise null is passed
        // through to the flow calculations.
        var beimischGrad = trinkwasserZirkulationsOptionen.BeimischfaktorBerücksichtigen
            ? (Verhältnis?)trinkwasserZirkulationsOptionen.Beimischfaktor
            : null;

        // As with the temperature, the generator's spread is preferred and the maximum permissible
        // spread is the fallback.
        var spreizung = zirkulationsAnlage.ThermischerErzeuger.Merkmale.TemperaturSpreizung ??
                        trinkwasserZirkulationsOptionen.MaximalZulässigeSpreizung;

        // The numbers of largest consumers for hydrant types S and F are only passed through to
        // the ring main distribution.
        var anzahlHydrantenTypS = trinkwasserOptionen.HydrantenOptionen.TypS.AnzahlGrößteVerbraucher;
        var anzahlHydrantenTypF = trinkwasserOptionen.HydrantenOptionen.TypF.AnzahlGrößteVerbraucher;

        do
        {
            // Recomputed every pass, so the second pass sees the losses written into the
            // dictionary at the end of the first.
            var maxZirkulierendeWärmeVerluste =
                _verlustleistungsBerechnung.BerechneZirkulationsKreisVerluste(zirkulationsAnlage.ZirkulationsKreise,
                                                                              ZirkulationsBetriebsFall,
                                                                              teilstreckenWärmeVerluste);
            
            // The final flag tells the flow rule whether this is the cold-water circulation case.
            var gesamtZirkulationsVolumenstrom = _volumenstromErmittlung.BerechneGesamtVolumenstrom(vorlaufFluidTeilstrecken,
                rücklaufFluidTeilstrecken,
                spreizung,
                tweTemperatur,
                maxZirkulierendeWärmeVerluste,
                trinkwasserZirkulationsOptionen.ZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge,
                ZirkulationsBetriebsFall == BetriebsFall.PwcZirkulation);


            // Flows are distributed before generator and pipe sizing, because both work on the
            // flows set here.
            SetzeVolumenströme(zirkulationsAnlage, rohrOptions, ringleitungen, gesamtZirkulationsVolumenstrom,
                               beimischGrad, maxZirkulierendeWärmeVerluste, teilstreckenWärmeVerluste, nutzungsArtenFaktor, anzahlHydrantenTypS, anzahlHydrantenTypF);

            // The generator is sized after the flows are set and before the pipe sizes are chosen.
            LegeWärmeOderKälteErzeugerAus(zirkulationsAnlage);
            // Pipe sizes are chosen for the current flows, using the design reasons captured
            // before the first pass.
            _zirkulationsNennweitenErmittlung.BerechneNennweiten(zirkulationsAnlage, iterativeDimensionierungsDaten,
                rohrOptions,
                RücklaufMedium,
                teilstreckenWärmeAuslegeGrund, trinkwasserOptionen);

            // After sizing, insulation and losses are recomputed for the new sizes and the flows
            // are redistributed with this pass's total flow and circuit losses, so on exit the
            // section flows reflect the computed losses.
            UpdateDämmungVolumenströmeUndTeilstreckenWärmeverluste(zirkulationsAnlage, rohrOptions, ringleitungen,
                                                                    rücklaufStichleitungen,
                                                                    teilstreckenTypSpezifischeOptionen,
                                                                    tweTemperatur, gesamtZirkulationsVolumenstrom,
                                                                    beimischGrad, maxZirkulierendeWärmeVerluste,
                                                                    nutzungsArtenFaktor, teilstreckenWärmeVerluste, anzahlHydrantenTypS, anzahlHydrantenTypF);
            // With two passes, the counter is 1 after the first pass, so the loop repeats, and 2
            // after the second, which ends it.
            durchgänge++;
        } while (durchgänge < maxBerechnungsDurchgänge);
    }

    /// <summary>
    /// Called once per pass, between flow distribution and pipe sizing.
    /// </summary>
    protected abstract void LegeWärmeOderKälteErzeugerAus(
        ITrinkwasserZirkulationsAnlage zirkulationsAnlage);

    /// <summary>
    ///     Optimiert den durch die Leitungen fließenden Zirkulationsvolumenstrom, sodass die gewünschte Mindesttemperatur am
    ///     entferntesten Punkt vom Erzeuger entspricht.
    /// </summary>
    /// <param name="maximalerGesamtZirkulationsVolumenstrom">
    ///     Der maximal zum verwendeten Zirkulationserzeuger gehörige Volumenstrom, bei der Zirkulationsleitungslänge Null.
    /// </param>
    /// <param name="zirkulationsAnlage">Die Zirkulationsanlage deren Volumenstrom berechnet werden soll.</param>
    /// <param name="rohrOptions">Die varianz der zu verwendenden Rohrfolge.</param>
    /// <param name="ringleitungen">
    ///     Die Ringleitungen der Zirkulationsanlage. Diese werden von der Zirkulationsleitungsvolumenstromsverteilungsregel
    ///     benötigt.
    /// </param>
    /// <param name="beimischGrad">
    ///     Der Anteil des Rücklaufwasser welches dem Vorlaufwasser beigemischt wird. (Kleiner 1,0)
    /// </param>
    /// <param name="teilstreckenWärmeVerluste">
    ///     Der maximale bei der Ausregelung zu berücksichtigende spezifische Wärmeverlust welcher von der jeweils
    ///     durchflossenen Leitungslänge aufgenommen wird.
    /// </param>
    /// <param name="nutzungsArtenFaktor">
    /// Der auf das Trinkwasser angerechnete Nutzungsartenfaktors
    /// </param>
    /// <param name="teilstreckenTypSpezifischeOptionen">Die Optionen welche für den Wärmeverlusts-Berechnung verwendet werden.</param>
    public void OptimiereZirkulationsVolumenstrom(Volumenstrom maximalerGesamtZirkulationsVolumenstrom,
                                                  ITrinkwasserZirkulationsAnlage zirkulationsAnlage,
                                                  RohrOptions rohrOptions,
                                                  Ringleitung[] ringleitungen,
                                                  Verhältnis? beimischGrad,
                                                  IDictionary<FluidTeilstrecke, Leistung> teilstreckenWärmeVerluste,
                                                  Verhältnis nutzungsArtenFaktor,
                                                  TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
                                                  Temperatur tweTemperatur,
                                                  BetriebsFall betriebsFall,
                                                  TemperaturDifferenz spreizung,
                                                  Leistung wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken,
                                                  int maxHydrantenTypS,
                                                  int maxHydrantenTypF)
    {
        // The search interval runs from zero to the given maximum, and each iteration tests its
        // midpoint.
        var minimalerGesamtZirkulationsVolumenstrom = Volumenstrom.Zero;
        double deltaRelativ;
        bool reduziereVolumenstrom;

        do
        {
            // For example, bounds of 0 and 400 l/h give a trial flow of 200 l/h.
            var zirkulationsVolumenstrom =
                (minimalerGesamtZirkulationsVolumenstrom + maximalerGesamtZirkulationsVolumenstrom) / 2;

            // Flows are set before the temperature run, so the temperatures checked below belong
            // to this trial flow.
            SetzeVolumenströme(zirkulationsAnlage, rohrOptions, ringleitungen, zirkulationsVolumenstrom,
                beimischGrad,
                wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken,
                teilstreckenWärmeVerluste, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
            BerechneTemperaturVerlauf(zirkulationsAnlage, ringleitungen, teilstreckenTypSpezifischeOptionen,
                                      betriebsFall);

            // The reference value is the outlet temperature of the first circuit's last return
            // section in the given case; First throws if the system has no circuit.
            var maxTemperaturFernsteTeilstrecke = ((FluidTeilstreckenErgebnis)
                                                   zirkulationsAnlage
                                                       .ZirkulationsKreise.First().LetzteRücklaufTeilstrecke
                                                   .GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                                                   .GetTrinkwasserDaten()!)
                .AusgangsTemperatur!.Value.InGradC;

            // Branch circulation sections of both types from all circuits; duplicates do not
            // change the maximum or minimum taken below.
            var zirkulationsLeitungen = zirkulationsAnlage.ZirkulationsKreise.SelectMany(kr =>
                kr.Teilstrecken.Where(ts =>
                    ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StichleitungZirkulation_WWWV
                        || ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StichleitungZirkulation_WWWR));

            // Ring main sections are checked as well, since their temperatures can be worse than
            // the reference section.
            var teilstrecken = ringleitungen.SelectMany(r => r.Teilstrecken);

            // ToArray keeps Any and the later Max or Min from enumerating the queries again.
            var alleTeilstrecken = zirkulationsLeitungen.Concat(teilstrecken).ToArray();

            // With no such sections, the reference temperature alone decides the bisection step.
            if (alleTeilstrecken.Any())
            {
                // The cold-water circulation case keeps the highest outlet temperature found and all other cases
                // keep the lowest, so the value compared below is always the worst section for
                // that case. Sections without an outlet temperature are skipped.
                if (betriebsFall == BetriebsFall.PwcZirkulation)
                {
                    var maxBerechneteTemperatur = alleTeilstrecken
                        .Where(ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten()!
                            .AusgangsTemperatur.HasValue).Max(ts => ((FluidTeilstreckenErgebnis)ts
                                .GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                                .GetTrinkwasserDaten()!).AusgangsTemperatur!.Value.InGradC);

                    // Only a worse value replaces the reference, so the result is the extreme over
                    // the reference and all checked sections.
                    if (maxBerechneteTemperatur > maxTemperaturFernsteTeilstrecke)
                    {
                        maxTemperaturFernsteTeilstrecke = maxBerechneteTemperatur;
                    }
                }
                else
                {
                    var minBerechneteTemperatur = alleTeilstrecken
                        .Where(ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten()!
                            .AusgangsTemperatur.HasValue).Min(ts => ((FluidTeilstreckenErgebnis)ts
                                .GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                                .GetTrinkwasserDaten()!).AusgangsTemperatur!.Value.InGradC);

                    // Same rule as above with the minimum: a lower temperature replaces the
                    // reference.
                    if (minBerechneteTemperatur < maxTemperaturFernsteTeilstrecke)
                    {
                        maxTemperaturFernsteTeilstrecke = minBerechneteTemperatur;
                    }
                }
            }

            // Hot water (every case but the cold-water circulation, as above) must stay warm, so a
            // far-end temperature below the supply temperature minus the spread means the flow is
            // still too small. For the cold-water circulation the bound is the supply temperature
            // plus the spread, so only a temperature above it counts as too little flow.
            reduziereVolumenstrom = betriebsFall != BetriebsFall.PwcZirkulation
                ? maxTemperaturFernsteTeilstrecke < tweTemperatur.InGradC - spreizung.InKelvin
                : maxTemperaturFernsteTeilstrecke > tweTemperatur.InGradC + spreizung.InKelvin;

            // A true result moves the lower bound up to the trial, so the next trial is larger;
            // e.g. 60 °C supply, 5 K spread and 53 °C at the far end give true, and bounds
            // 200..400 give 300 next.
            if (reduziereVolumenstrom)
            {
                minimalerGesamtZirkulationsVolumenstrom = zirkulationsVolumenstrom;
            }
            else
            {
                // A sufficient trial becomes the new upper bound, so the next trial is smaller.
                maximalerGesamtZirkulationsVolumenstrom = zirkulationsVolumenstrom;
            }

            // Width relative to the upper bound, e.g. 200..400 gives 0.5; the loop goes on while
            // it exceeds 5 %, and after a trial that was too small it goes on down to 0.1 %, and
            // the system keeps the flows of the last trial.
            deltaRelativ = (maximalerGesamtZirkulationsVolumenstrom - minimalerGesamtZirkulationsVolumenstrom) /
                           maximalerGesamtZirkulationsVolumenstrom;
        } while (deltaRelativ > 0.05 || (reduziereVolumenstrom && deltaRelativ > 0.001));
    }

    /// <summary>
    /// Virtual so that derived classes can change how the temperature profile is computed; the base
    /// delegates to the temperature rule for the circuits and the given ring mains.
    /// </summary>
    public virtual void BerechneTemperaturVerlauf(ITrinkwasserZirkulationsAnlage zirkulationsAnlage,
                                                  Ringleitung[] ringleitungen,
                                                  TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
                                                  BetriebsFall betriebsFall)
    {
        _temperaturVerlaufErmittlungsRegel.Execute(zirkulationsAnlage.ZirkulationsKreise, ringleitungen,
                                                   teilstreckenTypSpezifischeOptionen,
                                                   betriebsFall);
    }

    /// <summary>
    /// Builds a fresh loss dictionary as length times specific loss; an empty input gives an empty
    /// dictionary, and a repeated section keeps the value from its last occurrence.
    /// </summary>
    internal static IDictionary<FluidTeilstrecke, Leistung>
        ErzeugeKonstanteTeilstreckenWärmeVerluste(
            IEnumerable<FluidTeilstrecke> teilstrecken, double spezifischerZirkulationsWärmeverlustInWattProMeter)
    {
        var dict = new Dictionary<FluidTeilstrecke, Leistung>();
        foreach (var ts in teilstrecken)
        {
            // For example, 8.5 m at 10 W/m gives 85 W.
            dict[ts] = Leistung.FromWatt(ts.Länge.InMeter * spezifischerZirkulationsWärmeverlustInWattProMeter);
        }

        return dict;
    }

    /// <summary>
    /// Order matters: the insulation must match the new pipe sizes before losses are computed, and
    /// the flows are redistributed only after the losses are known.
    /// </summary>
    private void UpdateDämmungVolumenströmeUndTeilstreckenWärmeverluste(
        ITrinkwasserZirkulationsAnlage zirkulationsAnlage, RohrOptions rohrOptions, Ringleitung[] ringleitungen,
        FluidTeilstrecke[] zirkulationsTeilstrecken,
        TeilstreckenTypSpezifischeOptionen
            teilstreckenTypSpezifischeOptionen, Temperatur tweTemperatur, Volumenstrom zirkulationsGesamtVolumenstrom,
        Verhältnis? beimischGrad, Leistung wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken,
        Verhältnis nutzungsArtenFaktor, IDictionary<FluidTeilstrecke, Leistung> teilstreckenWärmeVerluste, int maxHydrantenTypS, int maxHydrantenTypF)
    {
        // Insulation is computed for the return-medium sections passed in, using the type-specific
        // options.
        _dämmungsBerechnungsService.BerechneDämmung(zirkulationsTeilstrecken, teilstreckenTypSpezifischeOptionen);
        // Writes the computed losses into the shared dictionary, replacing the default or earlier
        // values.
        BerechneTatsächlicheWärmeVerluste(teilstreckenWärmeVerluste,
            _wärmeVerlusteBerechnungsService,
            zirkulationsTeilstrecken, tweTemperatur,
            ZirkulationsBetriebsFall);
        // Same total flow and circuit losses as the current pass, but with the updated per-section
        // losses.
        SetzeVolumenströme(zirkulationsAnlage, rohrOptions, ringleitungen, zirkulationsGesamtVolumenstrom,
            beimischGrad,
            wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken,
            teilstreckenWärmeVerluste, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
    }

    /// <summary>
    /// Overwrites the dictionary entries for the given sections only; entries of other sections
    /// stay as they were, and every section is computed with the same supply temperature.
    /// </summary>
    internal static void BerechneTatsächlicheWärmeVerluste(IDictionary<FluidTeilstrecke, Leistung> teilstreckenWärmeVerluste,
                                                           IWärmeVerlusteBerechnungsService
                                                               wärmeVerlusteBerechnungsService,
                                                           FluidTeilstrecke[] teilstrecken,
                                                           Temperatur tweTemperatur,
                                                           BetriebsFall zirkulationsBetriebsFall)
    {
        foreach (var ts in teilstrecken)
        {
            // Circulation branch supply sections get zero loss; all others are computed, taking
            // only the heat gains for cold-water circulation and only the losses for every other case.
            if (ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StichleitungZirkulation_WWWV)
            {
                teilstreckenWärmeVerluste[ts] = Leistung.Zero;
            }
            else
            {
                // The replaced value is what ZirkulationsAnlageNennweitenErmitteln reads in its
                // next pass, because it holds the same dictionary instance.
                teilstreckenWärmeVerluste[ts] =
                    wärmeVerlusteBerechnungsService.BerechneWärmeVerluste(ts, tweTemperatur,
                        zirkulationsBetriebsFall == BetriebsFall.PwcZirkulation
                            ? AnzurechnendeWärmeVerluste.OnlyNegative
                            : AnzurechnendeWärmeVerluste.OnlyPositive);
            }
        }
    }

    /// <summary>
    ///     Setzt die Volumenströme der Teilstrecken und der dazugehörigen Ringleitungen.
    /// </summary>
    /// <param name="zirkulationsAnlage">Die Zirkulationsanlage deren Volumenströme gesetzt werden sollen.</param>
    /// <param name="rohrOptions">Die Rohfolgen-Varianz.</param>
    /// <param name="ringleitungen">Die Ringleitungen der Zirkulationsanlage.</param>
    /// <param name="zirkulationsGesamtVolumenstrom">Der gesamte Zirkulationsvolumenstrom.</param>
    /// <param name="beimischGrad">Der Beimischgrad der Zirkulationsanlage.</param>
    /// <param name="wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken">
    ///     Der max. Wärmeverlust aller zirkulierenden
    ///     Vorlauf-Teilstrecken.
    /// </param>
    /// <param name="teilstreckenWärmeVerluste">Die Teilstrecken mit ihren spezifischen Wärmeverlusten.</param>
    /// <param name="nutzungsArtenFaktor">
    /// Der auf das Trinkwasser angerechnete Nutzungsartenfaktors
    /// </param>
    public virtual void SetzeVolumenströme(ITrinkwasserZirkulationsAnlage zirkulationsAnlage,
                                           RohrOptions rohrOptions,
                                           Ringleitung[] ringleitungen,
                                           Volumenstrom zirkulationsGesamtVolumenstrom,
                                           Verhältnis? beimischGrad,
                                           Leistung wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken,
                                           IDictionary<FluidTeilstrecke, Leistung> teilstreckenWärmeVerluste,
                                           Verhältnis nutzungsArtenFaktor,
                                           int maxHydrantenTypS,
                                           int maxHydrantenTypF)
    {
        // Per-section flows come first and the ring main distribution second; both use the derived
        // class's operating case, not the case passed to OptimiereZirkulationsVolumenstrom.
        _volumenstromErmittlung.BerechneTeilstreckenVolumenströme(zirkulationsAnlage.ZirkulationsKreise, ringleitungen,
                                                                  zirkulationsGesamtVolumenstrom,
                                                                  beimischGrad,
                                                                  wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken,
                                                                  teilstreckenWärmeVerluste,
                                                                  ZirkulationsBetriebsFall);

        // The ring distribution uses the pipe sequence finder from the given pipe options together
        // with the hydrant consumer counts.
        _ringleitungsVolumenstromVerteilungsRegel.BerechneVolumenstromVerteilung(
            rohrOptions.RohrfolgeErmittler, ringleitungen,
            ZirkulationsBetriebsFall, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
    }


    /// <summary>
    ///     Gibt bei der Auslegung der Zirkulationsanlage verwendeten Optionen zurück.
    /// </summary>
    protected abstract ZirkulationsDimensionierungsOptionen GetZirkulationsDimensionierungsOptionen(
        TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen);
}
