using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;

/// <summary>
/// Regel zur Korrektur von Teilstrecken, die im bisherigen Ablauf als nicht verbunden erkannt wurden, obwohl sie verbunden sind.
/// </summary>
/// <typeparam name="T">Gibt den Typ der Teilstrecken an, auf die diese Untersuchungsregel wirkt.</typeparam>
/// <remarks>
/// Teilstrecken, die als nicht genau zwei Anschlüsse haben, werden vorher bereits als nicht korrekt erkannte Teilstrecken deklariert. 
/// Bisher wurden bereits Teilstrecken, welche nach der erkennung ein undefiniertes Medium hatten als mit den Status nicht verbunden markiert.
/// Hier sollen nur diese Bauteile auf ihre Korrektheit überprüft werden, da angeschlossene Teilstrecken mit undefiniertem Medium noch aufgelöst werden.
/// Die Teilstrecken mit den Zugehörigen Bauteilen MÜSSEN nach der Erkennung an die korrekten Stellen verschoben werden.
/// </remarks>
/// <param name="teilstreckenFactory">Die Factory wird benötigt, um beim hinzufügen von Teilstrecken, die Anschlüsse richtig zu befüllen, da diese beim kopieren auf null gesetzt werden und ignoriert werden sollen.</param>
public class TeilstreckenKorrekturRegel<T>(ITeilstreckenFactory<T> teilstreckenFactory) where T : Teilstrecke
{

    /// <summary>
    /// Korrigiert falsch erkannte Teilstrecken
    /// </summary>
    /// <param name="teilstrecken">Alle erkannten Teilstrecken, welche nicht korrekt sein könnten</param>
    public T[] KorrigiereFalschErkannteTeilstrecken(T[] teilstrecken)
    {

        // Uses the same unconnected test as the detection rule; both must stay in step or sections
        // will be missed or corrected twice.
        var unverbundeneTeilstreckenMitFlüssigkeit = teilstrecken.Where(ts =>
            ts.StartNode.Teilstrecken.Count() == 1
            && ts.EndNode.Teilstrecken.Count() == 1
            && ts.Bauteile.All(b => b.IstGeneriertesBauteil || b.Anschlüsse.All(a => a.Medium == Medium.Undefiniert))).ToArray();

        // With nothing to correct, the input array itself is returned.
        if (!unverbundeneTeilstreckenMitFlüssigkeit.Any())
        {
            return teilstrecken;
        }

        var verbundeneTeilstrecken = teilstrecken.Except(unverbundeneTeilstreckenMitFlüssigkeit).ToList();

        // Maps each inlet and outlet fitting of a connected section to that section. Add throws on
        // a duplicate, so two connected sections must never share a fitting.
        var anschlüsseTeilstrecke = new Dictionary<Anschluss, T>();

        foreach (T verbundeneTeilstrecke in verbundeneTeilstrecken)
        {
            if (verbundeneTeilstrecke.EingangsAnschluss != null)
            {
                anschlüsseTeilstrecke.Add(verbundeneTeilstrecke.EingangsAnschluss, verbundeneTeilstrecke);
            }
            // A section whose inlet and outlet are the same fitting is entered only once.
            if (verbundeneTeilstrecke.EingangsAnschluss != verbundeneTeilstrecke.AusgangsAnschluss && verbundeneTeilstrecke.AusgangsAnschluss != null)
            {
                anschlüsseTeilstrecke.Add(verbundeneTeilstrecke.AusgangsAnschluss, verbundeneTeilstrecke);
            }
        }

        foreach (T unverbundeneTeilstrecke in unverbundeneTeilstreckenMitFlüssigkeit)
        {
            T korrigierteTeilstrecke = KorrigiereTeilstrecke(unverbundeneTeilstrecke, anschlüsseTeilstrecke);
            // A corrected section may be a new copy; the original is used only when the correction
            // yields null.
            verbundeneTeilstrecken.Add(korrigierteTeilstrecke ?? unverbundeneTeilstrecke);
        }

        // Corrected sections are appended after the connected ones, so the input order is not
        // kept.
        return verbundeneTeilstrecken.ToArray();
    }

    private T KorrigiereTeilstrecke(T teilstrecke, IDictionary<Anschluss, T> anschlüsseTeilstrecke)
    {
        // Only ends with an undefined medium are followed; a defined end gives an empty list and
        // is never reconnected.
        var eingangsAnschlüsse = teilstrecke.EingangsAnschluss?.Medium == Medium.Undefiniert ? teilstrecke.EingangsAnschluss.AngeschlosseneAnschlüsse.ToArray() : [];
        var ausgangsAnschlüsse = teilstrecke.AusgangsAnschluss?.Medium == Medium.Undefiniert ? teilstrecke.AusgangsAnschluss.AngeschlosseneAnschlüsse.ToArray() : [];

        // Outlet matches are tried before inlet matches, and the first fitting found in the map
        // wins; only one end is ever joined.
        foreach (var ausgangsAnschluss in ausgangsAnschlüsse)
        {
            if (anschlüsseTeilstrecke.TryGetValue(ausgangsAnschluss, out var verbundeneTeilstrecke))
            {
                return VerbindeTeilstrecken(teilstrecke, verbundeneTeilstrecke, teilstrecke.AusgangsAnschluss!, ausgangsAnschluss);
            }
        }

        foreach (var eingangsAnschluss in eingangsAnschlüsse)
        {
            if (anschlüsseTeilstrecke.TryGetValue(eingangsAnschluss, out var verbundeneTeilstrecke))
            {
                return VerbindeTeilstrecken(teilstrecke, verbundeneTeilstrecke, teilstrecke.EingangsAnschluss!, eingangsAnschluss);
            }
        }

        return teilstrecke;
    }

    private T VerbindeTeilstrecken(T einzelTeilstrecke, T verbundeneTeilstrecke, Anschluss anschlussEinzelTeilstrecke,
        Anschluss anschlussVerbundeneTeilstrecke)
    {
        ITeilstreckenNode? teilstreckenNode = GetTeilstreckenNodeVonAnschluss(verbundeneTeilstrecke, anschlussVerbundeneTeilstrecke);

        T bearbeiteteTeilstrecke = einzelTeilstrecke;
        // When the media differ, a copy carrying the connected section's medium is built, and the
        // copy is what gets attached; the original stays unchanged.
        if (verbundeneTeilstrecke.Medium != einzelTeilstrecke.Medium)
        {
            bearbeiteteTeilstrecke = ErzeugeTeilstreckenKopieMitAngepasstemMedium(einzelTeilstrecke, verbundeneTeilstrecke);
        }

        // Guards against adding the same section to the node twice.
        if (!teilstreckenNode.Teilstrecken.Contains(bearbeiteteTeilstrecke))
        {
            teilstreckenNode.Add(bearbeiteteTeilstrecke);
        }

        // The node is looked up on the edited section, which may be the copy with its own nodes,
        // so the start/end comparison must use that object.
        ITeilstreckenNode? bearbeiteterTSNodeZuAnschluss = GetTeilstreckenNodeVonAnschluss(bearbeiteteTeilstrecke, anschlussEinzelTeilstrecke);
        if (ReferenceEquals(bearbeiteterTSNodeZuAnschluss, bearbeiteteTeilstrecke.StartNode))
        {
            bearbeiteteTeilstrecke.StartNode = teilstreckenNode;
        }
        else
        {
            bearbeiteteTeilstrecke.EndNode = teilstreckenNode;
        }

        return bearbeiteteTeilstrecke;
    }

    private ITeilstreckenNode GetTeilstreckenNodeVonAnschluss(T teilstrecke, Anschluss teilstreckenAnschluss)
    {
        ITeilstreckenNode teilstreckenNode;
        // With reverse flow the inlet fitting lies at the end node, so the mapping from fitting to
        // node is swapped.
        if (teilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart)
        {
            // Compared by reference: only the same fitting object matches; any other fitting,
            // including null, maps to the opposite node.
            teilstreckenNode = ReferenceEquals(teilstrecke.EingangsAnschluss, teilstreckenAnschluss)
                ? teilstrecke.EndNode
                : teilstrecke.StartNode;
        }
        else
        {
            teilstreckenNode = ReferenceEquals(teilstrecke.EingangsAnschluss, teilstreckenAnschluss)
                ? teilstrecke.StartNode
                : teilstrecke.EndNode;
        }

        return teilstreckenNode;
    }

    private T ErzeugeTeilstreckenKopieMitAngepasstemMedium(T einzelTeilstrecke, T verbundeneTeilstrecke)
    {
        // Multi-zeta components are left out of the component list handed to the factory.
        var bauteile = einzelTeilstrecke.GetEinbauteile(Fließrichtung.VonStartNachEnde)
            .Where(eb => eb is not MultiZetaWertBauteil).ToArray();

        // The copy keeps the section id and the boundary fittings of the original, so id-based
        // comparisons still treat it as the same section.
        var kopie = teilstreckenFactory.CreateTeilstrecke(bauteile, verbundeneTeilstrecke.Medium, einzelTeilstrecke.EingangVonBauteilAnStartNode, einzelTeilstrecke.AusgangVonBauteilAnStartNode,
            einzelTeilstrecke.EingangVonBauteilAnEndNode,
            einzelTeilstrecke.AusgangVonBauteilAnEndNode, einzelTeilstrecke.TeilstreckenId);

        // The factory does not receive the flow directions, so they are copied afterwards.
        kopie.AuslegungsFall.Fließrichtung = einzelTeilstrecke.AuslegungsFall.Fließrichtung;
        kopie.AuslegungsFließrichtung = einzelTeilstrecke.AuslegungsFließrichtung;

        return kopie;
    }
}
