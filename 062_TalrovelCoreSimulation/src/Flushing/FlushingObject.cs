using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Simulation.Flushing
{
  /// <summary>
  /// Ein Spülobjekt. Besteht immer aus einer Liste von Flowpathes, die zusammen gespült werden.
  /// </summary>
  public class FlushingObject : SimulationObject
  {
    /// <summary>
    /// Die Liste, zu der dieses Spülobjekt gehört.
    /// </summary>
    internal FlushingObjectList List;

    /// <summary>
    /// Die referenzierte Flowpathes.
    /// </summary>
    public FlowPathList FlushingObjectFlowpathes { get; } = new FlowPathList();

    /// <summary>
    /// Das Gesamtvolumen aller Flowpathes.
    /// </summary>
    public Volumen FullVolume { get; set; } = Volumen.Zero;

    /// <summary>
    /// Das Gesamtvolumenstrom aller Flowpathes.
    /// </summary>
    public Volumenstrom Vs { get; set; } = Volumenstrom.Zero;

    public FlushingObject(IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, FlushingObjectList list)
      : base(materialRepository, manufacturerRepository, null)
    {
      List = list;
    }

    public FlushingObject(IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, Flowpath fp)
      : base(materialRepository, manufacturerRepository, null)
    {
      FlushingObjectFlowpathes.Add(fp);
    }

    /// <summary>
    /// Die FlowpathId für das Exceltransferobjekt.
    /// </summary>
    public string FlowpathId
    {
      get { return string.Join("; ", FlushingObjectFlowpathes.Select(f => f.Id)); }
    }

    /// <summary>
    /// Der aktuelle Zustand des Ventils.
    /// </summary>
    public AnimationState AnimationState { get; set; }

    /// <summary>
    /// Die aktuell verstrichene Zeit in s
    /// </summary>
    public double CurrentTime { get; set; }

    /// <summary>
    /// Wenn die FlushingObjectList gesetzt ist, kann dieses Objekt seine Nummer ausrechnen.
    /// </summary>
    public int Number
    {
      get
      {
        return (List == null) ? 0 : List.IndexOf(this) + 1;
      }
    }

    /// <summary>
    /// Das Spülvolumen wird im Abhängigkeit von der Spülung ausgegeben.
    /// </summary>
    public Volumen Spülvolumen
    {
      get
      {
        return (List != null
                && List.FlushingSystem.FlushingState == FlushingState.Flushed) ?
          FullVolume : Volumen.Zero;
      }
    }

    /// <summary>
    /// Die Spülzeit wird im Abhängigkeit von der Spülung ausgegeben.
    /// </summary>
    public double FlushingTime
    {
      get { return (List != null
                && List.FlushingSystem.FlushingState == FlushingState.Flushed) ?
          FullFlushingTime : 0; }
    }

    /// <summary>
    /// Die tatsächliche Spülzeit in s
    /// </summary>
    public double FullFlushingTime { get; set; }

    /// <summary>
    /// Das aktuelle Volumen im Ventil.
    /// </summary>
    public Volumen CurrentVolume { get { return Volumen.FromLtr(Vs.InLtrProSek * CurrentTime); } }

    /// <summary>
    /// Liste der Ventile, die in diesem FlushingObject vorkommen.
    /// </summary>
    public IEnumerable<FlushingValve> FlushingValves
    {
      get 
      {
        foreach (Flowpath flowpath in FlushingObjectFlowpathes)
        {
          if (flowpath.Sections.Any() && flowpath.Sections.Last().FlushingValves.Any())
          {
            yield return flowpath.Sections.Last().FlushingValves.First();
          }
        }
      }
    }

    /// <summary>
    /// Menge die sich während der Spülung austauscht.
    /// </summary>
    public Volumen ZuSpülenderInhalt { get; set; }

    /// <summary>
    /// Spülwirkungsgrad VolumenZurück/GesamtVolume [1] [1] <-> [%]
    /// </summary>
    public double Effizienz { get { return ZuSpülenderInhalt / FullVolume; } }

    /// <summary>
    /// Fehlernachrichten, die sich auf dieses Objekt beziehen. Diese Nachrichten werden in die Meldungsliste des Spülobjektes aufgenommen.
    /// </summary>
    public override SimulationMessage[] Messages
    {
      get
      {
        var result = new List<SimulationMessage>();

        result.AddRange(base.Messages);

        var spülventile = FlushingValves;

        foreach (var flushingValve in spülventile)
        {
          if (flushingValve.MaxFlushingVolume != null && Spülvolumen > flushingValve.MaxFlushingVolume)
          {
            var hersteller = flushingValve.DatanormLink?.HerstellerId == "pellelio" ? "[Pellelio]" : "[" + flushingValve.DatanormLink?.HerstellerId + "]";

            result.Add(new SimulationMessage(flushingValve, SimulationMessageType.Warning, "Das maximale Spülvolumen von " +
                VolumenLtrGlobalizer.Global.GetDisplayString(flushingValve.MaxFlushingVolume.Value) + " wird mit " + VolumenLtrGlobalizer.Global.GetDisplayString(Spülvolumen) +
                            " l überschritten. " + hersteller.ToUpper(), string.Empty));
          }
        }

        return result.ToArray();
      }
    }
  }
}
