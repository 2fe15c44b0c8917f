/*
 * Warns when a sewer or ground pipe component in a gravity system has a lid lower than its inner
 * pipe invert plus the frost-free depth. Only components that implement the lid/invert interface
 * and have a lid height set are examined. Failing components are mapped to their main component
 * and collected in a set. Each system yields at most one warning, which names all collected
 * components and their count.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.Höhenlagen;

using System.Collections.Generic;
using System.Linq;
using Common.Domaintypes.Geometrie;
using Common.Services;
using Common.UiServices.Messages;
using Contracts.Optionen.Immutable;
using Messages.Contracts;
using Messages.Services;
using Model;
using PipeNetwork.Model.Bauteile;
using Bauteile.Einbauteile;
using Exceptions;
using Fließwege;
using Extensions;
using Extensions.TeilstreckenHierarchieExtensions;
using Hydraulic.Services.Auslegung;
using Hydraulic.Services.Exceptions;
using Model.Bauteile.Abwasserknoten;

internal class DeckelGrößerRohrsohlePlusFrostfreieTiefeRegel
    : ServiceRule,
        IAbwasserResultValidationRule
{
    public DeckelGrößerRohrsohlePlusFrostfreieTiefeRegel()
        : base(
            "DeckelGrößerRohrsohlePlusFrostfreieTiefeRegel",
            "Prüft, ob Deckelhöhe > Rohrsohle + frostfreie Tiefe"
        ) { }

    public IEnumerable<IMessage> Execute(
        IAuslegungsErgebnis auslegungsErgebnis,
        AbwasserOptionen validationOptions
    )
    {
        // The design result must implement IAbwasserAuslegungsErgebnis, otherwise the cast throws.
        var ergebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

        var messages = new List<IMessage>();
        // Only gravity systems are checked, and the same frost-free depth from the dimensioning
        // options is used for every system.
        foreach (var system in ergebnis.Abwassersysteme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Freispiegel))
            messages.AddRange(
                ValidiereDeckelGrößerRohrsohlePlusFrostfreieTiefe(
                    system,
                    validationOptions.DimensioningOptions.AbwasserTeilstreckenOptionen.FrostfreieTiefe
                )
            );

        return messages;
    }

    /// <summary>
    /// DIN 1986-100 4.10.1.1 Gefälle (7)
    /// Für Freispiegel und Druckentwässerungssysteme:
    /// die Deckelhöhe muss größer oder gleich der Höhe der inneren Rohrsohle des tiefstliegenden Einlaufquerschnitts zuzüglich der frostfreien Höhe sein.
    /// </summary>
    internal IEnumerable<IMessage> ValidiereDeckelGrößerRohrsohlePlusFrostfreieTiefe(
        IAbwassersystem system,
        Länge frostfreieTiefe
    )
    {
        // A component lying on several flow paths is reached once per path; Distinct leaves one
        // entry so it is not tested twice.
        var editierbareHöhenBauteile = system
            .Fließwege.SelectMany(f => f.TeilstreckenInFließrichtung)
            .Where(t => t.Merkmale.TeilstreckenTyp.IstKanalOderGrundleitung())
            .SelectMany(k => k.Einbauteile.OfType<IEinbauteilHatRohrSohlenUndDeckelHöhe>())
            .Where(b => b.Deckelhöhe.HasValue)
            .Distinct()
            .ToArray();

        var fehlerhafteBauteile = new HashSet<IRohrnetzBauteil>();
        // Components without an invert height are skipped. Equality passes. Example: invert 99.00
        // m plus depth 0.80 m gives 99.80 m, and a 100.00 m lid passes. With a depth of 1.20 m the
        // bound is 100.20 m, so the lid is flagged.
        foreach (var bauteil in editierbareHöhenBauteile)
            if (
                bauteil.RohrSohlenHöhe is not null
                && bauteil.Deckelhöhe < bauteil.RohrSohlenHöhe + frostfreieTiefe
            )
            {
                // Using the main component and a HashSet means several flagged parts of one main
                // component are counted and reported once.
                var fehlerBauteil = ((IRohrnetzBauteil)bauteil).HauptBauteil;
                fehlerhafteBauteile.Add(fehlerBauteil);
            }

        if (fehlerhafteBauteile.Any())
        {
            var anzahlFehlerhafteBauteile = fehlerhafteBauteile.Count;
            // The method is an iterator, so nothing is evaluated until Execute enumerates it
            // through AddRange.
            yield return MessageFactory.CreateMessage(
                new InvalidBauteilExceptionWithoutDeleteQuickFix(
                    fehlerhafteBauteile,
    DitaTextFactory.AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe(anzahlFehlerhafteBauteile.ToString()),
                    null
                ),
                MessageLevel.Warning
            );
        }
    }
}
