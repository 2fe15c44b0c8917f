/*
 * Runs the steps that follow pipe design for the circulation plants of one pressure stage. The
 * public entry loops over the plants, picks the ring mains of each plant from the whole stage and
 * runs the per-plant work through the exception handler. After all plants it checks once for fatal
 * messages. For each plant a fixed chain of rules shares the plant's operating case: temperature
 * course, hydraulic balancing, valve checks and valve selection, pump design and pump validation,
 * and last the heat transfer coefficient of each pipe segment. Pump validation results are added
 * to the message collection rather than thrown.
 */
using System.Linq;
using System.Collections.Generic;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Validation;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik.HydraulischerAbgleich;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Nachbereitung;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Common.Services.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Extensions;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services;

public class ZirkulationsAuslegungNachbereitungsService : HydraulicService, IZirkulationsAuslegungNachbereitungsService
{
    readonly IExceptionHandler _exceptionHandler;
    readonly RegulierVentilValidierungsRegel _regulierVentilValidierungsRegel;
    readonly AutomatischesRegulierVentilValidierungsRegel _automatischesRegulierVentilValidierungsRegel;
    readonly HydraulischerAbgleichRegel _hydraulischerAbgleich;
    readonly RegulierVentilAuswahlRegel _regulierVentilAuswahl;
    readonly TemperaturVerlaufErmittlungsRegel _temperaturVerlaufErmittlungsRegel;
    readonly IWärmeVerlusteBerechnungsService _wärmeVerlusteBerechnungsService;
    readonly ZirkulationsPumpenAuslegungsRegel _zirkulationsPumpenAuslegung;
    readonly ZirkulationsPumpenValidationRule _zirkulationsPumpenValidationRule;

    /// <summary>
    /// Only stores the collaborators; the message collection goes to the base service, and the
    /// MessageCollection used below for validation output is not declared in this class.
    /// </summary>
    public ZirkulationsAuslegungNachbereitungsService(
        IMessageCollection messageCollection,
        ZirkulationsPumpenValidationRule zirkulationsPumpenValidationRule,
        HydraulischerAbgleichRegel hydraulischerAbgleich,
        RegulierVentilAuswahlRegel regulierVentilAuswahlService,
        ZirkulationsPumpenAuslegungsRegel zirkulationsPumpenAuslegung,
        TemperaturVerlaufErmittlungsRegel temperaturVerlaufErmittlungsRegel,
        IWärmeVerlusteBerechnungsService wärmeVerlusteBerechnungsService,
        IExceptionHandler exceptionHandler,
        RegulierVentilValidierungsRegel regulierVentilValidierungsRegel,
        AutomatischesRegulierVentilValidierungsRegel automatischesRegulierVentilValidierungsRegel) :
        base(messageCollection)
    {
        _zirkulationsPumpenValidationRule = zirkulationsPumpenValidationRule;

        _hydraulischerAbgleich = hydraulischerAbgleich;
        _regulierVentilAuswahl = regulierVentilAuswahlService;
        _zirkulationsPumpenAuslegung = zirkulationsPumpenAuslegung;
        _temperaturVerlaufErmittlungsRegel = temperaturVerlaufErmittlungsRegel;
        _wärmeVerlusteBerechnungsService = wärmeVerlusteBerechnungsService;
        _exceptionHandler = exceptionHandler;
        _regulierVentilValidierungsRegel = regulierVentilValidierungsRegel;
        _automatischesRegulierVentilValidierungsRegel = automatischesRegulierVentilValidierungsRegel;
    }

    /// <summary>
    /// Entry point for one pressure stage; plants are handled one after another, and a plant with
    /// no matching ring main still runs, with an empty array.
    /// </summary>
    public void BerechneZirkulationsAuslegungNachgeschalteterTeil(IRohrfolgeErmittler rohrfolgeErmittler, Trinkwasser.Contracts.Fließwege.IDruckstufe druckstufe, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
        foreach (var zirkulationsAnlage in druckstufe.ZirkulationsAnlagen)
        {
            // The ring mains are filtered per plant from the whole stage and materialised once, so
            // the temperature rule gets a fixed set.
            var ringleitungen = druckstufe.Ringleitungen.Where(r => r.IstRingleitungVonZirkulationsAnlage(zirkulationsAnlage)).ToArray();
            // Each plant gets its own CatchExceptions call, so whatever the handler does with an
            // exception applies to that plant alone, and the loop goes on to the next plant unless
            // the handler rethrows.
            _exceptionHandler.CatchExceptions(() =>
            {
                ZirkulationsAnlageRegulieren(rohrfolgeErmittler, zirkulationsAnlage, ringleitungen, teilstreckenTypSpezifischeOptionen, imTrinkwasserDimensionierungsOptionen);
            });
        }
        // Checked only after the loop, so messages from every plant are collected before a single
        // abort check.
        this.AbortIfServiceCreatedAnyFatalErrorMessage();
    }

    /// <summary>
    /// The order of steps matters: each rule works on the segment data of the same operating case
    /// that the earlier rules have already processed.
    /// </summary>
    void ZirkulationsAnlageRegulieren(IRohrfolgeErmittler rohrfolgeErmittler,
        IZirkulationsAnlage zirkulationsAnlage,
        IEnumerable<Trinkwasser.Contracts.Teilstrecken.Ringleitung> ringleitungen,
        TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
        TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
        var alleRücklaufteilstrecken = zirkulationsAnlage.ZirkulationsKreise.SelectMany(kreis => kreis.Rücklauf).Distinct().ToArray();

        // The temperature course runs first, over the plant's circuits together with its ring
        // mains.
        _temperaturVerlaufErmittlungsRegel.Execute(zirkulationsAnlage.ZirkulationsKreise, ringleitungen, teilstreckenTypSpezifischeOptionen, zirkulationsAnlage.ZirkulationsBetriebsFall);
        _hydraulischerAbgleich.Execute(zirkulationsAnlage, rohrfolgeErmittler, zirkulationsAnlage.ZirkulationsBetriebsFall, imTrinkwasserDimensionierungsOptionen);

        var rücklaufTeilstreckenDerAnlage = zirkulationsAnlage.ZirkulationsKreise.SelectMany(kreis => kreis.Rücklauf).Distinct();

        // Both valve checks are handed the message collection to report into before any valve is
        // selected.
        _regulierVentilValidierungsRegel.Validate(zirkulationsAnlage, MessageCollection);
        _automatischesRegulierVentilValidierungsRegel.Validate(zirkulationsAnlage, MessageCollection);
        // Return segments are deduplicated, since a return segment shared by several circuits
        // would otherwise be passed to valve selection more than once.
        _regulierVentilAuswahl.LegeRegulierVentileAus(rohrfolgeErmittler, rücklaufTeilstreckenDerAnlage, zirkulationsAnlage.ZirkulationsBetriebsFall);
        // Pump design reads each segment's volume flow and pressure loss in the operating case, so
        // it comes after balancing and valve selection; water is passed as the fluid.
        _zirkulationsPumpenAuslegung.Execute(zirkulationsAnlage.HydraulischeNetze, rohrfolgeErmittler, Wasser.Fluid, zirkulationsAnlage.ZirkulationsBetriebsFall);
        // The pump rule returns exceptions instead of throwing them; each becomes an error
        // message, so the chain still goes on to the heat coefficient step.
        foreach (var exception in _zirkulationsPumpenValidationRule.Validate(zirkulationsAnlage.ZirkulationsKreise))
        {
            MessageCollection.Add(exception, MessageLevel.Error);
        }
        // Runs last, so the temperature course computed earlier in this pass does not use the
        // coefficients written here.
        BerechneWärmeDurchgangsKoeffizientRohr(zirkulationsAnlage);
    }

    void BerechneWärmeDurchgangsKoeffizientRohr(IZirkulationsAnlage zirkulationsAnlage)
    {
        // Circuits can share segments; Distinct makes each segment get its coefficient once.
        var alleTeilStrecken = zirkulationsAnlage.ZirkulationsKreise.SelectMany(kreis => kreis.Teilstrecken).Distinct().ToArray();

        foreach (var teilStrecke in alleTeilStrecken)
        {
            // The value is computed from the segment's pipe and insulation only and stored in that
            // segment's drinking-water data for the plant's operating case.
            teilStrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsAnlage.ZirkulationsBetriebsFall).GetTrinkwasserDaten().WärmeDurchgangsKoeffizientRohr
                = _wärmeVerlusteBerechnungsService.BerechneWärmeDurchgangskoeffizient(teilStrecke.Rohr, teilStrecke.Dämmung);
        }
    }
}
