namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
   using System.Collections.Generic;
   using Talrovel.Common.Domaintypes.Hydraulik;
   using Talrovel.Core.PipeNetwork.Model;
   using Talrovel.Core.PipeNetwork.Model.Bauteile;

   /// <summary>
   /// What the <see cref="NetworkVisitor"/> hands to a visit: the component reached, by which
   /// connection it was entered and left, and the connections that follow it.
   /// </summary>
   public class VisitedObjectInfo
   {
      public VisitedObjectInfo(IPipeNetwork netzwerk, Medium medium, Einbauteil aktuellesEinbauteil,
         Anschluss eingangsAnschluss, Anschluss ausgangsAnschluss,
         ISet<Einbauteil> besuchteEinbauteile, IEnumerable<Anschluss> verbundeneAnschlüsse)
      {
         Netzwerk = netzwerk;
         Medium = medium;
         AktuellesEinbauteil = aktuellesEinbauteil;
         EingangsAnschluss = eingangsAnschluss;
         AusgangsAnschluss = ausgangsAnschluss;
         BesuchteEinbauteile = besuchteEinbauteile;
         VerbundeneAnschlüsse = verbundeneAnschlüsse;
      }

      public IPipeNetwork Netzwerk { get; }

      public Medium Medium { get; }

      public Einbauteil AktuellesEinbauteil { get; }

      public Anschluss EingangsAnschluss { get; }

      public Anschluss AusgangsAnschluss { get; }

      public ISet<Einbauteil> BesuchteEinbauteile { get; }

      public IEnumerable<Anschluss> VerbundeneAnschlüsse { get; }
   }
}
