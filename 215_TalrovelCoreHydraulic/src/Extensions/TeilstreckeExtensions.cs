/*
 * Extension helpers for a Teilstrecke: orient its start and end nodes by the design flow
 * direction, fetch pipe products allowed for its medium, and test how it connects to nodes and
 * other Teilstrecken. Connection tests compare node references, not values. Product lookup
 * failures are rewrapped as InvalidTeilstreckenException carrying the original message and
 * exception type name.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;


namespace Talrovel.Core.Hydraulic.Extensions
{
  public static class TeilstreckeExtensions
  {
    public static ITeilstreckenNode GetEingangsKnoten(this Teilstrecke teilstrecke)
    {
      // Any direction other than VonEndeNachStart counts as flowing from start to end, so the
      // start node is the inlet.
      return teilstrecke.AuslegungsFließrichtung == PipeNetwork.Model.Bauteile.Fließrichtung.VonEndeNachStart 
        ? teilstrecke.EndNode 
        : teilstrecke.StartNode;
    }

    public static ITeilstreckenNode GetAusgangsKnoten(this Teilstrecke teilstrecke)
    {
      return teilstrecke.AuslegungsFließrichtung == PipeNetwork.Model.Bauteile.Fließrichtung.VonEndeNachStart 
        ? teilstrecke.StartNode 
        : teilstrecke.EndNode;
    }

    public static IEnumerable<IRohr> GetRohre(this Teilstrecke teilstrecke, ITechnischeDatenRepository technischeDatenRepository, Produktfolge produktfolge)
    {
      try
      {
        // Where is deferred, so exceptions from IsMediumAllowed arise during enumeration, after
        // this try block has been left.
        var rohre = technischeDatenRepository.GetProdukte<IRohr>(produktfolge).Where(r => r.IsMediumAllowed(teilstrecke.Medium));

        return rohre;
      }
      catch (ProduktNotFoundException exception)
      {
        throw new InvalidTeilstreckenException(teilstrecke, DitaText.Create_Deprecated(exception.Message, "ProduktNotFoundException"), exception);
      }
      catch (InvalidProductDataException exception)
      {
        throw new InvalidTeilstreckenException(teilstrecke, DitaText.Create_Deprecated(exception.Message, "InvalidProductDataException"), exception);
      }
    }

    public static IEnumerable<string> GetHandles(this Teilstrecke teilstrecke)
    {
      return teilstrecke.Bauteile.GetHandles();
    }

    public static ITeilstreckenNode GetOtherNode(this Teilstrecke thisTeilstrecke, ITeilstreckenNode node)
    {
      if (ReferenceEquals(node, thisTeilstrecke.StartNode))
        return thisTeilstrecke.EndNode;

      if (ReferenceEquals(node, thisTeilstrecke.EndNode))
        return thisTeilstrecke.StartNode;

      // Reached when the node is neither end, e.g. a node of an unrelated Teilstrecke; a
      // Teilstrecke whose start and end are the same node returns that node.
      throw new InvalidTeilstreckenException(thisTeilstrecke, Messages.Services.DitaTextFactory.FehlerhaftAngeschlosseneTeilstrecke());

    }

    public static bool IsConnectedTo(this Teilstrecke thisTeilstrecke, ITeilstreckenNode node)
    {
      return ReferenceEquals(thisTeilstrecke.StartNode, node) || ReferenceEquals(thisTeilstrecke.EndNode, node);
    }

    public static bool IsConnectedTo(this Teilstrecke thisTeilstrecke, Teilstrecke teilstrecke)
    {
      // True when the two share any node reference, in either orientation; a Teilstrecke compared
      // with itself is always connected.
      return 
        ReferenceEquals(thisTeilstrecke.StartNode, teilstrecke.StartNode) ||
        ReferenceEquals(thisTeilstrecke.EndNode, teilstrecke.EndNode) ||
        ReferenceEquals(thisTeilstrecke.StartNode, teilstrecke.EndNode) ||
        ReferenceEquals(thisTeilstrecke.EndNode, teilstrecke.StartNode);
    }

    public static bool IstRücklaufTeilstrecke(this Teilstrecke teilstrecke)
    {
      if(teilstrecke.Medium.IstAbwasserSammelMedium())
        return true;

      // Sewage collection media count as return lines first; among the remaining media only these
      // five do.
      return teilstrecke.Medium == Medium.HeizungsWasser ||
             teilstrecke.Medium == Medium.Kühlwasser ||
             teilstrecke.Medium == Medium.Kühlsole ||
             teilstrecke.Medium == Medium.Brauchwasser ||
             teilstrecke.Medium == Medium.PWH_C;
    }
  }
}
