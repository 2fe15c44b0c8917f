namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
   using Talrovel.Common.Domaintypes.Hydraulik;
   using Talrovel.Core.Hydraulic.Teilstrecken;
   using Talrovel.Core.PipeNetwork.Model.Bauteile;
   using System;

   /// <summary>
   /// Einfache generische Implementierung
   /// </summary>
   public class TeilstreckenFactory<T> : ITeilstreckenFactory<T>
      where T : Teilstrecke
   {
      /// <summary>
      /// Argument order: components, medium, first input, first output, last input, last output,
      /// predecessor id; the factory forwards them unchanged in exactly this order.
      /// </summary>
      private readonly Func<Einbauteil[], Medium, Anschluss, Anschluss, Anschluss, Anschluss, string, T>
         _constructor;

      /// <summary>
      /// No null check here; a missing constructor only fails when CreateTeilstrecke is called.
      /// </summary>
      public TeilstreckenFactory(
         Func<Einbauteil[], Medium, Anschluss, Anschluss, Anschluss, Anschluss, string, T>
            constructor)
      {
         _constructor = constructor;
      }

      /// <summary>
      /// Erstelle eine Teilstrecke
      /// </summary>
      /// <param name="einbauteile">Einbauteile die auf der Teilstrecke liegen</param>
      /// <param name="medium">Medium das von der Teilstrecke transportiert wird</param>
      /// <param name="eingangErstesBauteil">Eingangsanschluss des ersten Bauteils</param>
      /// <param name="ausgangErstesBauteil">Ausgangsanschluss des ersten Bauteils</param>
      /// <param name="eingangLetztesBauteil">Eingangsanschluss des letztes Bauteils</param>
      /// <param name="ausgangLetztesBauteil">Ausgangsanschluss des letzten Bauteils</param>
      /// <param name="vorgängerTeilstreckeTeilstreckenId">Id der Vorgänger-Teilstrecke</param>
      /// <returns>Neue Teilstrecke</returns>
      public T CreateTeilstrecke(
          Einbauteil[] einbauteile, Medium medium,
          Anschluss eingangErstesBauteil, Anschluss ausgangErstesBauteil,
          Anschluss eingangLetztesBauteil, Anschluss ausgangLetztesBauteil,
          string? vorgängerTeilstreckeTeilstreckenId)
      {
         // einfach durchreichen
         return _constructor(einbauteile, medium, eingangErstesBauteil, ausgangErstesBauteil,
             eingangLetztesBauteil, ausgangLetztesBauteil, vorgängerTeilstreckeTeilstreckenId);
      }
   }
}
