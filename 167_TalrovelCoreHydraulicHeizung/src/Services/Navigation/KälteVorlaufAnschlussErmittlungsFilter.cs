/*
 * Sets up the connection-finding filter for cooling supply. The base receives a
 * KälteVorlaufNavigator, whose visitable media are read back when start connections are
 * determined. Only connections whose part has a cooling generator as main component count as
 * starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
   public class KälteVorlaufAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
   {
      #region constructor

      public KälteVorlaufAnschlussErmittlungsFilter()
         : base(new KälteVorlaufNavigator())
      {
      }

      #endregion

      #region methods

      protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
      {
         // Unlike the heating filter, no second predicate is passed, so one-pipe valves do not
         // start paths here. The cast throws for a part that is not a RohrnetzBauteil.
         Predicate<Anschluss> istKälteErzeugerAnschluss =
            anschluss => ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is IKälteErzeuger;

         return ErmittleAnfangsAnschlüsse(netzwerk,
             NetworkNavigator.BesuchbareMedien.ToArray(), istKälteErzeugerAnschluss);
      }

      protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
      {
         // Fixes the base overload's second argument to false, as the heating filter does.
         return base.SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false);
      }

      #endregion
   }
}
