/*
 * Adapts NetworkVisitor to a delegate: the public BesucheNetzwerk clears the visited set, stores
 * the callback and runs the base traversal. Each newly reached component is handed to that
 * callback, and a false result ends the traversal.
 */
namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
   using System;
   using System.Collections.Generic;
   using Talrovel.Core.PipeNetwork.Model;

   public class NetworkVisitorMitCallback : NetworkVisitor
   {
      public Func<VisitedObjectInfo, bool> BesuchsCallback { get; set; }

      public bool BesucheNetzwerk(IPipeNetwork netzwerk,
         INetworkNavigator networkNavigator,
         IEnumerable<MediumAnschlüsse> startAnschlüsse,
         Func<VisitedObjectInfo, bool> besuchsCallback)
      {
         Clear();

         BesuchsCallback = besuchsCallback;

         return BesucheNetzwerk(netzwerk, networkNavigator, startAnschlüsse);
      }

      protected override bool BesucheEinbauteil(VisitedObjectInfo arguments)
      {
         return BesuchsCallback(arguments);
      }
   }
}
