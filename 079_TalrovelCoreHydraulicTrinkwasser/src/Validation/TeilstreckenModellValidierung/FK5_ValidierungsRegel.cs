/*
 * Checks every section that belongs to an IFK5Bauteil or a Sicherheitstrennstation for an
 * AbsperrVentil and a Schmutzfänger along its pipe run, and yields one warning for each section
 * where none is found. PrüfeTeilstrecken runs the valve check first and the strainer check second,
 * and both go through one generic walker that takes the component type, the fitting type and a
 * message factory. Incoming sections are traced upstream through nodes that join exactly two
 * sections. Outgoing sections are traced downstream, stepping past branches that lead to a
 * TerminierendesTrinkwasserMembranAusdehnungsGefäß. The strainer check looks only at incoming
 * sections, and each warning lists the sections that were searched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Messages.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Extensions;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung;

public partial class FK5_ValidierungsRegel : ITeilstreckenModellValidationRule<TrinkwasserErfassungOptionen>
{
    /// <summary>
    /// Only the flow-path sections are checked, and Cast throws InvalidCastException if any of them
    /// is not a TrinkwasserTeilstrecke.
    /// </summary>
    public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell,
        TrinkwasserErfassungOptionen optionen)
    {
        var teilstreckenModellTW = teilstreckenModell.FließwegTeilstrecken
            .Cast<TrinkwasserTeilstrecke>()
            .ToArray();

        var results = PrüfeTeilstrecken(teilstreckenModellTW);
        return results;
    }

    /// <summary>
    /// Valve warnings always come before strainer warnings in the result.
    /// </summary>
    internal IEnumerable<IMessage> PrüfeTeilstrecken(TrinkwasserTeilstrecke[] teilstrecken)
    {
        List<IMessage> results = new List<IMessage>();
        results.AddRange(PrüfeAufFehlendeAbsperrVentile(teilstrecken));
        results.AddRange(PrüfeAufFehlendeSchmutzfänger(teilstrecken));
        return results;
    }

    internal IEnumerable<IMessage> PrüfeAufFehlendeAbsperrVentile(TrinkwasserTeilstrecke[] teilstrecken)
    {
        List<IMessage> results = new List<IMessage>();
        results.AddRange(PrüfeBauteilTeilstreckenVonBauteilAufEinbauteil<IFK5Bauteil, AbsperrVentil>(
            teilstrecken,
            ErzeugeMessageFürFehlendesAbsperrVentil));
        results.AddRange(PrüfeBauteilTeilstreckenVonBauteilAufEinbauteil<Sicherheitstrennstation, AbsperrVentil>(
            teilstrecken,
            ErzeugeMessageFürFehlendesAbsperrVentil));
        return results;
    }

    /// <summary>
    /// The exception is never thrown; it only carries the fitting key, the searched sections and
    /// the text into a warning-level message.
    /// </summary>
    private IMessage ErzeugeMessageFürFehlendesAbsperrVentil(IEnumerable<Teilstrecke> teilstrecken)
    {
        var exception = new FehlendesBauteilInTeilstreckenException(
            "VENTIL",
            teilstrecken,
            DitaTextFactory.TW_AbsperrungVorNachTrennstation());
        return MessageFactory.CreateMessage(exception, MessageLevel.Warning);
    }

    internal IEnumerable<IMessage> PrüfeAufFehlendeSchmutzfänger(TrinkwasserTeilstrecke[] teilstrecken)
    {
        List<IMessage> results = new List<IMessage>();
        // With nurZuleitungenÜberprüfen set, outgoing sections count as passing, so a strainer is
        // only looked for upstream of the component.
        results.AddRange(PrüfeBauteilTeilstreckenVonBauteilAufEinbauteil<IFK5Bauteil, Schmutzfänger>(
            teilstrecken,
            ErzeugeMessageFürFehlendenSchmutzfänger,
            nurZuleitungenÜberprüfen: true));
        results.AddRange(PrüfeBauteilTeilstreckenVonBauteilAufEinbauteil<Sicherheitstrennstation, Schmutzfänger>(
            teilstrecken,
            ErzeugeMessageFürFehlendenSchmutzfänger,
            nurZuleitungenÜberprüfen: true));
        return results;
    }

    private IMessage ErzeugeMessageFürFehlendenSchmutzfänger(IEnumerable<Teilstrecke> teilstrecken)
    {
        var exception = new FehlendesBauteilInTeilstreckenException(
            "SCHMUTZFAENGER_TW",
            teilstrecken,
            DitaTextFactory.TW_SchmutzfaengerVorTrennstation());
        return MessageFactory.CreateMessage(exception, MessageLevel.Warning);
    }

    /// <summary>
    /// This is a lazy iterator: nothing runs until it is enumerated, which AddRange does at once.
    /// </summary>
    private IEnumerable<IMessage> PrüfeBauteilTeilstreckenVonBauteilAufEinbauteil<TBauteilTyp, TEinbauteil>(
        TrinkwasserTeilstrecke[] teilstrecken,
        Func<IEnumerable<Teilstrecke>, IMessage> messageErzeuger,
        bool nurZuleitungenÜberprüfen = false)
        where TBauteilTyp : IRohrnetzBauteil
        where TEinbauteil : Einbauteil
    {
        // Sections are grouped per component instance, and IstEingehendeTeilstrecke decides each
        // section's direction against that component's own sections.
        var bauteilToTeilstrecken = teilstrecken.GetTeilstreckenVonBauteilTyp<TBauteilTyp, TrinkwasserTeilstrecke>();
        foreach (var entry in bauteilToTeilstrecken)
        {
            var bauteilTeilstrecken = entry.Value;
            foreach (var teilstrecke in bauteilTeilstrecken)
            {
                bool bauteilFound;
                Teilstrecke[] teilstreckenVonBauteilTeilstrecke;
                if (IstEingehendeTeilstrecke(teilstrecke, bauteilTeilstrecken))
                {
                    bauteilFound = TryEinbauteilInEingehendenTeilstrecken<TEinbauteil>(teilstrecke,
                        out teilstreckenVonBauteilTeilstrecke);
                }
                else if (nurZuleitungenÜberprüfen)
                {
                    // No search is made, and the null list is never used because no message is
                    // created.
                    bauteilFound = true;
                    teilstreckenVonBauteilTeilstrecke = null;
                }
                else
                {
                    bauteilFound = TryEinbauteilInAbgehendenTeilstrecken<TEinbauteil>(teilstrecke,
                        out teilstreckenVonBauteilTeilstrecke, out _);
                }

                if (!bauteilFound)
                {
                    // Each failing section gives its own message, so a component with a missing
                    // fitting on both sides yields two warnings.
                    yield return messageErzeuger(teilstreckenVonBauteilTeilstrecke);
                }
            }
        }
    }

    /// <summary>
    /// Walks upstream recursively and returns the searched run ordered from farthest upstream to
    /// this section. Example: A feeds B, which feeds C; the valve is in A, and both nodes join two
    /// sections. C fails, B fails, A succeeds, and the result is true with [A, B, C].
    /// </summary>
    private bool TryEinbauteilInEingehendenTeilstrecken<TBauteilTyp>(Teilstrecke teilstrecke,
        out Teilstrecke[] eingehendeTeilstrecken)
        where TBauteilTyp : Einbauteil
    {
        eingehendeTeilstrecken = new[] { teilstrecke };

        if (teilstrecke.Einbauteile.OfType<TBauteilTyp>().Any())
            return true;

        var teilstreckeEingehendenKnoten = teilstrecke.AuslegungsFall.GetEingangsKnoten();
        // A node that joins more or fewer than two sections, such as a tee or a line start, ends
        // the search as not found.
        if (teilstreckeEingehendenKnoten.Teilstrecken.Count() != 2)
        {
            return false;
        }

        // Single throws if the section does not have exactly one incoming section.
        var vorherigeTeilstrecke = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Single();
        var bauteilFound = TryEinbauteilInEingehendenTeilstrecken<TBauteilTyp>(vorherigeTeilstrecke,
            out var teilstreckenVonBauteil);
        // The upstream part is put in front, so the list keeps flow order.
        eingehendeTeilstrecken = teilstreckenVonBauteil.Concat(eingehendeTeilstrecken).ToArray();
        return bauteilFound;
    }

    /// <summary>
    /// Walks downstream recursively. foundMag reports that a branch leading to a
    /// TerminierendesTrinkwasserMembranAusdehnungsGefäß was stepped over on the way.
    /// </summary>
    private bool TryEinbauteilInAbgehendenTeilstrecken<TBauteilTyp>(Teilstrecke teilstrecke,
        out Teilstrecke[] abgehendeTeilstrecken, out bool foundMag)
        where TBauteilTyp : Einbauteil
    {
        foundMag = false;
        abgehendeTeilstrecken = new[] { teilstrecke };

        if (teilstrecke.Einbauteile.OfType<TBauteilTyp>().Any())
            return true;

        var teilstreckenKnoten = teilstrecke.AuslegungsFall.GetAusgangsKnoten();
        var weitereTeilstrecken = teilstreckenKnoten.Teilstrecken
            .Except(new[] { teilstrecke })
            .ToArray();
        var abgehendeVonTeilstrecke = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.ToArray();
        Teilstrecke weitereTeilstrecke;

        // If the only other section at the node is not fed by this one, such as a second feed, the
        // run ends as not found.
        if (weitereTeilstrecken.Length == 1)
        {
            if (!abgehendeVonTeilstrecke.Contains(weitereTeilstrecken.Single()))
            {
                return false;
            }

            weitereTeilstrecke = weitereTeilstrecken.Single();
        }
        else
        {
            // This branch also covers a dead end with no other sections, which finds no matching
            // branch and returns false.
            Teilstrecke[] teilstreckenMitAbzweigungMag = weitereTeilstrecken.Where(ts =>
                    abgehendeVonTeilstrecke.Contains(ts) && IstMagAbzweig(ts))
                .ToArray();
            if (!teilstreckenMitAbzweigungMag.Any())
            {
                return false;
            }

            foundMag = true;
            // Once a vessel branch is passed, the sections gathered so far are dropped, so the
            // reported run starts after the last such branch.
            abgehendeTeilstrecken = System.Array.Empty<Teilstrecke>();

            var abgehendeTeilstreckenWithoutAbzweigungMag = abgehendeVonTeilstrecke
                .Except(teilstreckenMitAbzweigungMag)
                .ToArray();
            // The walk continues only when exactly one outgoing section remains besides the vessel
            // branches.
            if (abgehendeTeilstreckenWithoutAbzweigungMag.Length != 1)
            {
                return false;
            }

            weitereTeilstrecke = abgehendeTeilstreckenWithoutAbzweigungMag.Single();
        }

        var result = TryEinbauteilInAbgehendenTeilstrecken<TBauteilTyp>(weitereTeilstrecke,
            out var teilstreckenVonBauteil, out var innerFoundMag);
        // Example: S1 ends at a node with vessel branch V and continuation S2, and S2 holds the
        // valve. S1 reports [S2] with foundMag true, so every caller above S1 replaces its own
        // list with [S2].
        if (innerFoundMag)
        {
            foundMag = true;
            abgehendeTeilstrecken = teilstreckenVonBauteil;
            return result;
        }

        abgehendeTeilstrecken = abgehendeTeilstrecken.Concat(teilstreckenVonBauteil).ToArray();
        return result;
    }

    /// <summary>
    /// Returns true if this section or any section downstream of it holds a
    /// TerminierendesTrinkwasserMembranAusdehnungsGefäß.
    /// </summary>
    private bool IstMagAbzweig(Teilstrecke teilstrecke)
    {
        if (teilstrecke.Bauteile.OfType<TerminierendesTrinkwasserMembranAusdehnungsGefäß>()
                .Any())
        {
            return true;
        }

        foreach (var abgehendeTeilstreckeMitAbzweig in teilstrecke.AuslegungsFall.AbgehendeTeilstrecken)
        {
            if (IstMagAbzweig(abgehendeTeilstreckeMitAbzweig))
            {
                return true;
            }
        }

        return false;
    }
}
