/*
 * Turns a ring main into a single-loop hydraulic network, balances it with Hardy Cross, and maps
 * the resulting flows back onto its pipe sections. Outgoing flows per section become signed
 * external flows on nodes. The sections are then walked in ring order to create oriented pipes,
 * while two dictionaries record which pipe belongs to which section. The network gets a callback
 * that asks the stored pressure-loss rule for losses at given flows, so the rule field must be set
 * before balancing. After balancing, the pipe flows are read off and keyed back to sections
 * through the same dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.ExtendedRingleitung;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.HardyCross.Warnings;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung {
  public class HardyCrossService
  {
    /// <summary>
    /// The Hardy Cross engine, created once per instance with its own progress manager.
    /// </summary>
    private readonly ExtendedRingBerechnungsService _hardyCrossCalculation;
    /// <summary>
    /// Set at the start of every BerechneFließrichtungenUndVolumenströme call and read by
    /// BerechneDruckVerluste, including when the network calls its pressure-loss callback during
    /// balancing.
    /// </summary>
    private IRingleitungsDruckverlustBerechnungsRegel _ringleitungsDruckverlustBerechnungsRegel;

    /// <summary>
    /// Receives the warning when a root search only comes close to zero; null drops it.
    /// </summary>
    private readonly IMessageCollection _messageCollection;

    public HardyCrossService() : this(null)
    {
    }

    public HardyCrossService(IMessageCollection messageCollection)
    {
      this._messageCollection = messageCollection;
      this._hardyCrossCalculation = new ExtendedRingBerechnungsService(new ProgressManager());
    }

    public IDictionary<Teilstrecke, Volumenstrom> BerechneFließrichtungenUndVolumenströme(
      IRohrfolgeErmittler rohrfolgeErmittler,
      Ringleitung ringleitung,
      IDictionary<Teilstrecke, Volumenstrom> abgehendeVolumenströme,
      IRingleitungsDruckverlustBerechnungsRegel ringleitungsDruckverlustBerechnungsRegel,
      BetriebsFall betriebsFall,
      Verhältnis nutzungsArtenFaktor,
      int maxHydrantenTypS,
      int maxHydrantenTypF)
    {
      // Must come first: the callback built in CreateNetworkFromRingleitung and the later
      // pressure-loss call both read this field.
      this._ringleitungsDruckverlustBerechnungsRegel = ringleitungsDruckverlustBerechnungsRegel;
      // Sign convention: a flow counts negative at the node it leaves and positive at the node it
      // reaches.
      IDictionary<ITeilstreckenNode, Volumenstrom> externeVolumenströme = this.GetVolumenströmeFromTeilstrecken(abgehendeVolumenströme, betriebsFall);
      Dictionary<Pipe, Teilstrecke> pipeToTeilstrecke = new Dictionary<Pipe, Teilstrecke>();
      Dictionary<Teilstrecke, Pipe> teilstreckeToPipe = new Dictionary<Teilstrecke, Pipe>();
      Network network = this.CreateNetworkFromRingleitung(rohrfolgeErmittler, ringleitung, externeVolumenströme, (IDictionary<Pipe, Teilstrecke>) pipeToTeilstrecke, (IDictionary<Teilstrecke, Pipe>) teilstreckeToPipe, betriebsFall, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
      this.BerechneNetzwerkMitHardyCross(network, ringleitung);
      // Read after balancing, so each pipe's Volumenstrom now holds the Hardy Cross result.
      Dictionary<Pipe, Volumenstrom> pipeVolumenströme = network.Pipes.ToDictionary<Pipe, Pipe, Volumenstrom>((Func<Pipe, Pipe>) (p => p), (Func<Pipe, Volumenstrom>) (p => p.Volumenstrom));
      // Runs the pressure-loss rule once more, this time on the balanced flows.
      this.BerechneDruckVerluste(rohrfolgeErmittler, ringleitung, (IDictionary<Pipe, Teilstrecke>) pipeToTeilstrecke, (IDictionary<Teilstrecke, Pipe>) teilstreckeToPipe, (IDictionary<Pipe, Volumenstrom>) pipeVolumenströme, betriebsFall, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
      // Every pipe was created from exactly one section and recorded in pipeToTeilstrecke, so this
      // lookup always finds a key. The result has one entry per ring section, including the
      // through-section.
      return (IDictionary<Teilstrecke, Volumenstrom>) pipeVolumenströme.ToDictionary<KeyValuePair<Pipe, Volumenstrom>, Teilstrecke, Volumenstrom>((Func<KeyValuePair<Pipe, Volumenstrom>, Teilstrecke>) (keyValuePair => pipeToTeilstrecke[keyValuePair.Key]), (Func<KeyValuePair<Pipe, Volumenstrom>, Volumenstrom>) (keyValuePair => keyValuePair.Value));
    }

    public virtual void BerechneNetzwerkMitHardyCross(Network network, Ringleitung ringleitung)
    {
      bool gemeldet = false;
      try
      {
        this._hardyCrossCalculation.Run(network, (Action<HardyCrossWarning>) (warning =>
        {
          RootNotFoundWarning notFoundWarning = warning as RootNotFoundWarning;
          // Any warning that is not a RootNotFoundWarning returns here without further handling.
          // The calculation goes on, so only the first such warning of this run is reported.
          if (notFoundWarning == null || gemeldet)
            return;
          gemeldet = true;
          this._messageCollection?.Add(new InvalidRingleitungException(ringleitung, DitaTextFactory.Internal_EsKonnteKeineNullstelleGefundenWerden(notFoundWarning.DruckVerlust.GetGlobalDisplayStringInHPa())), MessageLevel.Warning);
        }));
      }
      catch (HardyCrossRootNotFoundException ex)
      {
        // A failed root search is rethrown as InvalidRingleitungException, which carries the ring
        // and the original message, so callers only see ring-level errors.
        throw new InvalidRingleitungException(ringleitung, DitaText.Create_Deprecated("Fehler bei der Berechnung der Ringleitung: " + ex.Message, "DITA_HardyCrossRootNotFound"));
      }
    }

    /// <summary>
    /// Yields the sections in reverse order and the through-section last, which closes the loop.
    /// Both the pipe walk and the Loop rely on this same order.
    /// </summary>
    public IEnumerable<Teilstrecke> GetAlleTeilstreckenReverted(Ringleitung ringleitung)
    {
      foreach (Teilstrecke teilstrecke in ringleitung.Teilstrecken.Reverse<Teilstrecke>())
        yield return teilstrecke;
      yield return (Teilstrecke) ringleitung.DurchgangsTeilstrecke;
    }

    private static Node CreateNode(
      Network network,
      ITeilstreckenNode teilstreckenNode,
      IDictionary<ITeilstreckenNode, Volumenstrom> externeVolumenströme)
    {
      // Nodes are keyed by Id. Reusing an existing node lets consecutive pipes share their common
      // node, and the external flow is attached only when a node is first created.
      if (network.HasNode(teilstreckenNode.Id))
        return network.GetNode(teilstreckenNode.Id);
      Node node = network.CreateNode(teilstreckenNode.Id);
      Volumenstrom volumenstrom;
      if (externeVolumenströme.TryGetValue(teilstreckenNode, out volumenstrom))
        node.ExternalVolumeFlow = volumenstrom;
      return node;
    }

    private void AccumulateVolumenstrom(
      IDictionary<ITeilstreckenNode, Volumenstrom> result,
      ITeilstreckenNode node,
      Volumenstrom volumenstrom)
    {
      // A missing node on a section end is skipped, so no flow is booked for it.
      if (node == null)
        return;
      if (!result.ContainsKey(node))
        result[node] = Volumenstrom.Zero;
      result[node] += volumenstrom;
    }

    private IDictionary<Pipe, DruckVerlust> BerechneDruckVerluste(
      IRohrfolgeErmittler rohrfolgeErmittler,
      Ringleitung ringleitung,
      IDictionary<Pipe, Teilstrecke> pipeToTeilstrecke,
      IDictionary<Teilstrecke, Pipe> teilstreckeToPipe,
      IDictionary<Pipe, Volumenstrom> summenVolumenströme,
      BetriebsFall betriebsFall,
      Verhältnis nutzungsArtenFaktor,
      int maxHydrantenTypS,
      int maxHydrantenTypF)
    {
      // Wraps each summed flow in a GerichteterVolumenstrom keyed by section, because the rule
      // works per section. The way back goes through teilstreckeToPipe, so the rule may only
      // return sections that became pipes.
      Dictionary<Teilstrecke, GerichteterVolumenstrom> dictionary = summenVolumenströme.ToDictionary<KeyValuePair<Pipe, Volumenstrom>, Teilstrecke, GerichteterVolumenstrom>((Func<KeyValuePair<Pipe, Volumenstrom>, Teilstrecke>) (keyValue => pipeToTeilstrecke[keyValue.Key]), (Func<KeyValuePair<Pipe, Volumenstrom>, GerichteterVolumenstrom>) (keyValue => new GerichteterVolumenstrom(keyValue.Value)));
      return (IDictionary<Pipe, DruckVerlust>) this._ringleitungsDruckverlustBerechnungsRegel.BerechneDruckverluste(ringleitung, (IDictionary<Teilstrecke, GerichteterVolumenstrom>) dictionary, rohrfolgeErmittler, betriebsFall, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF).ToDictionary<KeyValuePair<Teilstrecke, DruckVerlust>, Pipe, DruckVerlust>((Func<KeyValuePair<Teilstrecke, DruckVerlust>, Pipe>) (keyValue => teilstreckeToPipe[keyValue.Key]), (Func<KeyValuePair<Teilstrecke, DruckVerlust>, DruckVerlust>) (keyValue => keyValue.Value));
    }

    private Loop ConvertRingleitungToLoop(Ringleitung ringleitung, Network network)
    {
      // Pipes are looked up by TeilstreckenId in the same order they were created, forming the
      // network's single loop.
      return new Loop((IEnumerable<Pipe>) this.GetAlleTeilstreckenReverted(ringleitung).Select<Teilstrecke, Pipe>((Func<Teilstrecke, Pipe>) (teilstrecke => network.GetPipe(teilstrecke.TeilstreckenId))).ToList<Pipe>());
    }

    private Network CreateNetworkFromRingleitung(
      IRohrfolgeErmittler rohrfolgeErmittler,
      Ringleitung ringleitung,
      IDictionary<ITeilstreckenNode, Volumenstrom> externeVolumenströme,
      IDictionary<Pipe, Teilstrecke> pipeToTeilstrecke,
      IDictionary<Teilstrecke, Pipe> teilstreckeToPipe,
      BetriebsFall betriebsFall,
      Verhältnis nutzungsArtenFaktor,
      int maxHydrantenTypS,
      int maxHydrantenTypF)
    {
      // The callback holds references to the two dictionaries. They are filled below, before the
      // network is balanced, so lookups made during balancing find every pipe.
      Network network = new Network((Func<IDictionary<Pipe, Volumenstrom>, IDictionary<Pipe, DruckVerlust>>) (summenVolumenströme => this.BerechneDruckVerluste(rohrfolgeErmittler, ringleitung, pipeToTeilstrecke, teilstreckeToPipe, summenVolumenströme, betriebsFall, nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF)));
      Teilstrecke[] teilstrecken = this.GetAlleTeilstreckenReverted(ringleitung).ToArray<Teilstrecke>();
      Teilstrecke ersteTeilstrecke = ((IEnumerable<Teilstrecke>) teilstrecken).First<Teilstrecke>();
      // The walk starts at whichever end of the first section touches the through-section. It
      // therefore moves away from that section and ends at it, closing the ring.
      ITeilstreckenNode aktuellerNode = !ersteTeilstrecke.StartNode.Teilstrecken.Contains<Teilstrecke>((Teilstrecke) ringleitung.DurchgangsTeilstrecke) ? ersteTeilstrecke.EndNode : ersteTeilstrecke.StartNode;
      foreach (Teilstrecke teilstrecke in teilstrecken)
      {
        // Pipes are oriented along the walk, not along the section's own Start/End. For example,
        // with the current node n2 and a section from n3 to n2, the pipe runs n2→n3 and the walk
        // continues at n3. Each section is assumed to share a node with the previous one;
        // otherwise its EndNode becomes the pipe's start.
        Node startNode = aktuellerNode == teilstrecke.StartNode ? HardyCrossService.CreateNode(network, teilstrecke.StartNode, externeVolumenströme) : HardyCrossService.CreateNode(network, teilstrecke.EndNode, externeVolumenströme);
        Node endNode = aktuellerNode == teilstrecke.StartNode ? HardyCrossService.CreateNode(network, teilstrecke.EndNode, externeVolumenströme) : HardyCrossService.CreateNode(network, teilstrecke.StartNode, externeVolumenströme);
        aktuellerNode = aktuellerNode == teilstrecke.StartNode ? teilstrecke.EndNode : teilstrecke.StartNode;
        Pipe pipe = network.CreatePipe(startNode, endNode, teilstrecke.TeilstreckenId);
        // Dictionary.Add throws ArgumentException if a section appears twice in the walk.
        pipeToTeilstrecke.Add(pipe, teilstrecke);
        teilstreckeToPipe.Add(teilstrecke, pipe);
      }
      network.Loops = (IEnumerable<Loop>) new Loop[1]
      {
        this.ConvertRingleitungToLoop(ringleitung, network)
      };
      return network;
    }

    private Dictionary<ITeilstreckenNode, Volumenstrom> GetVolumenströmeFromTeilstrecken(
      IDictionary<Teilstrecke, Volumenstrom> abgehendeVolumenströme,
      BetriebsFall betriebsFall)
    {
      Dictionary<ITeilstreckenNode, Volumenstrom> volumenstromAggregation = new Dictionary<ITeilstreckenNode, Volumenstrom>();
      foreach (KeyValuePair<Teilstrecke, Volumenstrom> current in abgehendeVolumenströme)
      {
        Teilstrecke teilstrecke = current.Key;
        Volumenstrom volumenstrom = current.Value;
        // Falls back to the draw-off (Entnahme) operating case's data when the given case has none.
        Fließrichtung fließrichtung = (teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall) ?? teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Entnahme)).Fließrichtung;
        ITeilstreckenNode vonNode;
        ITeilstreckenNode nachNode;
        switch (fließrichtung)
        {
          // An undetermined direction is treated like the regular Start-to-End direction.
          case Fließrichtung.Unbekannt:
          case Fließrichtung.VonStartNachEnde:
            vonNode = teilstrecke.StartNode;
            nachNode = teilstrecke.EndNode;
            break;
          case Fließrichtung.VonEndeNachStart:
            vonNode = teilstrecke.EndNode;
            nachNode = teilstrecke.StartNode;
            break;
          default:
            throw new ArgumentOutOfRangeException();
        }
        // Example: 2 l/s on section n1→n2 and 1 l/s on section n2→n3 give n1 −2, n2 +2−1 = +1 and
        // n3 +1.
        this.AccumulateVolumenstrom((IDictionary<ITeilstreckenNode, Volumenstrom>) volumenstromAggregation, vonNode, volumenstrom * -1.0);
        this.AccumulateVolumenstrom((IDictionary<ITeilstreckenNode, Volumenstrom>) volumenstromAggregation, nachNode, volumenstrom);
      }
      return volumenstromAggregation;
    }
  }
}
