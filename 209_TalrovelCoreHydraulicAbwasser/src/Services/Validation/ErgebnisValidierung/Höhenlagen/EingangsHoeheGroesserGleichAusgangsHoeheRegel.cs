/*
 * Warns in gravity systems about components on sewer or ground pipe sections whose fixed inlet
 * height lies at least 1 cm below the computed outlet height of the component returned by
 * GetAusgang. Components are collected from all flow paths without duplicates and tested one by
 * one. Each failing component yields its own warning, showing both heights in metres.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.Höhenlagen;

using global::System;
using Contracts.Optionen.Immutable;
using Common.Domaintypes.Geometrie;
using Common.Services;
using Common.UiServices.Messages;
using Messages.Contracts;
using Messages.Services;
using Model;
using PipeNetwork.Model.Bauteile;
using Bauteile.Einbauteile;
using Exceptions;
using Fließwege;
using Extensions;
using System.Collections.Generic;
using System.Linq;
using Model.Bauteile.Abwasserknoten;
using Hydraulic.Services.Auslegung;
using Hydraulic.Services.Exceptions;

internal class EingangsHöheGrößerGleichAusgangsHöheRegel
    : ServiceRule,
        Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.Höhenlagen.IAbwasserResultValidationRule
{
    public EingangsHöheGrößerGleichAusgangsHöheRegel()
        : base(
            "EingangsHöheGrößerGleichAusgangsHöheRegel",
            "Prüft, ob Eingangshöhe >= der Ausgangshöhe ist"
        ) { }

    public IEnumerable<IMessage> Execute(
        IAuslegungsErgebnis auslegungsErgebnis,
        AbwasserOptionen validationOptions
    )
    {
        // The design result must implement IAbwasserAuslegungsErgebnis, otherwise the cast throws.
        var ergebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

        var messages = new List<IMessage>();
        foreach (var system in ergebnis.Abwassersysteme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Freispiegel))
            messages.AddRange(ValidiereEingangsHöheGrößerGleichAusgangsHöhe(system));

        return messages;
    }

    /// <summary>
    /// DIN 1986-100:2016-12 - 4.10.1.1 Gefälle
    /// [...] Alle Einlaufquerschnitte in einem Entwässerungsobjekt müssen im Aufgangsbereich [sic] liegen.
    /// Bauteile mit manueller Eingangshöhe dürfen keine stärkere Abschrägung haben als die Fließstrecke die am Ausgang des Bauteils beginnt.
    /// Gemeldet wird eine Eingangshöhe, die um mindestens 1cm niedriger ist als die Ausgangshöhe vor dem Bauteil.
    /// </summary>
    internal IEnumerable<IMessage> ValidiereEingangsHöheGrößerGleichAusgangsHöhe(IAbwassersystem system)
    {
        // Only components with a fixed inlet height are checked. Distinct removes repeats that
        // come from overlapping flow paths.
        IEinbauteilHatEditierbareEingangsHöhe[] editierbareHöhenBauteile = system
            .Fließwege.SelectMany(f => f.TeilstreckenInFließrichtung)
            .Where(t => t.Merkmale.TeilstreckenTyp.IstKanalOderGrundleitung())
            .SelectMany(k => k.Einbauteile.OfType<IEinbauteilHatEditierbareEingangsHöhe>())
            .Where(b => b.FestgelegteEingangsHöhe.HasValue)
            .Distinct()
            .ToArray();

        foreach (var bauteil in editierbareHöhenBauteile)
        {
            IEinbauteilHatBerechneteAusgangsHöhe ausgang = bauteil.GetAusgang();
            // Differences below 1 cm are tolerated. Example: outlet 100.000 m and inlet 99.995 m
            // differ by 0.005 m and are not reported. An inlet of 99.980 m differs by 0.02 m and
            // is reported. A missing computed outlet height skips the component.
            if (ausgang.BerechneteAusgangsHöhe is not null
                && bauteil.FestgelegteEingangsHöhe < ausgang.BerechneteAusgangsHöhe
                && ausgang.BerechneteAusgangsHöhe.Value.InMeter - bauteil.FestgelegteEingangsHöhe.Value.InMeter >= 0.01
            )
            {
                // Unlike the lid rule, this yields one message per component rather than one per
                // system, and it is produced lazily during enumeration.
                yield return MessageFactory.CreateMessage(
                    new InvalidBauteilExceptionWithoutDeleteQuickFix(
                        (IRohrnetzBauteil)bauteil,
    DitaTextFactory.AW_EingangsHöheGrößerGleichAusgangsHöhe(bauteil.FestgelegteEingangsHöhe.Value.GetGlobalDisplayStringInM(),
                                                    ausgang.BerechneteAusgangsHöhe.Value.GetGlobalDisplayStringInM()),
                        null),
                    MessageLevel.Warning
                );
            }
        }
    }
}
