/*
 * Bundles a selection of Teilstrecken, Fließwege and Bauteile with an optional BetriebsFall,
 * keeping the passed sequences as they are, so the two single-item shortcuts enumerate them again
 * on every read.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.Contracts
{
  public class SelectionContainer
  {
    public SelectionContainer(IEnumerable<Teilstrecke> teilstrecken, IEnumerable<ITeilstreckenFolge> fließwege, IEnumerable<IRohrnetzBauteil> bauteile, BetriebsFall? betriebsFall)
    {
      Teilstrecken = teilstrecken;
      Fließwege = fließwege;
      Bauteile = bauteile;
      BetriebsFall = betriebsFall;
    }

    public IEnumerable<Teilstrecke> Teilstrecken { get; }
    public IEnumerable<ITeilstreckenFolge> Fließwege { get; }
    public IEnumerable<IRohrnetzBauteil> Bauteile { get; }
    public BetriebsFall? BetriebsFall { get; }

    /// <summary>
    /// Null when Teilstrecken is null or empty.
    /// </summary>
    public Teilstrecke Teilstrecke => Teilstrecken?.FirstOrDefault();
    /// <summary>
    /// Fließwege must be non-null here because FirstOrDefault throws on null; an empty sequence
    /// yields null.
    /// </summary>
    public ITeilstreckenFolge Fließweg => Fließwege.FirstOrDefault();
  }
}
