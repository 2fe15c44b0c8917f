/*
 * Checks a drinking-water network model for sampling valves next to specific components and turns
 * each finding into an information or error message. Execute passes every flow path and the
 * configured sampling setting to the base class's ExecuteIntern, and the class fills in the base
 * hooks ValidiereEinfach and ValidiereAusführlich. Each check returns early unless the flow path's
 * medium and the component's type match. It then collects the built-in parts before or after the
 * component, asks PrüfeAufProbenahmestellen whether a sampling point is among them, and passes
 * that flag with a ValidationKey to AddValidationResult. The key carries a callback that, when
 * invoked with the results gathered for its component, writes exactly one message. All checks
 * write into the same validierteBauteile dictionary handed down by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung
{
    /// <summary>
    /// Sampling-point rule for the segment model. The abstract walking and collecting work sits in
    /// ProbenahmeValidierungRegelBase, and this class supplies the component-specific checks and
    /// message texts.
    /// </summary>
    public class ProbenahmeValidierungRegel :
        ProbenahmeValidierungRegelBase, ITeilstreckenModellValidationRule<TrinkwasserErfassungOptionen>
    {
        /// <summary>
        /// Entry point of the rule. It returns whatever messages ExecuteIntern produces for the
        /// whole model.
        /// </summary>
        public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, TrinkwasserErfassungOptionen options)
        {
            // ToArray materialises GesamtFließwege once, so the base works on a fixed snapshot of
            // flow paths. Only the nested ProbenahmeValidierung setting of the options is used by
            // this rule.
            return ExecuteIntern(teilstreckenModell.GesamtFließwege.ToArray(),
                options.ProbenahmeValidierungsOptionen.ProbenahmeValidierung);
        }

        /// <summary>
        /// Hook called per flow path, component and segment with both neighbouring segment arrays.
        /// It runs eight independent checks, and each decides on its own whether it applies.
        /// </summary>
        protected override void ValidiereEinfach(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] abgehendeTeilstrecken,
            Teilstrecke[] eingehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            // Warm-water checks around a heater with circulation come first. On a warm path, each
            // of them acts only if the current segment holds the relevant heater part.
            ValidierePwhAustrittTwe(fließweg, bauteil, teilstrecke, abgehendeTeilstrecken, validierteBauteile);
            ValidierePwcEintrittTwe(fließweg, bauteil, teilstrecke, eingehendeTeilstrecken, validierteBauteile);
            // The meter check has no medium filter. It runs for any Wasserzähler whose segment is
            // of type Trinkwasser.
            ValidiereWasserzähler(fließweg, bauteil, teilstrecke, abgehendeTeilstrecken, validierteBauteile);

            // A DruckErhöhungsAnlage can trigger both the after and the before check. The after
            // check applies when the segment holds its StartBauteil, and the before check applies
            // when the segment holds its Verbraucher; if one segment holds both, both run.
            ValidiereNachDea(fließweg, bauteil, teilstrecke, abgehendeTeilstrecken, validierteBauteile);

            ValidiereVorDea(fließweg, bauteil, teilstrecke, eingehendeTeilstrecken, validierteBauteile);

            // A softening unit on a cold-water path always triggers both checks, because neither
            // has a condition beyond medium and type. The after check searches outgoing segments
            // and the before check searches incoming ones.
            ValidiereNachWasserenthärtungsanlage(fließweg, bauteil, teilstrecke, abgehendeTeilstrecken,
                validierteBauteile);
            ValidiereVorWasserenthärtungsanlage(fließweg, bauteil, teilstrecke, eingehendeTeilstrecken,
                validierteBauteile);

            // Only acts on circulation paths at a Pumpe, searching the parts upstream of the pump.
            ValidiereVorZirkulationspumpe(fließweg, bauteil, teilstrecke, eingehendeTeilstrecken, validierteBauteile);
        }

        /// <summary>
        /// Second hook, which receives only outgoing segments. It carries just the
        /// circulation-junction check.
        /// </summary>
        protected override void ValidiereAusführlich(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] abgehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            // An empty outgoing-segment array is passed on, so the search after the valve gets no
            // neighbouring segments from this call.
            ValidiereAnbindungAnZirkulationssammelleitung(fließweg, bauteil, teilstrecke, [], validierteBauteile);
        }

        /// <summary>
        /// Requires a sampling point upstream of a circulation pump. The pump itself is the key
        /// component and the anchor of the backwards search.
        /// </summary>
        private void ValidiereVorZirkulationspumpe(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] eingehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            // Pumps on cold or warm paths are ignored here.
            if (fließweg.Medium != Medium.PWH_C) return;
            if (bauteil is not Pumpe pumpe) return;

            // The upstream search uses the incoming segments, so this check and
            // AddValidationResult both work with eingehendeTeilstrecken.
            var einbauteileVorher = GetEinbauteileVorher(pumpe, teilstrecke, eingehendeTeilstrecken);
            // The flag is true when a sampling point is among the parts found before the pump.
            var hatMessstellen = PrüfeAufProbenahmestellen(einbauteileVorher);

            // The callback is only built here and is not invoked in this method.
            // teilstreckenValidationResults is the array it later receives for this key, and
            // einbauteil identifies the component whose BauteilId goes into the message text.
            var validationKey = new ValidationKey(pumpe,
                new Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>>(
                    (teilstreckenValidationResults, einbauteil, messages) =>
                    {
                        // All must hold for every result, so one failed result among several turns
                        // the outcome into an error. For example, results with Success true and
                        // false lead to the error branch, while an empty array counts as success.
                        if (teilstreckenValidationResults.All(r => r.Success))
                        {
                            messages.Add(DitaTextFactory
                                .TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(
                                    einbauteil.HauptBauteil.BauteilId)
                                .ToIMessage(MessageLevel.Information));
                        }
                        else
                        {
                            // Builds the exception parameters from the failed results using the
                            // "before" variant. The segment out value is discarded, and the
                            // grouping component and warning identifier come back for the
                            // exception.
                            var parameter = CreateExceptionParametersEinbauteileVorher(
                                teilstreckenValidationResults, einbauteil, out _, out var probenahmegruppeBauteil,
                                out var warnungsBezeichner);

                            // The error is expressed as a ProbenahmeVentilFehltException wrapped
                            // into a message at Error level, together with the component-specific
                            // "not present" text.
                            var message = MessageFactory.CreateMessage(
                                new ProbenahmeVentilFehltException(probenahmegruppeBauteil,
                                    warnungsBezeichner,
                                    parameter,
                                    DitaTextFactory
                                        .TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(einbauteil.HauptBauteil
                                            .BauteilId)), MessageLevel.Error);

                            messages.Add(message);
                        }
                    }));
            // The incoming segments are passed to match the backwards search above.
            AddValidationResult(teilstrecke, eingehendeTeilstrecken, validierteBauteile, hatMessstellen, validationKey);
        }

        /// <summary>
        /// Requires a sampling point upstream of a softening unit on cold-water paths. The unit is
        /// both the search anchor and the key.
        /// </summary>
        private void ValidiereVorWasserenthärtungsanlage(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] eingehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            // Softening units on warm or circulation paths are not checked.
            if (fließweg.Medium != Medium.PWC) return;
            if (bauteil is not Enthärtungsanlage enthärtungsanlage) return;

            // Collects the parts before the unit from the current and incoming segments.
            var einbauteileVorher = GetEinbauteileVorher(enthärtungsanlage, teilstrecke, eingehendeTeilstrecken);
            var hatMessstellen = PrüfeAufProbenahmestellen(einbauteileVorher);

            // The key is the softening unit itself, and the after check uses the same component
            // with its own callback.
            var validationKey = new ValidationKey(enthärtungsanlage,
                new Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>>(
                    (teilstreckenValidationResults, einbauteil, messages) =>
                    {
                        if (teilstreckenValidationResults.All(r => r.Success))
                        {
                            messages.Add(DitaTextFactory
                                .TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(einbauteil.HauptBauteil
                                    .BauteilId).ToIMessage(MessageLevel.Information));
                        }
                        else
                        {
                            var parameter = CreateExceptionParametersEinbauteileVorher(
                                teilstreckenValidationResults, einbauteil, out _, out var probenahmegruppeBauteil,
                                out var warnungsBezeichner);

                            var message = MessageFactory.CreateMessage(
                                new ProbenahmeVentilFehltException(probenahmegruppeBauteil,
                                    warnungsBezeichner,
                                    parameter,
                                    DitaTextFactory.TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(einbauteil.HauptBauteil.BauteilId)), MessageLevel.Error);

                            messages.Add(message);
                        }
                    }));
            // Incoming segments are passed, mirroring the backwards search.
            AddValidationResult(teilstrecke, eingehendeTeilstrecken, validierteBauteile, hatMessstellen, validationKey);
        }


        /// <summary>
        /// Requires a sampling point downstream of a softening unit on cold-water paths. The search
        /// runs forward through the outgoing segments.
        /// </summary>
        private void ValidiereNachWasserenthärtungsanlage(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] abgehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            if (fließweg.Medium != Medium.PWC) return;
            if (bauteil is not Enthärtungsanlage enthärtungsanlage) return;

            // Collects the parts after the unit from the current and outgoing segments.
            var einbauteileNachher = GetEinbauteileNachher(enthärtungsanlage, teilstrecke, abgehendeTeilstrecken);
            var hatMessstellen = PrüfeAufProbenahmestellen(einbauteileNachher);

            var validationKey = new ValidationKey(enthärtungsanlage,
                new Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>>(
                    (teilstreckenValidationResults, einbauteil, messages) =>
                    {
                        if (teilstreckenValidationResults.All(r => r.Success))
                        {
                            messages.Add(DitaTextFactory
                                .TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(einbauteil.HauptBauteil
                                    .BauteilId).ToIMessage(MessageLevel.Information));
                        }
                        else
                        {
                            var parameter = CreateExceptionParametersEinbauteileNachher(
                                teilstreckenValidationResults, einbauteil, out _, out var probenahmegruppeBauteil,
                                out var warnungsBezeichner);

                            var message = MessageFactory.CreateMessage(
                                new ProbenahmeVentilFehltException(probenahmegruppeBauteil,
                                    warnungsBezeichner,
                                    parameter,
                                    DitaTextFactory.TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(einbauteil.HauptBauteil.BauteilId)), MessageLevel.Error);

                            messages.Add(message);
                        }
                    }));
            // Outgoing segments are passed to match the forward search.
            AddValidationResult(teilstrecke, abgehendeTeilstrecken, validierteBauteile, hatMessstellen, validationKey);
        }

        /// <summary>
        /// Requires a sampling point after a pressure-booster unit. The unit's StartBauteil serves
        /// as anchor and key, so results are tied to that part rather than to the unit as a whole.
        /// </summary>
        private void ValidiereNachDea(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] abgehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            if (fließweg.Medium != Medium.PWC) return;
            if (bauteil is not DruckErhöhungsAnlage druckErhöhungsAnlage) return;
            // Skips segments that do not contain the StartBauteil, so the check runs only where
            // the booster's start part actually sits.
            if (!teilstrecke.Einbauteile.Contains(druckErhöhungsAnlage.StartBauteil)) return;

            // The forward search begins at StartBauteil, not at the booster object.
            var einbauteileNachher = GetEinbauteileNachher(druckErhöhungsAnlage.StartBauteil, teilstrecke,
                abgehendeTeilstrecken);
            var hatMessstellen = PrüfeAufProbenahmestellen(einbauteileNachher);

            // Keying by StartBauteil keeps the after result apart from the before result, which is
            // keyed by Verbraucher.
            var validationKey = new ValidationKey(druckErhöhungsAnlage.StartBauteil,
                new Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>>(
                    (teilstreckenValidationResults, einbauteil, messages) =>
                    {
                        if (teilstreckenValidationResults.All(r => r.Success))
                        {
                            messages.Add(DitaTextFactory
                                .TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(einbauteil
                                    .HauptBauteil.BauteilId).ToIMessage(MessageLevel.Information));
                        }
                        else
                        {
                            var parameter = CreateExceptionParametersEinbauteileNachher(
                                teilstreckenValidationResults, einbauteil,
                                out _, out var probenahmegruppeBauteil, out var warnungsBezeichner);

                            var message = MessageFactory.CreateMessage(
                                new ProbenahmeVentilFehltException(probenahmegruppeBauteil,
                                    warnungsBezeichner,
                                    parameter,
                                    DitaTextFactory
                                        .TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(einbauteil
                                            .HauptBauteil.BauteilId)), MessageLevel.Error);

                            messages.Add(message);
                        }
                    }));
            AddValidationResult(teilstrecke, abgehendeTeilstrecken, validierteBauteile, hatMessstellen, validationKey);
        }

        /// <summary>
        /// Requires a sampling point before a pressure-booster unit. It is triggered by the segment
        /// holding the unit's Verbraucher and is keyed by that part.
        /// </summary>
        private void ValidiereVorDea(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] eingehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            if (fließweg.Medium != Medium.PWC) return;
            if (bauteil is not DruckErhöhungsAnlage druckErhöhungsAnlage) return;
            // Skips segments that do not contain the Verbraucher part of the booster.
            if (!teilstrecke.Einbauteile.Contains(druckErhöhungsAnlage.Verbraucher)) return;

            // Unlike the trigger and key, the backwards search is anchored at the booster object
            // itself.
            var einbauteileVorher = GetEinbauteileVorher(druckErhöhungsAnlage, teilstrecke, eingehendeTeilstrecken);
            var hatMessstellen = PrüfeAufProbenahmestellen(einbauteileVorher);

            // Keyed by Verbraucher, so messages for this check gather under that part.
            var validationKey = new ValidationKey(druckErhöhungsAnlage.Verbraucher,
                new Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>>(
                    (teilstreckenValidationResults, einbauteil, messages) =>
                    {
                        if (teilstreckenValidationResults.All(r => r.Success))
                        {
                            messages.Add(DitaTextFactory
                                .TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(einbauteil.HauptBauteil
                                    .BauteilId)
                                .ToIMessage(MessageLevel.Information));
                        }
                        else
                        {
                            var parameter = CreateExceptionParametersEinbauteileVorher(
                                teilstreckenValidationResults, einbauteil, out _, out var probenahmegruppeBauteil,
                                out var warnungsBezeichner);

                            var message = MessageFactory.CreateMessage(
                                new ProbenahmeVentilFehltException(probenahmegruppeBauteil,
                                    warnungsBezeichner,
                                    parameter,
                                    DitaTextFactory
                                        .TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(einbauteil
                                            .HauptBauteil.BauteilId)), MessageLevel.Error);

                            messages.Add(message);
                        }
                    }));

            AddValidationResult(teilstrecke, eingehendeTeilstrecken, validierteBauteile, hatMessstellen, validationKey);
        }

        /// <summary>
        /// Requires a sampling point after the outlet part of a water heater with circulation, on
        /// warm-water paths only.
        /// </summary>
        private void ValidierePwhAustrittTwe(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] abgehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            if (fließweg.Medium != Medium.PWH) return;
            if (bauteil is not ITrinkwasserErwärmerMitZirkulation twEqp) return;
            // Skips segments that do not contain the heater's PwhAusgangsBauteil.
            if (!teilstrecke.Einbauteile.Contains(twEqp.PwhAusgangsBauteil)) return;

            // The forward search starts at PwhAusgangsBauteil and continues into the outgoing
            // segments.
            var einbauteileNachher = GetEinbauteileNachher(twEqp.PwhAusgangsBauteil, teilstrecke,
                abgehendeTeilstrecken);
            var hatMessstellen = PrüfeAufProbenahmestellen(einbauteileNachher);

            // PwhAusgangsBauteil is the key, so all flow paths passing this outlet contribute
            // results to one message.
            var validationKey = new ValidationKey(twEqp.PwhAusgangsBauteil,
                new Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>>(
                    (teilstreckenValidationResults, einbauteil, messages) =>
                    {
                        if (teilstreckenValidationResults.All(r => r.Success))
                        {
                            messages.Add(DitaTextFactory
                                .TW_PwhProbenahmestelleAustrittTweVorhanden(einbauteil.HauptBauteil.BauteilId)
                                .ToIMessage(MessageLevel.Information));
                        }
                        else
                        {
                            var parameter = CreateExceptionParametersEinbauteileNachher(
                                teilstreckenValidationResults, einbauteil,
                                out _, out var probenahmegruppeBauteil, out var warnungsBezeichner);

                            var message = MessageFactory.CreateMessage(new ProbenahmeVentilFehltException(
                                    probenahmegruppeBauteil,
                                    warnungsBezeichner,
                                    parameter,
                                    DitaTextFactory
                                        .TW_PwhProbenahmestelleAustrittTweNichtVorhanden(einbauteil.HauptBauteil
                                            .BauteilId)),
                                MessageLevel.Error);

                            messages.Add(message);
                        }
                    }));

            AddValidationResult(teilstrecke, abgehendeTeilstrecken, validierteBauteile, hatMessstellen, validationKey);
        }

        /// <summary>
        /// Requires a sampling point before the heater's inlet on warm-water paths. The segment
        /// must contain PwcEingangsBauteil, while the search and key use PwhcEingangsBauteil.
        /// </summary>
        private void ValidierePwcEintrittTwe(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] eingehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            if (fließweg.Medium != Medium.PWH) return;
            if (bauteil is not ITrinkwasserErwärmerMitZirkulation twEqp) return;
            // Skips segments that do not contain PwcEingangsBauteil.
            if (!teilstrecke.Einbauteile.Contains(twEqp.PwcEingangsBauteil)) return;

            // The backwards search is anchored at PwhcEingangsBauteil and uses the incoming
            // segments.
            var einbauteileVorher = GetEinbauteileVorher(twEqp.PwhcEingangsBauteil, teilstrecke,
                eingehendeTeilstrecken);
            var hatMessstellen = PrüfeAufProbenahmestellen(einbauteileVorher);

            // The key is PwhcEingangsBauteil, and the callback reports its HauptBauteil's
            // BauteilId.
            var validationKey = new ValidationKey(twEqp.PwhcEingangsBauteil,
                new Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>>(
                    (teilstreckenValidationResults, einbauteil, messages) =>
                    {
                        if (teilstreckenValidationResults.All(r => r.Success))
                        {
                            messages.Add(DitaTextFactory
                                .TW_PwcProbenahmestelleEintrittTweVorhanden(einbauteil.HauptBauteil.BauteilId)
                                .ToIMessage(MessageLevel.Information));
                        }
                        else
                        {
                            var parameter = CreateExceptionParametersEinbauteileVorher(
                                teilstreckenValidationResults, einbauteil, out _, out var probenahmegruppeBauteil,
                                out var warnungsBezeichner);

                            var message = MessageFactory.CreateMessage(new ProbenahmeVentilFehltException(
                                    probenahmegruppeBauteil,
                                    warnungsBezeichner,
                                    parameter,
                                    DitaTextFactory
                                        .TW_PwcProbenahmestelleEintrittTweNichtVorhanden(einbauteil.HauptBauteil
                                            .BauteilId)),
                                MessageLevel.Error);

                            messages.Add(message);
                        }
                    }));

            AddValidationResult(teilstrecke, eingehendeTeilstrecken, validierteBauteile, hatMessstellen, validationKey);
        }

        /// <summary>
        /// Requires a sampling point after a water meter. It searches forward from the meter
        /// through the outgoing segments.
        /// </summary>
        private void ValidiereWasserzähler(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] abgehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            // Any medium is accepted here, and filtering happens through the segment type instead.
            if (bauteil is not Wasserzähler wasserzähler) return;

            // Meters on segments of any other TeilstreckenTyp produce no result and no message.
            if (teilstrecke.Merkmale.TeilstreckenTyp?.IsTrinkwasser() == true)
            {
                // The parts after the meter are gathered from its own segment and the outgoing
                // ones.
                var einbauteileNachher = GetEinbauteileNachher(wasserzähler, teilstrecke, abgehendeTeilstrecken);
                var hatMessstellen = PrüfeAufProbenahmestellen(einbauteileNachher);

                // The meter itself is the key, and its HauptBauteil's BauteilId names it in both
                // message variants.
                var validationKey = new ValidationKey(wasserzähler,
                    new Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>>(
                        (teilstreckenValidationResults, einbauteil, messages) =>
                        {
                            if (teilstreckenValidationResults.All(r => r.Success))
                            {
                                messages.Add(DitaTextFactory
                                    .TW_PwcProbenahmestelleNachWasserzählerVorhanden(einbauteil.HauptBauteil
                                        .BauteilId)
                                    .ToIMessage(MessageLevel.Information));
                            }
                            else
                            {
                                var parameter = CreateExceptionParametersEinbauteileNachher(
                                    teilstreckenValidationResults, einbauteil, out _,
                                    out var probenahmegruppeBauteil, out var warnungsBezeichner);

                                var message = MessageFactory.CreateMessage(new ProbenahmeVentilFehltException(
                                    probenahmegruppeBauteil,
                                        warnungsBezeichner,
                                        parameter,
                                        DitaTextFactory.TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(
                                            einbauteil.HauptBauteil
                                                .BauteilId)),
                                    MessageLevel.Error);

                                messages.Add(message);
                            }
                        }));

                AddValidationResult(teilstrecke, abgehendeTeilstrecken, validierteBauteile, hatMessstellen,
                    validationKey);
            }
        }

        /// <summary>
        /// Requires a sampling point after the point where a circulation branch joins the
        /// collecting line, identified as the first RegulierVentil on a circulation path.
        /// </summary>
        private void ValidiereAnbindungAnZirkulationssammelleitung(IFließweg fließweg,
            IRohrnetzBauteil bauteil,
            Teilstrecke teilstrecke,
            Teilstrecke[] abgehendeTeilstrecken,
            IDictionary<ValidationKey, IDictionary<string, TeilstreckenValidationResult>> validierteBauteile)
        {
            // Only circulation paths are considered.
            if (fließweg.Medium != Medium.PWH_C) return;
            if (bauteil is not RegulierVentil regulierVentil) return;

            // Looks up the first RegulierVentil among the flow path's components in their listed
            // order.
            var bauteilAusDirektbezug = fließweg.Bauteile.First(b => b is RegulierVentil);
            // Reference comparison makes only that first valve count, so any further regulating
            // valves on the same circulation path are skipped.
            if (!ReferenceEquals(regulierVentil, bauteilAusDirektbezug)) return;

            // Searches forward from the valve. With the empty outgoing array from
            // ValidiereAusführlich, no neighbouring segments are supplied from this side.
            var einbauteileNachher = GetEinbauteileNachher(regulierVentil, teilstrecke, abgehendeTeilstrecken);
            var hatMessstellen = PrüfeAufProbenahmestellen(einbauteileNachher);

            // The valve is the key, but the messages name a segment number instead of a component
            // id.
            var validationKey = new ValidationKey(regulierVentil,
                new Action<TeilstreckenValidationResult[], Einbauteil, List<IMessage>>(
                    (teilstreckenValidationResults, einbauteil, messages) =>
                    {
                        if (teilstreckenValidationResults.All(r => r.Success))
                        {
                            // On success, the number comes from the first segment of the first
                            // result, formatted with D as a plain decimal integer.
                            var zirkulationsteilstreckeNummer = teilstreckenValidationResults.First()
                                .Teilstrecken.First().Merkmale.TeilstreckenNummer;
                            messages.Add(
                                DitaTextFactory
                                    .TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(
                                        $"{zirkulationsteilstreckeNummer:D}")
                                    .ToIMessage(MessageLevel.Information));
                        }
                        else
                        {
                            // On failure, the segment reported is the one returned through the out
                            // parameter, not the enclosing method's teilstrecke.
                            var parameter = CreateExceptionParametersEinbauteileNachher(
                                teilstreckenValidationResults, einbauteil, out var teilstrecke,
                                out var probenahmegruppeBauteil, out var warnungsBezeichner);

                            // The error text carries that returned segment's TeilstreckenNummer,
                            // so the message points at the segment rather than the valve.
                            var message = MessageFactory.CreateMessage(
                                new ProbenahmeVentilFehltException(probenahmegruppeBauteil,
                                    warnungsBezeichner,
                                    parameter,
                                    DitaTextFactory
                                        .TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(
                                            $"{teilstrecke.Merkmale.TeilstreckenNummer:D}")), MessageLevel.Error);

                            messages.Add(message);
                        }
                    }));

            // Outgoing segments, here the empty array, are passed alongside the flag and key.
            AddValidationResult(teilstrecke, abgehendeTeilstrecken, validierteBauteile, hatMessstellen, validationKey);
        }
    }
}
