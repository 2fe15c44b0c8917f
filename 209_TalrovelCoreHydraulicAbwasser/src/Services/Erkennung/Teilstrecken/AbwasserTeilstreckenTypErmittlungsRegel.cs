/*
 * Assigns a drainage section type to every section of a set of section chains by running a fixed
 * sequence of passes, then reports invalid results to the message collection. Every section first
 * becomes a collecting connection line. Later passes overwrite that type using chain membership,
 * vertical offsets, the types of neighbouring and incoming sections, and installed components such
 * as tanks, lifting plant segments and channel connections. Each pass reads the types written by
 * the earlier ones, so the call order in ErkenneTeilstreckenTypen is part of the logic. Two checks
 * at the end report types that are invalid for the medium and pressure drainage chains that do not
 * end in a stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken;

/// <summary>
/// Holds only the injected message collection and offset calculator, and each run overwrites the
/// drawing type of every section passed in.
/// </summary>
public class AbwasserTeilstreckenTypErmittlungsRegel
{
    /// <summary>
    /// A single vertical fitting must span at least this vertical offset for
    /// TeilstreckeHat2SenkrechteOderLangesEinbauteil to accept a section with too much horizontal
    /// offset as a stack.
    /// </summary>
    public static readonly Länge MinLängeSenkrechtesEinbauteilFürMöglicheFallleitung = Länge.FromMeter(1);

    public static readonly double MaxFase = EinbauteilOrientierungExtensions.MaxFase;

    /// <summary>
    /// IstMöglicheFallLeitung treats a horizontal offset up to this limit as vertical, and also
    /// uses it as a length limit for very short sections.
    /// </summary>
    public static readonly Länge MaxFasenVersatz = EinbauteilOrientierungExtensions.MaxFasenVersatz;

    /// <summary>
    /// A pressure drainage section longer than this with more than 10 cm of horizontal offset is
    /// rejected as a stack candidate, unless the section before it in the walk was already a
    /// candidate.
    /// </summary>
    internal static readonly Länge MaxFasenLängeDruckentwässerung = Länge.FromCm(25);

    private readonly IMessageCollection _messageCollection;

    private readonly IAbwasserVersatzBerechnung _versatzBerechnung;

    public AbwasserTeilstreckenTypErmittlungsRegel(IMessageCollection messageCollection, IAbwasserVersatzBerechnung versatzBerechnung = null)
    {
        _messageCollection = messageCollection;
        // When no calculator is injected, a new AbwasserVersatzBerechnung is used, so callers may
        // pass only the message collection.
        _versatzBerechnung = versatzBerechnung ?? new AbwasserVersatzBerechnung();
    }

    internal void ErkenneTeilstreckenTypen(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
    {
        ITeilstreckenKette[] ketten = teilstreckenKetten as ITeilstreckenKette[] ?? teilstreckenKetten.ToArray();
        // Sections shared by several chains appear once here, because Distinct removes repeats by
        // the section's equality.
        Teilstrecke[] alleTeilstrecken = ketten.SelectMany((ITeilstreckenKette fw) => fw.Teilstrecken).Distinct().ToArray();
        ErkenneTeilstreckenTypen(ketten, alleTeilstrecken);
    }

    public void ErkenneTeilstreckenTypen(IEnumerable<ITeilstreckenKette> teilstreckenKetten, IEnumerable<Teilstrecke> alleTeilstrecken)
    {
        ITeilstreckenKette[] ketten = teilstreckenKetten as ITeilstreckenKette[] ?? teilstreckenKetten.ToArray();
        // Enumerable.Cast throws InvalidCastException if any section is not an
        // AbwasserTeilstrecke, so every section must be a wastewater section.
        AbwasserTeilstrecke[] abwasserTeilstrecken = alleTeilstrecken as AbwasserTeilstrecke[] ?? Enumerable.Cast<AbwasserTeilstrecke>(alleTeilstrecken).ToArray();
        // Every section gets a defined starting type here, because the later passes compare
        // against it instead of checking for an unset type.
        SetSammelAnschlussLeitungen(abwasserTeilstrecken);
        ErkenneEinzelZuleitungen(ketten);
        ErkenneSammelanschlussNachSammeltankFürVakuumTeilstrecken(ketten);
        // This pass needs the single connection lines from the passes above, because
        // IstMöglicheFallLeitung accepts a line that is not a collecting connection line or a
        // stack only if it is a single connection line.
        ErkenneFallLeitungen(ketten);
        KonvertiereEinzelanschlussNachFallleitungZuSammelleitung(ketten);
        KonvertiereVakuumMagLeitungZuSammelleitung(ketten);
        // Channel connections are decided per section, not per chain, and run before the
        // collecting-line pass, which then leaves them alone.
        ErkenneKanalLeitungen(abwasserTeilstrecken);
        ErkenneSammelLeitungen(ketten);
        ErkenneDruckleitungen(ketten);
        // Ground lines come after pressure pipes, because ErkenneGrundLeitungen keeps any section
        // already typed as a pressure pipe or channel connection.
        ErkenneGrundLeitungen(ketten);
        ErkenneFallLeitungsverzug(ketten);
        ErkenneFallleitungsverzugVorLüftungenBeiNichtBelüftetenFalleitungen(ketten);
        // Validation runs only after all assignments, so a type that a later pass would correct is
        // never reported.
        PrüfeTeilstreckenTypen(abwasserTeilstrecken);
        PrüfeObDruckentwässerungGültigeTeilstreckenTypenHat(ketten);
    }

    private void SetSammelAnschlussLeitungen(IEnumerable<Teilstrecke> alleTeilstrecken)
    {
        foreach (Teilstrecke alleTeilstrecke in alleTeilstrecken)
        {
            alleTeilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Sammelanschlussleitung;
        }
    }

    /// <summary>
    /// A section that occurs in exactly one chain becomes a single connection line if that type is
    /// valid for its medium and burial. For example, with chains A-B-C and D-B-C, sections A and D
    /// become single connection lines, while B and C stay collecting connection lines.
    /// </summary>
    private void ErkenneEinzelZuleitungen(ITeilstreckenKette[] teilstreckenketten)
    {
        Dictionary<Teilstrecke, List<ITeilstreckenKette>> kettenJeTeilstrecke = new Dictionary<Teilstrecke, List<ITeilstreckenKette>>();
        foreach (ITeilstreckenKette kette in teilstreckenketten)
        {
            foreach (Teilstrecke teilstrecke in kette.Teilstrecken)
            {
                if (!kettenJeTeilstrecke.TryGetValue(teilstrecke, out List<ITeilstreckenKette> ketten))
                {
                    kettenJeTeilstrecke[teilstrecke] = new List<ITeilstreckenKette> { kette };
                }
                else
                {
                    ketten.Add(kette);
                }
            }
        }
        foreach (AbwasserTeilstrecke abwasserTeilstrecke in kettenJeTeilstrecke.Keys.Cast<AbwasserTeilstrecke>())
        {
            if (kettenJeTeilstrecke[abwasserTeilstrecke].Count == 1 && Abwasser.Extensions.TeilstreckenTypExtensions.IsValidTeilstreckenTyp(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, abwasserTeilstrecke.Medium, abwasserTeilstrecke.Merkmale.IstErdverlegt))
            {
                abwasserTeilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Einzelanschlussleitung;
            }
        }
    }

    /// <summary>
    /// Only chains made entirely of vacuum sections are handled here. The walk runs from the
    /// chain's last section to its first. Once a section holding a condensate collecting tank has
    /// been passed, every later single connection line becomes a collecting connection line.
    /// </summary>
    private void ErkenneSammelanschlussNachSammeltankFürVakuumTeilstrecken(ITeilstreckenKette[] teilstreckenketten)
    {
        foreach (ITeilstreckenKette kette in teilstreckenketten)
        {
            if (kette.Teilstrecken.Any((Teilstrecke ts) => ts.Medium != Medium.Vakuum))
            {
                continue;
            }
            bool sammeltankPassiert = false;
            foreach (Teilstrecke teilstrecke in kette.Teilstrecken.Reverse())
            {
                if (sammeltankPassiert && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Einzelanschlussleitung)
                {
                    teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Sammelanschlussleitung;
                }
                // The flag is updated after the conversion check, so the section holding the tank
                // is never converted itself, only the sections after it.
                if (!sammeltankPassiert)
                {
                    sammeltankPassiert = teilstrecke.Bauteile.OfType<KondensatSammeltank>().Any();
                }
            }
        }
    }

    /// <summary>
    /// Walks each chain from last to first and groups consecutive stack candidates into runs,
    /// summing their vertical offsets. When a section breaks the run, or the chain ends,
    /// TrySetToFallleitung decides whether the whole run becomes a stack.
    /// </summary>
    private void ErkenneFallLeitungen(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
    {
        foreach (ITeilstreckenKette teilstreckenKette in teilstreckenKetten)
        {
            Länge länge = Länge.Zero;
            List<AbwasserTeilstrecke> fallleitungsKandidaten = new List<AbwasserTeilstrecke>();
            foreach (AbwasserTeilstrecke teilstrecke in teilstreckenKette.Teilstrecken.Cast<AbwasserTeilstrecke>().Reverse())
            {
                _versatzBerechnung.BerechneHorizontalenUndVertikalenVersatz(teilstrecke, out var horizontalerVersatz, out var vertikalerVersatz);
                // Only the size of the offsets matters here, so the sign from the direction of
                // flow is dropped before the comparisons.
                vertikalerVersatz = Länge.FromMeter(Math.Abs(vertikalerVersatz.InMeter));
                horizontalerVersatz = Länge.FromMeter(Math.Abs(horizontalerVersatz.InMeter));
                // The last argument tells IstMöglicheFallLeitung whether the section before this
                // one in the walk was already a candidate, which relaxes several of its rules.
                if (IstMöglicheFallLeitung(teilstrecke, horizontalerVersatz, vertikalerVersatz, fallleitungsKandidaten.Any()))
                {
                    // A lifting plant segment that is not a pressure pipe segment breaks the run.
                    // A section without such a segment gives null, which falls back to true and
                    // keeps the candidate.
                    if (teilstrecke.Einbauteile.OfType<IAbwasserHebeAnlagenSegment>().FirstOrDefault()?.IstDruckleitungsSegment ?? true)
                    {
                        länge += vertikalerVersatz;
                        fallleitungsKandidaten.Add(teilstrecke);
                        continue;
                    }
                }
                if (fallleitungsKandidaten.Any())
                {
                    TrySetToFallleitung(fallleitungsKandidaten, länge);
                }
                // The run and its length are reset on every break, so the vertical offsets of
                // separate runs are never added together.
                fallleitungsKandidaten.Clear();
                länge = Länge.Zero;
            }
            // A run that reaches the end of the chain is never closed inside the loop, so it is
            // evaluated here.
            if (fallleitungsKandidaten.Any())
            {
                TrySetToFallleitung(fallleitungsKandidaten, länge);
            }
        }
    }

    /// <summary>
    /// Single connection lines in pressure drainage are never stacks. Any type other than
    /// collecting connection line or stack qualifies only as a single connection line that meets
    /// one of four conditions: incoming air, a preceding candidate, a rainwater-compatible medium
    /// or an incoming single connection line. It must also rise more steeply than it runs
    /// horizontally. Collecting connection lines and stacks go through the length and offset rules
    /// below. For example, a pressure drainage section 40 cm long with a 12 cm horizontal offset
    /// and no preceding candidate returns false at the second check.
    /// </summary>
    internal static bool IstMöglicheFallLeitung(Teilstrecke teilstrecke, Länge horizontalerVersatz, Länge vertikalerVersatz, bool eingehendeTeilstreckeIstMöglicheFallLeitung)
    {
        if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Einzelanschlussleitung && teilstrecke.Medium.IstDruckentwässerungsMedium())
        {
            return false;
        }
        if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Sammelanschlussleitung && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Fallleitung)
        {
            // A tie between vertical and horizontal offset counts only when the section before it
            // is already a candidate.
            if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Einzelanschlussleitung && (teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any((Teilstrecke t) => t.Medium == Medium.Luft) | eingehendeTeilstreckeIstMöglicheFallLeitung || teilstrecke.Medium.IstRegenwasserKompatiblesMedium() || teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any((Teilstrecke t) => t.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Einzelanschlussleitung)) && (vertikalerVersatz > horizontalerVersatz || (vertikalerVersatz == horizontalerVersatz && eingehendeTeilstreckeIstMöglicheFallLeitung)))
            {
                if (horizontalerVersatz <= MaxFasenVersatz)
                {
                    return true;
                }
                if (TeilstreckeHat2SenkrechteOderLangesEinbauteil(teilstrecke))
                {
                    return true;
                }
            }
            return false;
        }
        // A section no longer than the chamfer offset limit with any horizontal offset is treated
        // as a short joint piece, not as a stack, unless it continues an existing run.
        if (teilstrecke.Länge <= MaxFasenVersatz && horizontalerVersatz > Länge.Zero && !eingehendeTeilstreckeIstMöglicheFallLeitung)
        {
            return false;
        }
        if (teilstrecke is DruckentwässerungsTeilstrecke && teilstrecke.Länge > MaxFasenLängeDruckentwässerung && horizontalerVersatz > Länge.FromCm(10) && !eingehendeTeilstreckeIstMöglicheFallLeitung)
        {
            return false;
        }
        // Near-vertical case: the horizontal offset is within the limit and the vertical offset is
        // at least as large as the horizontal one, so a section with zero offset in both
        // directions also passes.
        if (horizontalerVersatz <= MaxFasenVersatz && vertikalerVersatz >= horizontalerVersatz)
        {
            return true;
        }
        // A clearly inclined section can still count as a stack if it contains vertical fittings
        // that prove a vertical run.
        if (horizontalerVersatz > MaxFasenVersatz && TeilstreckeHat2SenkrechteOderLangesEinbauteil(teilstrecke))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts the section's vertical fittings, ignoring generated ones. None gives false and two or
    /// more give true. For exactly one, its vertical span must reach
    /// MinLängeSenkrechtesEinbauteilFürMöglicheFallleitung, so a 1.2 m vertical fitting qualifies
    /// and a 0.8 m one does not.
    /// </summary>
    private static bool TeilstreckeHat2SenkrechteOderLangesEinbauteil(Teilstrecke teilstrecke)
    {
        Einbauteil[] senkrechteEinbauteile = teilstrecke.Einbauteile.Where((Einbauteil eb) => !eb.IstGeneriertesBauteil && IstSenkrechtesEinbauteil(eb)).ToArray();
        if (!senkrechteEinbauteile.Any())
        {
            return false;
        }
        if (senkrechteEinbauteile.Length >= 2)
        {
            return true;
        }
        Einbauteil einbauteil = senkrechteEinbauteile.Single();
        Point3D? point = einbauteil.Anschluss1.TryGetAnschlussPosition();
        Point3D? andererPoint = einbauteil.Anschluss1.TryGetAnderenAnschluss()?.TryGetAnschlussPosition();
        Länge horizontalerVersatz = default, vertikalerVersatz = default;
        // Both positions exist here, because IstSenkrechtesEinbauteil only counted the fitting
        // after the same two lookups returned values.
        VersatzBerechnung.BerechneHorizontalenUndVertikalenVersatz(point.Value, andererPoint.Value, out horizontalerVersatz, out vertikalerVersatz);
        if (vertikalerVersatz.Abs() >= MinLängeSenkrechtesEinbauteilFürMöglicheFallleitung)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A fitting counts as vertical only if its horizontal offset is exactly zero and its vertical
    /// offset is nonzero. A fitting with a missing connection position is never vertical.
    /// </summary>
    private static bool IstSenkrechtesEinbauteil(Einbauteil einbauteil)
    {
        Point3D? point = einbauteil.Anschluss1.TryGetAnschlussPosition();
        Point3D? andererPoint = einbauteil.Anschluss1.TryGetAnderenAnschluss()?.TryGetAnschlussPosition();
        Länge versatz = default, versatz2 = default;
        if (point.HasValue && andererPoint.HasValue)
        {
            VersatzBerechnung.BerechneHorizontalenUndVertikalenVersatz(point.Value, andererPoint.Value, out versatz, out versatz2);
            if (versatz == Länge.Zero && versatz2.Abs() > Länge.Zero)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A run becomes a stack if its summed vertical offset reaches 2 m, or if that sum plus the
    /// highest incoming vent line at the run's first candidate reaches 3 m. For example, 1.5 m with
    /// a 1.6 m vent gives 3.1 m and the run is set. With a 1.0 m vent it gives 2.5 m and the run
    /// keeps its types.
    /// </summary>
    private void TrySetToFallleitung(IReadOnlyCollection<AbwasserTeilstrecke> fallLeitungsKette, Länge vertikalerVersatzTotal)
    {
        // First() is the candidate added first, which is the one reached first in the walk from
        // the chain's end toward its start.
        Länge länge = fallLeitungsKette.First().ErmittleMaximaleHöheEingehenderLüftungsleitungen(_versatzBerechnung);
        if (!(vertikalerVersatzTotal >= Länge.FromMeter(2.0)) && !(vertikalerVersatzTotal + länge >= Länge.FromMeter(3.0)))
        {
            return;
        }
        foreach (AbwasserTeilstrecke teilstrecke in fallLeitungsKette)
        {
            teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Fallleitung;
        }
    }

    /// <summary>
    /// Walking each chain from last to first, every single connection line after the first stack
    /// becomes a collecting line. Because of the else-if, stack sections themselves are never
    /// changed.
    /// </summary>
    private void KonvertiereEinzelanschlussNachFallleitungZuSammelleitung(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
    {
        foreach (ITeilstreckenKette teilstreckenKette in teilstreckenKetten)
        {
            bool fallleitungPassiert = false;
            foreach (AbwasserTeilstrecke teilstrecke in teilstreckenKette.Teilstrecken.Cast<AbwasserTeilstrecke>().Reverse())
            {
                if (!fallleitungPassiert && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Fallleitung)
                {
                    fallleitungPassiert = true;
                }
                else if (fallleitungPassiert && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Einzelanschlussleitung)
                {
                    teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Sammelleitung;
                }
            }
        }
    }

    /// <summary>
    /// Walking from last to first, the flag is set before the conversion check, so the section
    /// holding the vacuum tank is converted too.
    /// ErkenneSammelanschlussNachSammeltankFürVakuumTeilstrecken skips the tank section.
    /// </summary>
    private void KonvertiereVakuumMagLeitungZuSammelleitung(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
    {
        foreach (ITeilstreckenKette teilstreckenKette in teilstreckenKetten)
        {
            bool vakuumTankPassiert = false;
            foreach (AbwasserTeilstrecke teilstrecke in teilstreckenKette.Teilstrecken.Cast<AbwasserTeilstrecke>().Reverse())
            {
                if (!vakuumTankPassiert && teilstrecke.Bauteile.OfType<VakuumTank>().Any())
                {
                    vakuumTankPassiert = true;
                }
                if (vakuumTankPassiert && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Einzelanschlussleitung)
                {
                    teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Sammelleitung;
                }
            }
        }
    }

    private void ErkenneKanalLeitungen(IEnumerable<AbwasserTeilstrecke> teilstrecken)
    {
        foreach (AbwasserTeilstrecke teilstrecke in teilstrecken)
        {
            ErkenneStartleitungsTyp(teilstrecke);
        }
    }

    /// <summary>
    /// A section becomes a channel connection when its medium is a collecting medium, the type is
    /// valid for it, and it has at least one channel connection component, none of which is a start
    /// transfer point.
    /// </summary>
    private void ErkenneStartleitungsTyp(AbwasserTeilstrecke teilstrecke)
    {
        if (teilstrecke.Medium.IstAbwasserSammelMedium() && Abwasser.Extensions.TeilstreckenTypExtensions.IsValidTeilstreckenTyp(TeilstreckenTyp.Abwasser.Kanalanschluss, teilstrecke.Medium, teilstrecke.Merkmale.IstErdverlegt))
        {
            AnbindungsKanal[] anbindungsKanäle = teilstrecke.Bauteile.OfType<AnbindungsKanal>().ToArray();
            if (anbindungsKanäle.Any() && !anbindungsKanäle.OfType<AbwasserAnfangsÜbergabePunkt>().Any())
            {
                teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Kanalanschluss;
            }
        }
    }

    /// <summary>
    /// Walks each chain in reverse. abwasserTeilstrecke holds the section handled just before, and
    /// nachAnschlussteil carries a connection-fitting condition along the walk.
    /// </summary>
    private void ErkenneSammelLeitungen(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
    {
        teilstreckenKetten = teilstreckenKetten as ITeilstreckenKette[] ?? teilstreckenKetten.ToArray();
        foreach (ITeilstreckenKette teilstreckenKette in teilstreckenKetten)
        {
            Teilstrecke abwasserTeilstrecke = null;
            bool nachAnschlussteil = false;
            foreach (Teilstrecke teilstrecke in teilstreckenKette.Teilstrecken.Reverse())
            {
                // Vacuum sections read and compare Merkmale.TeilstreckenTyp, not the drawing type
                // written elsewhere in this method. They become collecting lines after a
                // collecting line, or after a stack when they are not a stack themselves.
                if (teilstrecke.Medium == Medium.Vakuum)
                {
                    if (abwasserTeilstrecke != null && (abwasserTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung || (abwasserTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung && teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Fallleitung)))
                    {
                        teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Sammelleitung;
                    }
                    abwasserTeilstrecke = teilstrecke;
                    continue;
                }
                // The connection-fitting flag is only set while no section has been handled yet,
                // so only a single connection line at the start of the walk can switch it on.
                if (abwasserTeilstrecke == null && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Einzelanschlussleitung)
                {
                    nachAnschlussteil = teilstrecke.Bauteile.OfType<AnschlussteilAw>().Any();
                }
                // A connection line that is not a vacuum section becomes a collecting line after a
                // lifting plant, or while the connection-fitting flag is still set. The flag
                // survives only as long as consecutive sections meet this condition, because the
                // else branch clears it.
                if ((teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Sammelanschlussleitung || teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Einzelanschlussleitung) && !(teilstrecke is VakuumTeilstrecke) && (teilstrecke.AuslegungsFall.GetAbwasserDaten().IstTeilstreckeNachHebeAnlage || nachAnschlussteil))
                {
                    teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Sammelleitung;
                }
                else
                {
                    nachAnschlussteil = false;
                    // A single connection line that follows anything other than a single
                    // connection line becomes a collecting line.
                    if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Einzelanschlussleitung && abwasserTeilstrecke != null && abwasserTeilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Einzelanschlussleitung)
                    {
                        teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Sammelleitung;
                    }
                    else if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Sammelanschlussleitung && (abwasserTeilstrecke?.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Einzelanschlussleitung && abwasserTeilstrecke?.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Sammelanschlussleitung) && (teilstrecke.AuslegungsFall.EingehendeTeilstrecken.All((Teilstrecke t) => t.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Einzelanschlussleitung) || teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any((Teilstrecke t) => t.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Sammelleitung || t.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Fallleitung)))
                    {
                        teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Sammelleitung;
                    }
                }
                Teilstrecke[] eingehendeTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.ToArray();
                // A merge of two or more incoming collecting connection lines is a collecting line
                // unless it is a stack. The eingehendeTeilstrecken.Any() check is implied by Length > 1.
                if (eingehendeTeilstrecken.Any() && eingehendeTeilstrecken.Length > 1 && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Fallleitung && eingehendeTeilstrecken.All((Teilstrecke ts) => ts.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Sammelanschlussleitung))
                {
                    teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Sammelleitung;
                }
                // This must run for every non-vacuum section, so the checks above always compare
                // against the section handled just before.
                abwasserTeilstrecke = teilstrecke;
            }
        }
    }

    private void ErkenneGrundLeitungen(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
    {
        foreach (AbwasserTeilstrecke teilstrecke in teilstreckenKetten.SelectMany((ITeilstreckenKette t) => t.Teilstrecken).Distinct().Cast<AbwasserTeilstrecke>()
                     .ToArray())
        {
            // Earth-laid sections become ground lines unless they are already channel connections
            // or pressure pipes, or the ground line type is invalid for their medium.
            if (teilstrecke.Merkmale.IstErdverlegt && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Kanalanschluss && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Druckrohr && Abwasser.Extensions.TeilstreckenTypExtensions.IsValidTeilstreckenTyp(TeilstreckenTyp.Abwasser.Grundleitung, teilstrecke.Medium, teilstrecke.Merkmale.IstErdverlegt))
            {
                teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Grundleitung;
            }
        }
    }

    /// <summary>
    /// Walks each chain from last to first. A section holding a lifting plant pressure pipe segment
    /// starts a pressure pipe. The type then spreads to the next section while the previous one is
    /// a pressure pipe, its outgoing node joins exactly two sections, and the current one is not a
    /// channel connection.
    /// </summary>
    internal void ErkenneDruckleitungen(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
    {
        foreach (ITeilstreckenKette teilstreckenKette in teilstreckenKetten)
        {
            Teilstrecke teilstrecke = null;
            foreach (AbwasserTeilstrecke teilstrecke2 in teilstreckenKette.Teilstrecken.Reverse().Cast<AbwasserTeilstrecke>())
            {
                if (Abwasser.Extensions.TeilstreckenTypExtensions.IsValidTeilstreckenTyp(TeilstreckenTyp.Abwasser.Druckrohr, teilstrecke2.Medium, teilstrecke2.Merkmale.IstErdverlegt))
                {
                    // A section where the pressure pipe type is invalid is never set here, and it
                    // still becomes the previous section, so it stops the spreading unless it
                    // already carries that type.
                    if (teilstrecke?.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Druckrohr && teilstrecke.GetAusgangsKnoten().Teilstrecken.Count() == 2 && teilstrecke2.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Kanalanschluss)
                    {
                        // Spreading stops when the previous section holds a section-ending fitting
                        // that is not a plain section separator, or when the current section holds
                        // a section-starting fitting.
                        if (!((teilstrecke.Einbauteile.OfType<ITeilstreckenBeendendesBauteil>().Any() && !teilstrecke.Einbauteile.OfType<TeilstreckenTrenner>().Any()) || teilstrecke2.Einbauteile.OfType<ITeilstreckenStartendesBauteil>().Any()))
                        {
                            teilstrecke2.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Druckrohr;
                        }
                    }
                    else
                    {
                        IAbwasserHebeAnlagenSegment abwasserHebeAnlagenSegment = teilstrecke2.Einbauteile.OfType<IAbwasserHebeAnlagenSegment>().FirstOrDefault();
                        if (abwasserHebeAnlagenSegment != null && abwasserHebeAnlagenSegment.IstDruckleitungsSegment)
                        {
                            teilstrecke2.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Druckrohr;
                        }
                    }
                }
                teilstrecke = teilstrecke2;
            }
        }
    }

    /// <summary>
    /// Starts one recursive search from the first section of each chain whose first section is not
    /// vacuum, and Distinct removes duplicate start points. Only the first section's medium is
    /// checked, not the rest of the chain.
    /// </summary>
    internal void ErkenneFallLeitungsverzug(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
    {
        foreach (Teilstrecke ersteTeilstrecke in teilstreckenKetten.Select((ITeilstreckenKette ts) => ts.Teilstrecken.First()).Where((Teilstrecke ts) => ts.Medium != Medium.Vakuum)
                 .Distinct()
                 .ToArray())
        {
            SucheErsteFallleitung(ersteTeilstrecke);
        }
    }

    /// <summary>
    /// The search follows incoming sections with a collecting medium. While no stack has been
    /// reached it keeps looking for one. Below a stack it switches to looking for the first
    /// collecting line.
    /// </summary>
    private void SucheErsteFallleitung(Teilstrecke teilstrecke)
    {
        Teilstrecke[] eingehendeTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Where((Teilstrecke ts) => ts.Medium.IstAbwasserSammelMedium()).ToArray();
        bool istFallleitung = teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Fallleitung;
        foreach (Teilstrecke teilstrecke2 in eingehendeTeilstrecken)
        {
            if (istFallleitung)
            {
                SucheErsteSammelleitung(teilstrecke2);
            }
            else
            {
                SucheErsteFallleitung(teilstrecke2);
            }
        }
    }

    /// <summary>
    /// Stacks are passed through. A collecting line starts a list containing it. Any other type
    /// restarts the stack search one level further up.
    /// </summary>
    private void SucheErsteSammelleitung(Teilstrecke teilstrecke)
    {
        Teilstrecke[] eingehendeTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Where((Teilstrecke ts) => ts.Medium.IstAbwasserSammelMedium()).ToArray();
        bool istFallleitung = teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Fallleitung;
        foreach (Teilstrecke teilstrecke2 in eingehendeTeilstrecken)
        {
            if (istFallleitung)
            {
                SucheErsteSammelleitung(teilstrecke2);
            }
            else if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Sammelleitung)
            {
                SucheWeitereSammelLeitung(teilstrecke2, new Teilstrecke[1] { teilstrecke });
            }
            else
            {
                SucheErsteFallleitung(teilstrecke2);
            }
        }
    }

    /// <summary>
    /// Collects consecutive collecting lines along the incoming direction. When a stack is reached,
    /// the list lies between two stacks and is checked as a possible stack offset. A section that
    /// is neither type ends this branch. The list is never empty here, because it starts with one
    /// collecting line and only grows.
    /// </summary>
    private void SucheWeitereSammelLeitung(Teilstrecke teilstrecke, IEnumerable<Teilstrecke> teilstreckenListe)
    {
        Teilstrecke[] eingehendeTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Where((Teilstrecke ts) => ts.Medium.IstAbwasserSammelMedium()).ToArray();
        bool istSammelleitung = teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Sammelleitung;
        Teilstrecke[] bisherigeSammelleitungen = teilstreckenListe as Teilstrecke[] ?? teilstreckenListe.ToArray();
        foreach (Teilstrecke teilstrecke2 in eingehendeTeilstrecken)
        {
            if (istSammelleitung)
            {
                SucheWeitereSammelLeitung(teilstrecke2, bisherigeSammelleitungen.Concat(new Teilstrecke[1] { teilstrecke }));
            }
            else if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Fallleitung)
            {
                SucheErsteSammelleitung(teilstrecke2);
                // The check can run once for each incoming section and again below. Repeating it
                // only writes the same type again.
                PrüfeObGültigerVerzug(bisherigeSammelleitungen);
            }
        }
        if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Fallleitung && bisherigeSammelleitungen.Any())
        {
            PrüfeObGültigerVerzug(bisherigeSammelleitungen);
        }
    }

    /// <summary>
    /// Takes the collecting lines in the order they were reached, the last being the one that joins
    /// the upper stack. Earlier lines must have no incoming stack and fewer than two incoming
    /// collecting lines. The last must have no incoming collecting line and exactly one incoming
    /// stack. For example, with the list [S1, S2], S1 fed only by S2, and S2 fed by one stack, both
    /// lines become stack offsets.
    /// </summary>
    private void PrüfeObGültigerVerzug(IEnumerable<Teilstrecke> teilstrecken)
    {
        Teilstrecke[] verzugsTeilstrecken = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
        Teilstrecke letzteTeilstrecke = verzugsTeilstrecken.Last();
        foreach (Teilstrecke teilstrecke in verzugsTeilstrecken.TakeWhile((Teilstrecke ts) => ts != letzteTeilstrecke))
        {
            // Only sections with a collecting medium are counted for the earlier lines. The check
            // of the last line below counts all incoming sections.
            Teilstrecke[] eingehendeSammelTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Where((Teilstrecke ts) => ts.Medium.IstAbwasserSammelMedium()).ToArray();
            if (eingehendeSammelTeilstrecken.Any((Teilstrecke t) => t.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Fallleitung) || eingehendeSammelTeilstrecken.Count((Teilstrecke t) => t.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Sammelleitung) >= 2)
            {
                return;
            }
        }
        if (letzteTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any((Teilstrecke t) => t.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Sammelleitung) || letzteTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.Count((Teilstrecke t) => t.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Fallleitung) != 1)
        {
            return;
        }
        SetzeFallleitungsverzug(verzugsTeilstrecken.ToList());
    }

    /// <summary>
    /// Walks non-vacuum chains from first to last. After a stack with no incoming air line and no
    /// incoming stack or offset, connection lines are collected as candidates. When a section with
    /// incoming air is reached, the candidates become stack offsets and the chain is finished. Any
    /// other type on the way stops the collection.
    /// </summary>
    internal void ErkenneFallleitungsverzugVorLüftungenBeiNichtBelüftetenFalleitungen(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
    {
        foreach (ITeilstreckenKette kette in teilstreckenKetten)
        {
            bool nachUnbelüfteterFallleitung = false;
            List<Teilstrecke> verzugsKandidaten = new List<Teilstrecke>();
            if (kette.Teilstrecken.Any((Teilstrecke ts) => ts.Medium == Medium.Vakuum))
            {
                continue;
            }
            foreach (Teilstrecke teilstrecke in kette.Teilstrecken)
            {
                if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Abwasser.Fallleitung)
                {
                    // A ventilated stack clears the flag, so the sections after it are ignored
                    // until the next unventilated stack.
                    nachUnbelüfteterFallleitung = !teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any((Teilstrecke t) => t.Medium == Medium.Luft || t.Merkmale.TeilstreckenTypAusZeichnung.IstFallleitungOderVerzug());
                    if (nachUnbelüfteterFallleitung)
                    {
                        verzugsKandidaten.Clear();
                    }
                }
                else if (nachUnbelüfteterFallleitung)
                {
                    if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Sammelanschlussleitung && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Einzelanschlussleitung)
                    {
                        nachUnbelüfteterFallleitung = false;
                        continue;
                    }
                    // A section whose outgoing sections are all collecting lines is passed over,
                    // but it does not end the collection.
                    if (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Any((Teilstrecke ts) => ts.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Sammelleitung))
                    {
                        verzugsKandidaten.Add(teilstrecke);
                    }
                    if (!teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any((Teilstrecke t) => t.Medium == Medium.Luft))
                    {
                        continue;
                    }
                    // The section with incoming air was added just above, if it qualified, so it
                    // is set as an offset too. A chain that ends without incoming air sets
                    // nothing.
                    SetzeFallleitungsverzug(verzugsKandidaten);
                    break;
                }
            }
        }
    }

    private void SetzeFallleitungsverzug(List<Teilstrecke> sammelleitungenSeitLetzterFallleitung)
    {
        foreach (Teilstrecke teilstrecke in sammelleitungenSeitLetzterFallleitung)
        {
            teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Fallleitungsverzug;
        }
    }

    /// <summary>
    /// Reads the effective Merkmale.TeilstreckenTyp as a wastewater type and adds one error per
    /// section whose type is invalid for its medium and burial.
    /// </summary>
    private void PrüfeTeilstreckenTypen(AbwasserTeilstrecke[] alleTeilstrecken)
    {
        foreach (AbwasserTeilstrecke teilstrecke in alleTeilstrecken)
        {
            TeilstreckenTyp.Abwasser abwasserTyp = (TeilstreckenTyp.Abwasser)((TeilstreckenMerkmale)teilstrecke.Merkmale).TeilstreckenTyp.Value;
            if (!Abwasser.Extensions.TeilstreckenTypExtensions.IsValidTeilstreckenTyp(abwasserTyp, teilstrecke.Medium, teilstrecke.Merkmale.IstErdverlegt))
            {
                TeilstreckenTyp teilstreckenTyp = abwasserTyp;
                _messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_UngültigerTeilstreckentyp(teilstreckenTyp.GetDescription(), teilstrecke.Medium.GetDescription())), MessageLevel.Error);
            }
        }
    }

    /// <summary>
    /// Checks chains whose first section has a pressure drainage medium, walking them from last to
    /// first. Once a stack or offset has been seen, every later section of another type is an
    /// invalid continuation. A chain without any stack or offset reports its first section. Invalid
    /// continuations are grouped by type, giving one error per type and not one per section.
    /// </summary>
    private void PrüfeObDruckentwässerungGültigeTeilstreckenTypenHat(IEnumerable<ITeilstreckenKette> teilstreckenKetten)
    {
        HashSet<Teilstrecke> startTeilstreckenOhneFallleitung = new HashSet<Teilstrecke>();
        List<Teilstrecke> ungültigeFortsetzungen = new List<Teilstrecke>();
        foreach (ITeilstreckenKette teilstreckenKette in teilstreckenKetten)
        {
            Teilstrecke[] umgekehrteTeilstrecken = teilstreckenKette.Teilstrecken.Reverse().ToArray();
            // After the reversal, Last() is the chain's original first section, so the medium
            // check and the report both use that end.
            Teilstrecke teilstrecke = umgekehrteTeilstrecken.Last();
            if (!teilstrecke.Medium.IstDruckentwässerungsMedium())
            {
                continue;
            }
            bool fallleitungGefunden = false;
            foreach (Teilstrecke teilstrecke2 in umgekehrteTeilstrecken)
            {
                bool istFallleitungOderVerzug = teilstrecke2.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug();
                if (!fallleitungGefunden)
                {
                    fallleitungGefunden = istFallleitungOderVerzug;
                }
                else if (!istFallleitungOderVerzug)
                {
                    ungültigeFortsetzungen.Add(teilstrecke2);
                }
            }
            if (!fallleitungGefunden)
            {
                startTeilstreckenOhneFallleitung.Add(teilstrecke);
            }
        }
        foreach (Teilstrecke startTeilstrecke in startTeilstreckenOhneFallleitung.Distinct())
        {
            TeilstreckenTyp teilstreckenTyp = startTeilstrecke.Merkmale.TeilstreckenTyp.Value;
            _messageCollection.Add(new InvalidTeilstreckenException(startTeilstrecke, DitaTextFactory.AW_DR_EndetNichtMitFallleitung(teilstreckenTyp.GetDescription())), MessageLevel.Error);
        }
        foreach (IGrouping<TeilstreckenTyp?, Teilstrecke> gruppe in from ts in ungültigeFortsetzungen.Distinct()
                 group ts by ts.Merkmale.TeilstreckenTyp)
        {
            TeilstreckenTyp? key = gruppe.Key;
            _messageCollection.Add(new InvalidTeilstreckenException(gruppe, DitaTextFactory.AW_UnzulaessigerTeilstreckenTypNachFall(key.Value.GetDescription())), MessageLevel.Error);
        }
    }
}
