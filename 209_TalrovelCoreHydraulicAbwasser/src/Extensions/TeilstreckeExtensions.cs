using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions;

/// <summary>
/// Hauskanalisation-spezifische Extensions für die Teilstrecken
/// </summary>
public static class TeilstreckeExtensions
{
    #region Extensions

    /// <summary>
    /// Die letzten Einzel- oder Sammelanschlussleitungen
    /// </summary>
    /// <param name="lüftungsTeilstrecke">Die Lüftungsteilstrecke</param>
    /// <returns>Die letzten Einzel- oder Sammelanschlussleitungen im Strang bis zur Lüftungsteilstrecke</returns>
    public static Teilstrecke[] TryGetLetzteEinzelOderSammelanschlussLeitungen(this Teilstrecke lüftungsTeilstrecke)
    {
        var ergebnis = new List<Teilstrecke>();

        // Follows the first outgoing section whose medium is a collective wastewater medium; any
        // further outgoing sections of that medium are not visited.
        var teilstrecke = lüftungsTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(ts => ts.Medium.IstAbwasserSammelMedium());

        // Stops at the first section that is neither a single nor a collective branch pipe, or
        // when nothing flows on. The result is ordered from the vent section downstream and is
        // empty if the very first section already fails.
        while (teilstrecke != null && teilstrecke.IstEinzelOderSammelAnschlussLeitung())
        {
            ergebnis.Add(teilstrecke);

            teilstrecke = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(ts => ts.Medium.IstAbwasserSammelMedium());
        }

        // Returns a new array, so callers may keep or change it without touching the working list.
        return [.. ergebnis];
    }

    /// <summary>
    /// Prüft, ob es sich um eine Einzelanschlussleitung oder Sammelanschlussleitung handelt
    /// </summary>
    /// <param name="teilstrecke">Die zu prüfende Teilstrecke</param>
    /// <returns>True, wenn es sich um eine Einzelanschlussleitung oder Sammelanschlussleitung handelt, sonst false</returns>
    public static bool IstEinzelOderSammelAnschlussLeitung(this Teilstrecke teilstrecke)
    {
        // Only these two types count. Other types, including a missing type, give false.
        return teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung ||
               teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelanschlussleitung;
    }

    /// <summary>
    /// Ermittelt den zu dimensionierenden Teilstrecken-Typ
    /// </summary>
    /// <param name="teilstrecke">Die Teilstrecke</param>
    /// <returns>Der zu dimensionierende Teilstrecken-Typ</returns>
    public static TeilstreckenTyp.Abwasser ErmittleZuDimensionierendenTeilstreckenTyp(
        this Teilstrecke teilstrecke)
    {
        // A vent section is sized as a collective pipe. Every other section keeps its own type,
        // and the null-forgiving access assumes that type is set; a missing type throws here.
        return teilstrecke.Merkmale.TeilstreckenTyp is { } typ && TeilstreckenTyp.IstLüftungsTeilstreckenTyp(typ)
            ? TeilstreckenTyp.Abwasser.Sammelleitung
            : 
            (TeilstreckenTyp.Abwasser)teilstrecke.Merkmale.TeilstreckenTyp!.Value;
    }

    /// <summary>
    /// Returns the largest vertical rise among the incoming vent pipes, or zero if there are none.
    /// For a purely vertical vent, the height of the vents feeding it is added on, so stacked
    /// vertical vents add up. Example: a 3 m vertical vent fed by a 2 m vertical vent gives 5 m.
    /// The recursion ends where a section has no incoming vent pipes.
    /// </summary>
    public static Länge ErmittleMaximaleHöheEingehenderLüftungsleitungen(this AbwasserTeilstrecke teilstrecke,
        IAbwasserVersatzBerechnung abwasserVersatzBerechnung)
    {
        var versatz = Länge.Zero;

        // The cast assumes every incoming section is an AbwasserTeilstrecke; any other type throws
        // an InvalidCastException.
        foreach (var eingehendeTeilstrecke in teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Cast<AbwasserTeilstrecke>())
        {
            if (!TryBestimmeVertikalenVersatzFallsLüftungsleitung(eingehendeTeilstrecke, abwasserVersatzBerechnung, out var vertikalerVersatz))
            {
                continue;
            }

            // Only purely vertical vents recurse. For a vent with bends, the offset calculation
            // already gives its whole vertical rise, and vents above it are not added.
            if (IstReinVertikaleLüftungsleitung(eingehendeTeilstrecke))
            {
                var eingehendeLüftungsHöhe = eingehendeTeilstrecke.ErmittleMaximaleHöheEingehenderLüftungsleitungen(abwasserVersatzBerechnung);
                vertikalerVersatz += eingehendeLüftungsHöhe;
            }

            // Keeps the maximum rather than the sum, because parallel incoming vents do not stack
            // on each other.
            if (vertikalerVersatz > versatz)
            {
                versatz = vertikalerVersatz;
            }
        }

        return versatz;
    }

    /// <summary>
    /// Returns false only for non-vent media. Every vent gives true, even when its vertical offset
    /// is zero.
    /// </summary>
    private static bool TryBestimmeVertikalenVersatzFallsLüftungsleitung(AbwasserTeilstrecke teilstrecke, IAbwasserVersatzBerechnung abwasserVersatzBerechnung,
        out Länge vertikalerVersatz)
    {
        vertikalerVersatz = Länge.Zero;

        if (teilstrecke.Medium != Medium.Luft)
        {
            // Nicht-Lüftungsleitungen werden ignoriert
            return false;
        }
        
        // A purely vertical vent rises by its full length, so the geometric offset calculation is
        // skipped.
        if (IstReinVertikaleLüftungsleitung(teilstrecke))
        {
            vertikalerVersatz = teilstrecke.Länge;

            return true;
        }

        // The horizontal part of the offset is not needed here and is discarded.
        abwasserVersatzBerechnung.BerechneHorizontalenUndVertikalenVersatz(teilstrecke, out _, out vertikalerVersatz);

        return true;
    }

    private static bool IstReinVertikaleLüftungsleitung(AbwasserTeilstrecke teilstrecke)
    {
        if (teilstrecke.Medium != Medium.Luft)
        {
            return false;
        }

        if (teilstrecke.OrientierungsTyp != StreckenOrientierungsTyp.VertikalHoch && teilstrecke.OrientierungsTyp != StreckenOrientierungsTyp.VertikalRunter)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Ermittelt die Abwasser-Teilstreckenoptionen
    /// </summary>
    /// <param name="teilstrecke">Die Teilstrecke</param>
    /// <param name="abwasserTeilstreckenOptions">Die Abwasser-Teilstreckenoptionen</param>
    /// <returns>Die Abwasser-Teilstreckenoptionen</returns>
    public static AbwasserTeilstreckeOptionen? TryGetAbwasserTeilstreckeOptions(this AbwasserTeilstrecke teilstrecke, AbwasserTeilstreckenOptionen? abwasserTeilstreckenOptions)
    {
        // Vents are looked up with the collective pipe type, so they share the options of
        // collective pipes.
        var zuDimensionierenderTeilstreckenTyp = teilstrecke.ErmittleZuDimensionierendenTeilstreckenTyp();

        // This reads the wastewater data of the design case. It creates that data if it is
        // missing, and it throws for vacuum sections.
        var istBelüftet = teilstrecke.AuslegungsFall.GetAbwasserDaten().IstBelüftet;

        // The options may be null. The lookup is then left to the options extension.
        return abwasserTeilstreckenOptions.TryGetAbwasserTeilstreckeOptions(teilstrecke.Medium, zuDimensionierenderTeilstreckenTyp, istBelüftet);
    }

    public static Länge BerechneSummeHöheAllerSteigendenLeitungen(this Teilstrecke teilstrecke)
    {
        // Generated components are left out, so only components actually placed count towards the
        // height.
        var bauteilMitZweiAnschlüssen = teilstrecke.Einbauteile
            .OfType<BauteilMitZweiAnschlüssen>()
            .Where(eb => !eb.HauptBauteil.IstGeneriertesBauteil)
            .ToArray();

        var summeHöhe = Länge.Zero;

        foreach (var einbauteil in bauteilMitZweiAnschlüssen)
        {
            // The inlet depends on the design flow direction, so only a rise in that direction
            // adds to the sum.
            var istEinbauteil = einbauteil.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung);
            var ausgangsAnschluss = einbauteil.GetAnderenAnschluss(istEinbauteil);

            // Only positive vertical offsets count. Falling or level components add nothing, and
            // so do components whose offset cannot be worked out.
            if (VersatzBerechnung.TryBerechneHorizontalenUndVertikalenVersatz(istEinbauteil, ausgangsAnschluss, out _, out var vertikalerVersatzAnschlüsseBauteil) && vertikalerVersatzAnschlüsseBauteil > Länge.Zero)
            {
                summeHöhe += vertikalerVersatzAnschlüsseBauteil;
            }

            // This is added on top of the offset between the connections, so a component with a
            // built-in slope counts both.
            if (einbauteil is IBauteilMitInhärenterSteigung bauteilMitInhärenterSteigung)
            {
                summeHöhe += bauteilMitInhärenterSteigung.InhärenteSteigung;
            }
        }

        return summeHöhe;
    }

    public static bool HatSuperTubeRohrfolge(this Teilstrecke teilstrecke, ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
    {
        return superTubeRohrfolgenErkennung.IsSuperTubeTeilstrecke(teilstrecke);
    }
    #endregion

    #region collection extensions

    /// <summary>
    /// Ermittelt die Summe der Längen aller Teilstrecken, die dem Typ <see cref="TeilstreckenTyp.Abwasser.Einzelanschlussleitung"/> entsprechen.
    /// </summary>
    /// <param name="teilstrecken">Die Menge von Teilstrecken</param>
    /// <returns>Die Summe der Längen der Teilstrecken, die dem Typ <see cref="TeilstreckenTyp.Abwasser.Einzelanschlussleitung"/> entsprechen</returns>
    public static Länge GetEinzelanschlussleitungslänge(this IEnumerable<Teilstrecke> teilstrecken)
    {
        return GetLeitungsLängeFürTeilstreckenTyp(teilstrecken, TeilstreckenTyp.Abwasser.Einzelanschlussleitung);
    }

    /// <summary>
    /// Ermittelt die Summe der Längen aller Teilstrecken, die dem Typ <see cref="TeilstreckenTyp.Abwasser.Sammelanschlussleitung"/> entsprechen.
    /// </summary>
    /// <param name="teilstrecken">Die Menge von Teilstrecken</param>
    /// <returns>Die Summe der Längen der Teilstrecken, die dem Typ <see cref="TeilstreckenTyp.Abwasser.Sammelanschlussleitung"/> entsprechen</returns>
    public static Länge GetSammelanschlussleitungslänge(this IEnumerable<Teilstrecke> teilstrecken)
    {
        return GetLeitungsLängeFürTeilstreckenTyp(teilstrecken, TeilstreckenTyp.Abwasser.Sammelanschlussleitung);
    }

    /// <summary>
    /// Ermittelt die Summe der Längen aller Teilstrecken, die dem Typ <see cref="TeilstreckenTyp.Abwasser.Fallleitung"/> entsprechen.
    /// </summary>
    /// <param name="teilstrecken">Die Menge von Teilstrecken</param>
    /// <returns>Die Summe der Längen der Teilstrecken, die dem Typ <see cref="TeilstreckenTyp.Abwasser.Fallleitung"/> entsprechen</returns>
    public static Länge GetFallleitungslänge(this IEnumerable<Teilstrecke> teilstrecken)
    {
        return GetLeitungsLängeFürTeilstreckenTyp(teilstrecken, TeilstreckenTyp.Abwasser.Fallleitung);
    }

    /// <summary>
    /// Ermittelt die Summe der Höhen aller steigenden Einbauteile der Teilstrecken.
    /// </summary>
    /// <param name="teilstrecken">Die Menge von Teilstrecken</param>
    /// <returns>Die Summe der Höhen aller steigenden Einbauteile der Teilstrecken</returns>
    public static Länge BerechneSummeHöheAllerSteigendenLeitungen(this IEnumerable<Teilstrecke> teilstrecken)
    {
        // An empty sequence gives zero.
        return teilstrecken.Sum(ts => ts.BerechneSummeHöheAllerSteigendenLeitungen());
    }
    
    #endregion

    #region private methods

    /// <summary>
    /// Bestimmt die Summe der Längen der Teilstrecken, die dem Typ <paramref name="teilstreckenTyp"/> entsprechen.
    /// </summary>
    /// <param name="teilstrecken">Die Menge von Teilstrecken</param>
    /// <param name="teilstreckenTyp">Der Teilstreckentyp</param>
    /// <returns>Die Summe der Längen der Teilstrecken, die die dem Teilstreckentyp entsprechen</returns>
    private static Länge GetLeitungsLängeFürTeilstreckenTyp(IEnumerable<Teilstrecke> teilstrecken, TeilstreckenTyp teilstreckenTyp)
    {
        var ergebnis = Länge.Zero;

        foreach (var teilstrecke in teilstrecken)
        {
            // A type set by the user takes precedence over the type taken from the drawing. If
            // both are missing, the section matches no type and is skipped.
            var festgelegterTeilstreckenTyp = teilstrecke.Merkmale.FestgelegterTeilstreckenTyp ?? teilstrecke.Merkmale.TeilstreckenTypAusZeichnung;

            if (festgelegterTeilstreckenTyp != teilstreckenTyp)
            {
                continue;
            }

            ergebnis += teilstrecke.Länge;
        }

        return ergebnis;
    }

    #endregion

    #region Soll-Werte

    /// <summary>
    /// Ermittelt die Soll-Mindestfließgeschwindigkeit
    /// </summary>
    /// <param name="teilstrecke">Die Teilstrecke</param>
    /// <param name="effektiveStrömungsGeschwindigkeit">Die effektive Strömungsgeschwindigkeit</param>
    /// <param name="abwasserTeilstreckenOptions">Die Abwasser-Teilstreckenoptionen</param>
    /// <returns>Die Soll-Mindestfließgeschwindgikeit der Teilstrecke</returns>
    public static StrömungsGeschwindigkeit? SollStrömungsGeschwindigkeit(this AbwasserTeilstrecke teilstrecke, StrömungsGeschwindigkeit? effektiveStrömungsGeschwindigkeit, AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions)
    {
        var rule = new MindestFließgeschwindigkeitsOptionErmittlungsRegel(abwasserTeilstreckenOptions);

        // With no effective flow velocity there is nothing to compare against, so no target is
        // returned even where one would apply.
        if (!rule.CanHaveMindestFließgeschwindigkeit(teilstrecke) || effektiveStrömungsGeschwindigkeit == null)
        {
            return null;
        }

        return rule.GetMindestFließgeschwindigkeit(teilstrecke);
    }

    /// <summary>
    /// Ermittelt den Soll-Füllungsgrad
    /// </summary>
    /// <param name="teilstrecke">Die Teilstrecke</param>
    /// <param name="füllungsgrad">Der Füllungsgrad</param>
    /// <param name="abwasserTeilstreckenOptions">Die Abwasser-Teilstreckenoptionen</param>
    /// <returns>Der Soll-Füllungsgrad der Teilstrecke</returns>
    public static Verhältnis? SollFüllungsGrad(this AbwasserTeilstrecke teilstrecke, Verhältnis? füllungsgrad, AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions)
    {
        var rule = new SollFüllungsGradOptionErmittlungsRegel(abwasserTeilstreckenOptions);

        // Without an actual filling degree no target filling degree is returned.
        if (!rule.CanHaveSollFüllungsGrad(teilstrecke) || füllungsgrad == null)
        {
            return null;
        }

        return rule.TryGetSollFüllungsGrad(teilstrecke, null);
    }

    #endregion
}
