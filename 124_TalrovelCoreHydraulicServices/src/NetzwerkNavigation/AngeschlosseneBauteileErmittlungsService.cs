/*
 * Collects the main components reached when walking a pipe network from filtered start
 * connections, once for each configured sub-network. The navigation parameters and the visitor
 * come in through the constructor. ErmittleBauteile shares one list across all walks, and a
 * callback adds each visited element's main component to that list.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;

/// <summary>
/// Der Dienst zur Ermittlung von Ausgangsbauteilen für die Netzwerkvalidierung.
/// </summary>
public class AngeschlosseneBauteileErmittlungsService : IAngeschlosseneBauteileErmittlungsService
{
  private INetzwerkNavigationsParameter NetzwerkNavigationsParameter { get; }

  private NetworkVisitorMitCallback NetworkVisitorMitCallback { get; }

  /// <summary>
  /// Initialisiert eine neue Instanz des <see cref="AngeschlosseneBauteileErmittlungsService"/>.
  /// </summary>
  /// <param name="navigationsParameter">Die Navigationsparameter.</param>
  /// <param name="networkVisitor">Der Netzwerk navigator.</param>
  public AngeschlosseneBauteileErmittlungsService(INetzwerkNavigationsParameter navigationsParameter, NetworkVisitorMitCallback networkVisitor)
  {
    this.NetzwerkNavigationsParameter = navigationsParameter;
    this.NetworkVisitorMitCallback = networkVisitor;
  }

  /// <inheritdoc cref="IAngeschlosseneBauteileErmittlungsService.ErmittleBauteile" />
  public IEnumerable<IRohrnetzBauteil> ErmittleBauteile(IPipeNetwork netzwerk)
  {
    var networkVisitor = this.NetworkVisitorMitCallback;
    List<IRohrnetzBauteil> besuchteBauteile = new List<IRohrnetzBauteil>();
    Func<VisitedObjectInfo, bool> callback = arguments =>
    {
      // The visited element must be a RohrnetzBauteil, or the cast throws InvalidCastException.
      // Nothing removes duplicates, so a component reached in several walks appears more than
      // once.
      besuchteBauteile.Add(((RohrnetzBauteil)arguments.AktuellesEinbauteil).HauptBauteil);
      return true;
    };

    // Walks run in the order of the sub-parameters. Each walk uses its own filter and navigator
    // but shares the same visitor and list.
    foreach (var subNavigationsParameter in this.NetzwerkNavigationsParameter.SubNetzwerkNavigationsParameter)
    {
      var startBauteilAnschlüsse = subNavigationsParameter.AnschlussErmittlungsFilter.GetFließwegStartBauteilAnschlüsse(netzwerk);

      networkVisitor.BesucheNetzwerk(netzwerk, subNavigationsParameter.NetworkNavigator, startBauteilAnschlüsse, callback);
    }

    return besuchteBauteile;
  }
}
