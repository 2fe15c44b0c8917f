using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;

/// <summary>
/// Splittet einen gesamten Fließweg in Teilstrecken auf. 
/// Diese ist immer als vollständiger Fließweg (=Liste von Teilstrecken) zu ermitteln, um gegenseitige Abhängigkeiten korrekt bestimmen zu können.
/// * Splitten nach vertikalen und horizontalen Teilstrecken
/// * Falls in Rücklaufrichtung splitten erforderlich wird
/// (Splitten in zu sehr kurze Teilstrecken ist unzulässig)
/// </summary>
public abstract class FließwegSplitRegel
{
    /// <summary>
    /// Thresholds for IstKetteLangGenug: a horizontal chain counts as long enough from 0.01 m of
    /// offset, a vertical chain from 1 m. Shorter chains are not used as split points.
    /// </summary>
    private static readonly Länge MindestHorizontalerVersatz = Länge.FromMeter(0.01);
    private static readonly Länge MindestVertikalerVersatz = Länge.FromMeter(1);

    /// <summary>
    /// Mit dieser Methode können abgeleitete Regeln Informationen über die Teilstrecken ermitteln.
    /// Hinweis: Es muss immer ein vollständiger Fließweg-Teilstrecken übergeben werden. Somit dient diese Methode
    /// nur dazu um evtl. schon errechnete Eigenschaften ein Mal zu errechnen (instead of all-over-the-place one by one).
    /// </summary>
    /// <param name="teilstreckenInFließrichtung"></param>
    /// <param name="einbauteileOrientierung"></param>
    protected virtual void OnPrepareSplitOfFließweg(
        Teilstrecke[] teilstreckenInFließrichtung,
        IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung)
    {
        // optionale Daten in abgeleiteten Klassen ermitteln
    }

    internal IDictionary<Teilstrecke, Teilstrecke[]> SplitFließweg(
        IEnumerable<Teilstrecke> fließwegTeilstrecken,
        IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung)
    {
        var teilstrecken = fließwegTeilstrecken as Teilstrecke[] ?? fließwegTeilstrecken.ToArray();
        var einbauteilKetten = ErmittleEinbauteilKetten(teilstrecken, einbauteileOrientierung, out var teilstreckeVonEinbauteil);

        //Fließrichtung in Rohrlängsrichtung
        var ketten = einbauteilKetten as IList<EinbauteilOrientierung>[] ?? einbauteilKetten.ToArray();
        return ErmittleGesplitteteTeilstrecken(ketten, teilstreckeVonEinbauteil);
    }

    /// <summary>
    /// Splitten einer Teilstrecke wird bei vertikalen und horizontalen Verbindungsstücken (Winkel) vorgenommen, sowie wenn in Rücklaufrichtung geladen.
    /// Die Split-Positonen unterliegen zusätzlichen Anforderungen, die nicht hier sondern in der Methode TrySplit überprüft werden.
    /// </summary>
    /// <returns>Einbauteilketten</returns>
    internal IEnumerable<IList<EinbauteilOrientierung>> ErmittleEinbauteilKetten(
        Teilstrecke[] fließwegTeilstrecken,
        IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung,
        out IDictionary<Einbauteil, Teilstrecke> teilstreckeVonEinbauteil)
    {
        // Chains are always built in flow direction, so a return-flow path arrives reversed and is
        // turned around here. Only the first section decides this, so a path whose sections mix
        // flow and return directions is reversed or kept as a whole. Throws on an empty path,
        // because First() has no element.
        var teilstreckenInFließrichtung = fließwegTeilstrecken.First().IstRücklaufTeilstrecke()
            ? Enumerable.Reverse(fließwegTeilstrecken).ToArray()
            : fließwegTeilstrecken.ToArray();

        var einbauteilKetten = new List<List<EinbauteilOrientierung>>();
        var aktuelleKette = new List<EinbauteilOrientierung>();
        einbauteilKetten.Add(aktuelleKette);
        var aktuellerKettenTyp = StreckenOrientierungsTyp.Unbestimmt;

        teilstreckeVonEinbauteil = new Dictionary<Einbauteil, Teilstrecke>();

        Teilstrecke aktuelleTeilstrecke = null;

        OnPrepareSplitOfFließweg(teilstreckenInFließrichtung, einbauteileOrientierung);

        foreach (var teilstrecke in teilstreckenInFließrichtung)
        {
            // A change of medium always starts a new neutral chain, whatever the orientation is.
            // This keeps a chain from spanning two media.
            if (aktuelleTeilstrecke != null && aktuelleTeilstrecke.Medium != teilstrecke.Medium)
            {
                aktuelleKette = new List<EinbauteilOrientierung>();
                einbauteilKetten.Add(aktuelleKette);
                aktuellerKettenTyp = StreckenOrientierungsTyp.Unbestimmt;
            }

            var einbauteile = GetRelevanteEinbauteile(teilstrecke).ToArray();
            foreach (var einbauteil in einbauteile)
            {
                // Every relevant part must have an entry in the orientation map, otherwise
                // KeyNotFoundException is thrown.
                var einbauteilMitOrientierung = einbauteileOrientierung[einbauteil];
                if (PrüfeObNeueKette(teilstrecke, einbauteilMitOrientierung, einbauteile, einbauteileOrientierung, aktuellerKettenTyp, aktuelleKette))
                {
                    aktuelleKette = new List<EinbauteilOrientierung>();
                    einbauteilKetten.Add(aktuelleKette);
                    // A new chain takes the type of the part that opened it, before that part is
                    // added to the chain.
                    aktuellerKettenTyp = einbauteilMitOrientierung.Typ;
                }
                aktuelleKette.Add(einbauteilMitOrientierung);
                // Add throws if the same part turns up in two sections of the path.
                teilstreckeVonEinbauteil.Add(einbauteil, teilstrecke);
                UpdateAktuellenKettentyp(einbauteilMitOrientierung, aktuelleKette, ref aktuellerKettenTyp);
            }
            aktuelleTeilstrecke = teilstrecke;
        }

        return einbauteilKetten;
    }

    /// <summary>
    /// Übernimmt den Typ des Einbauteils als Kettentyp, sofern dieser nicht neutral ist.
    /// </summary>
    /// <param name="einbauteilMitOrientierung"></param>
    /// <param name="aktuelleEinbauteile"></param>
    /// <param name="aktuellerKettenTyp"></param>
    protected virtual void UpdateAktuellenKettentyp(EinbauteilOrientierung einbauteilMitOrientierung,
        IEnumerable<EinbauteilOrientierung> aktuelleEinbauteile,
        ref StreckenOrientierungsTyp aktuellerKettenTyp)
    {
        // Neutral parts never reset the chain type, so the last part that is not neutral decides
        // it.
        if (einbauteilMitOrientierung.Typ != StreckenOrientierungsTyp.Unbestimmt)
        {
            aktuellerKettenTyp = einbauteilMitOrientierung.Typ;
        }
    }

    /// <summary>
    /// Ermittelt nach welchen Bauteilen die Teilstrecken gesplittet werden können. 
    /// Verwendet alle Einbauteile außer MultiZetaWertBauteilen.
    /// </summary>
    /// <param name="teilstrecke">Teilstrecke, deren Einbauteile gefiltert werden sollen.</param>
    /// <returns>Einbauteile.</returns>
    public static Einbauteil[] GetRelevanteEinbauteile(Teilstrecke teilstrecke)
    {
        var einbauteile = teilstrecke
            .Einbauteile
            .Where(eb => !(eb is MultiZetaWertBauteil))
            .ToArray();
        return einbauteile;
    }


    /// <summary>
    /// Ermittelt die gesplitteten Teilstrecken zu den Einbauteilketten.
    /// </summary>
    /// <param name="einbauteilKetten"></param>
    /// <param name="teilstreckeVonEinbauteil"></param>
    /// <returns></returns>
    private IDictionary<Teilstrecke, Teilstrecke[]> ErmittleGesplitteteTeilstrecken(
        IEnumerable<IList<EinbauteilOrientierung>> einbauteilKetten,
        IDictionary<Einbauteil, Teilstrecke> teilstreckeVonEinbauteil)
    {
        var splittedTeilstrecken = new Dictionary<Teilstrecke, Teilstrecke[]>();

        var letzteKetteLanggenugAlsQuelle = false;
        foreach (var einbauteilKette in einbauteilKetten)
        {
            // Every chain is expected to hold at least one part. The first chain is added before
            // any part is seen, so a path with no relevant parts, or a medium change before any
            // part, leaves an empty chain and First() throws.
            var erstesEinbauteil = einbauteilKette.First().Einbauteil;
            var teilstrecke = teilstreckeVonEinbauteil[erstesEinbauteil];

            var aktuelleKetteLanggenug = IstKetteLangGenug(teilstrecke, einbauteilKette);
            // A split is made only where two neighbouring chains are both long enough. The first
            // long chain therefore never splits, because there is no long chain before it. A short
            // chain between two long ones also stops the following split.
            if (aktuelleKetteLanggenug && letzteKetteLanggenugAlsQuelle)
            {
                TrySplitTeilstrecke(teilstrecke, erstesEinbauteil, splittedTeilstrecken);
            }
            letzteKetteLanggenugAlsQuelle = aktuelleKetteLanggenug;
        }
        return splittedTeilstrecken;
    }

    /// <summary>
    /// Erkennt ob eine Folge von Einbauteilen lang genug ist um  als Teilstrecken-Split-Quelle sinnvoll zu sein.
    /// </summary>
    /// <param name="teilstrecke"></param>
    /// <param name="einbauteile"></param>
    /// <returns></returns>
    protected virtual bool IstKetteLangGenug(Teilstrecke teilstrecke, IEnumerable<EinbauteilOrientierung> einbauteile)
    {
        Länge längsVersatz = Länge.Zero;
        Länge vertikalerVersatz = Länge.Zero;

        var kettenTyp = StreckenOrientierungsTyp.Unbestimmt;
        var einbauteilArray = einbauteile as EinbauteilOrientierung[] ?? einbauteile.ToArray();

        foreach (var einbauteil in einbauteilArray)
        {
            // Offsets are added with their signs before Abs() is applied. For example, +0.6 m and
            // -0.6 m of vertical offset add up to 0, which is below the 1 m limit.
            längsVersatz += einbauteil.HorizontalerVersatz;
            vertikalerVersatz += einbauteil.VertikalerVersatz;

            if (einbauteil.Typ != StreckenOrientierungsTyp.Unbestimmt)
            {
                kettenTyp = einbauteil.Typ;
            }
        }

        if (kettenTyp == StreckenOrientierungsTyp.Horizontal && längsVersatz.Abs() >= MindestHorizontalerVersatz)
        {
            return true;
        }

        // A vertical chain shorter than 1 m still counts as long enough when it has an incoming
        // ventilation line or an incoming vertical section.
        if (kettenTyp.IstVertikalerTyp() &&
            (vertikalerVersatz.Abs() >= MindestVertikalerVersatz
            || IstEingehendeTeilstreckeMitLüftungVerbunden(einbauteilArray)
            || HatEingehendeVertikaleTeilstrecke(teilstrecke)))
        {
            return true;
        }

        return false;
    }

    private bool HatEingehendeVertikaleTeilstrecke(Teilstrecke teilstrecke)
    {
        return teilstrecke.AuslegungsFall.EingehendeTeilstrecken
            .Any(ts => TeilstreckenSplitRegelBase.BerechneTeilstreckenOrientierungsTyp(ts).IstVertikalerTyp());
    }

    private bool IstEingehendeTeilstreckeMitLüftungVerbunden(IEnumerable<EinbauteilOrientierung> einbauteile)
    {
        return einbauteile.Any(eb => eb.HatTeilstreckeEingehendeLüftungsleitung);
    }

    /// <summary>
    /// Split the specified teilstrecke on einbauteil.
    /// </summary>
    /// <param name="teilstrecke">Teilstrecke.</param>
    /// <param name="einbauteil">Einbauteil.</param>
    /// <param name="splittedTeilstrecken">Das Splitergebnis muss in das Dictionary eingetragen werden. Falls kein Split möglich, wird nichts eingetragen.</param>
    private void TrySplitTeilstrecke(Teilstrecke teilstrecke, Einbauteil einbauteil, IDictionary<Teilstrecke, Teilstrecke[]> splittedTeilstrecken)
    {
        // A section can be split more than once, once for each chain that starts in it. The later
        // split works on the piece that still holds the parts further downstream. That is the
        // first stored piece for return flow and the last one otherwise, so the stored order stays
        // in flow direction.
        if (!splittedTeilstrecken.TryGetValue(teilstrecke, out var teilstr))
        {
            var teilstrecken = TrySplit(teilstrecke, einbauteil)?.ToArray();
            if (teilstrecken != null)
            {
                splittedTeilstrecken.Add(teilstrecke, teilstrecken.ToArray());
            }
        }
        else if (teilstrecke.IstRücklaufTeilstrecke())
        {
            var targetstrecke = teilstr.First();
            var teilstrecken = TrySplit(targetstrecke, einbauteil)?.ToArray();
            if (teilstrecken != null)
            {
                // Order matters: for return flow, the new pieces go in front of the pieces left
                // over from earlier splits. For flow direction they are appended at the end.
                splittedTeilstrecken[teilstrecke] = teilstrecken
                    .Concat(teilstr.Except(new[] { targetstrecke }))
                    .ToArray();
            }
        }
        else
        {
            var targetstrecke = teilstr.Last();
            var teilstrecken = TrySplit(targetstrecke, einbauteil)?.ToArray();
            if (teilstrecken != null)
            {
                splittedTeilstrecken[teilstrecke] =
                    teilstr.Except(new[] { targetstrecke })
                        .Concat(teilstrecken)
                        .ToArray();
            }
        }
    }

    /// <summary>
    /// Teilt die angegebene Teilstrecke, sofern Regeln des Splits erfüllt.
    /// </summary>
    /// <returns>Teilstrecken, oder null falls Split nicht erlaubt.</returns>
    /// <param name="teilstrecke">Teilstrecke welche geteilt werden soll.</param>
    /// <param name="einbauteil">Einbauteil an dem Split aufgesetzt werden soll.</param>
    internal IEnumerable<Teilstrecke> TrySplit(Teilstrecke teilstrecke, Einbauteil einbauteil)
    {
        var gesamt = teilstrecke.Einbauteile.Where(eb => !(eb is MultiZetaWertBauteil)).ToArray();
        var verbundeneBauteile = teilstrecke.MiteinanderVerbundeneEinbauteile.ToArray();
        // Parts up to, but not including, the split part form the first piece. The split part and
        // everything after it form the second piece. Parts that are not in
        // MiteinanderVerbundeneEinbauteile are left out of both pieces. If the split part is not
        // in the list, einbauteile2 is empty and einbauteile1 holds everything.
        var einbauteile1 = gesamt.TakeWhile(eb => eb != einbauteil).Where(eb => verbundeneBauteile.Contains(eb)).ToArray();
        var einbauteile2 = gesamt.SkipWhile(eb => eb != einbauteil).Where(eb => verbundeneBauteile.Contains(eb)).ToArray();

        // Both halves need at least one part whose main component is not generated. An empty half
        // also fails this test, because All() is true on an empty sequence.
        if (!IstSplitErlaubt(einbauteile1, einbauteile2))
        {
            return null;
        }

        // Teilstrecke an dem Einbauteil splitten.
        var startNode = (TeilstreckenNode)(teilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart
            ?
            teilstrecke.EndNode
            : teilstrecke.StartNode);

        // The original is taken off both nodes before the new pieces are attached. Otherwise the
        // nodes would list the old section next to its replacements.
        startNode.Remove(teilstrecke);


        var endNode = (TeilstreckenNode)(teilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart
            ?
            teilstrecke.StartNode
            : teilstrecke.EndNode);
        endNode.Remove(teilstrecke);

        // The predecessor ID comes from whatever section is left at the start node after the
        // removal. It is null if the original was the only one there.
        var idVonVorgängerTeilstrecke = startNode.Teilstrecken.FirstOrDefault()?.TeilstreckenId;
        var st1 = ErzeugeTeilstrecke(teilstrecke, einbauteile1, idVonVorgängerTeilstrecke, startNode, new TeilstreckenNode());
        // The second piece starts at the end node of the first piece, the new node at the split part.
        var st2 = ErzeugeTeilstrecke(teilstrecke, einbauteile2, st1.TeilstreckenId, st1.EndNode, endNode);

        // HINWEIS: Die ursprüngliche Teilstrecke wird von ihren Knoten gelöst.
        teilstrecke.StartNode = null;
        teilstrecke.EndNode = null;

        // The pieces are returned in the same order as the stored list in TrySplitTeilstrecke:
        // downstream piece first for return flow.
        if (teilstrecke.IstRücklaufTeilstrecke())
        {
            return new[] { st2, st1 };
        }
        return new[] { st1, st2 };
    }

    /// <summary>
    /// Standard Regel für einen valide Split für beide Teilstreckenabschnitte.
    /// </summary>
    /// <param name="einbauteile1"></param>
    /// <param name="einbauteile2"></param>
    /// <returns></returns>
    private static bool IstSplitErlaubt(Einbauteil[] einbauteile1, Einbauteil[] einbauteile2)
    {
        // The cast assumes every relevant part is a RohrnetzBauteil. Any other type throws
        // InvalidCastException.
        if (einbauteile1.All(b => ((RohrnetzBauteil)b).HauptBauteil.IstGeneriertesBauteil))
        {
            return false;
        }

        if (einbauteile2.All(b => ((RohrnetzBauteil)b).HauptBauteil.IstGeneriertesBauteil))
        {
            return false;
        }

        return true;
    }


    private Teilstrecke ErzeugeTeilstrecke(
        Teilstrecke original,
        Einbauteil[] einbauteileInFließrichtung,
        string idVonVorgängerTeilstrecke,
        ITeilstreckenNode startNode = null,
        ITeilstreckenNode endNode = null)
    {
        // If the first part has no other connection, its inlet is used as the start outlet and no
        // start inlet is passed on.
        var eingang = einbauteileInFließrichtung.First().GetEingangsAnschluss(original.AuslegungsFließrichtung);
        var ausgang = eingang.TryGetAnderenAnschluss();
        var eingang2 = einbauteileInFließrichtung.Last().GetEingangsAnschluss(original.AuslegungsFließrichtung);
        var ausgang2 = eingang2.TryGetAnderenAnschluss();

        var teilstr = CreateTeilstrecke(einbauteileInFließrichtung, original.Medium, ausgang != null ? eingang : null,
            ausgang ?? eingang,
            eingang2, ausgang2, idVonVorgängerTeilstrecke);

        if (startNode != null)
        {
            teilstr.StartNode = startNode;
            teilstr.StartNode.Add(teilstr);
        }

        if (endNode != null)
        {
            teilstr.EndNode = endNode;
            teilstr.EndNode.Add(teilstr);
        }

        // New pieces are always built with their parts in flow direction, so they get von1Nach2 no
        // matter what direction the original had.
        teilstr.AuslegungsFall.Fließrichtung = Fließrichtung.VonStartNachEnde;
        teilstr.AuslegungsFließrichtung = Fließrichtung.VonStartNachEnde;

        // The type from the drawing is copied only when it is set, so a value that
        // CreateTeilstrecke has already set is not overwritten with null.
        if (original.Merkmale.TeilstreckenTypAusZeichnung.HasValue)
        {
            teilstr.Merkmale.TeilstreckenTypAusZeichnung = original.Merkmale.TeilstreckenTypAusZeichnung;
        }

        return teilstr;
    }

    public abstract Teilstrecke CreateTeilstrecke(Einbauteil[] einbauteile, Medium medium,
        Anschluss eingangVonBauteilAnStartNode, Anschluss ausgangVonBauteilAnStartNode,
        Anschluss eingangVonBauteilAnEndNode, Anschluss ausgangVonBauteilAnEndNode,
        string idVonVorgängerTeilstrecke);

    /// <summary>
    /// Prüft ob eine neue Kette (Trennung durch Split) angefangen werden muss.
    /// </summary>
    /// <param name="einbauteilMitOrientierung">Einbauteil mit Orientierung (und eingehendem Einbauteil).</param>
    /// <param name="aktuelleListe">Aktuelle Einbauteile in der derzeitigen Kette.</param>
    /// <param name="relevanteEinbauteile">Relevante Einbauteile der Teilstrecke.</param>
    /// <param name="einbauteileOrientierung">Informationen über alle Einbauteile.</param>
    /// <param name="aktuellerKettenTyp">(Kombinierter) Orientierungstyp der bisherigen Kette.</param>
    /// <param name="teilstrecke">DIe Teilstrecke, die in Einbauteile zerteilt wird.</param>
    /// <returns>true: Neue Kette muss beginnen, siehe Parameter einbauteilMitOrientierung</returns>
    protected abstract bool PrüfeObNeueKette(Teilstrecke teilstrecke, EinbauteilOrientierung einbauteilMitOrientierung,
        Einbauteil[] relevanteEinbauteile, IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung,
        StreckenOrientierungsTyp aktuellerKettenTyp, List<EinbauteilOrientierung> aktuelleListe);
}
