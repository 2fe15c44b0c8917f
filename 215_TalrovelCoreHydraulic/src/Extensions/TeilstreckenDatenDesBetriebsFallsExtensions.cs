using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Extensions
{
  public static class TeilstreckenDatenDesBetriebsFallsExtensions
  {
    /// <summary>
    /// Same rule as the section's own node lookup, but it uses the flow direction of this operating
    /// case.
    /// </summary>
    public static ITeilstreckenNode GetEingangsKnoten(this ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten)
    {
      return betriebsFallDaten.Fließrichtung == Fließrichtung.VonEndeNachStart 
        ? betriebsFallDaten.Teilstrecke.EndNode 
        : betriebsFallDaten.Teilstrecke.StartNode;
    }

    public static ITeilstreckenNode GetAusgangsKnoten(this ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten)
    {
      return betriebsFallDaten.Fließrichtung == Fließrichtung.VonEndeNachStart 
        ? betriebsFallDaten.Teilstrecke.StartNode 
        : betriebsFallDaten.Teilstrecke.EndNode;
    }


    #region IstahbendVon und Eingehend
    /// <summary>
    /// Diese Erweiterungsmethode prüft, ob der Massenstrom von dem angegebenen Knoten abgehend ist. Davon, ob der Massenstrom positiv oder negativ ist hängt die Berechnung ab.
    /// </summary>
    public static bool IstAbgehendVonKnoten(this ITeilstreckenDatenDesBetriebsFalls betriebsfallDaten, Teilstrecke teilstrecke, ITeilstreckenNode teilstreckenNode)
    {
      // EndNode is tested first, so for a section whose start and end are the same node, the
      // EndNode rule decides.
      if (ReferenceEquals(teilstrecke.EndNode, teilstreckenNode))
      {
        return betriebsfallDaten.Fließrichtung == Fließrichtung.VonEndeNachStart;
      }
      if (ReferenceEquals(teilstrecke.StartNode, teilstreckenNode))
      {
        return betriebsfallDaten.Fließrichtung != Fließrichtung.VonEndeNachStart;
      }
      return false;
    }

    /// <summary>
    /// Diese Erweiterungsmethode prüft, ob der Massenstrom von dem angegebenen Knoten eingehend ist. Davon, ob der Massenstrom positiv oder negativ ist, hängt die Berechnung ab.
    /// Dies ist die Gegenmethode zu 'IstAbgehendVonKnoten'.
    /// </summary>
    public static bool IstEingehendInKnoten(this ITeilstreckenDatenDesBetriebsFalls betriebsfallDaten, Teilstrecke teilstrecke, ITeilstreckenNode teilstreckenNode)
    {
      if (ReferenceEquals(teilstrecke.EndNode, teilstreckenNode))
      {
        return betriebsfallDaten.Fließrichtung != Fließrichtung.VonEndeNachStart;
      }
      if (ReferenceEquals(teilstrecke.StartNode, teilstreckenNode))
      {
        return betriebsfallDaten.Fließrichtung == Fließrichtung.VonEndeNachStart;
      }
      return false;
    }
    #endregion
  }
}
