/*
 * Finds the connections where cold return walks start. The constructor gives the base class a
 * KälteRücklaufNavigator, and that navigator's visitable media (cold return and plain cold water)
 * are passed to the base helper ErmittleAnfangsAnschlüsse together with a cold-generator test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
   /// <summary>
   /// Finds start connections of cold return walks at cold generators, walking with
   /// KälteRücklaufNavigator.
   /// </summary>
   public class KälteRücklaufAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
   {
      #region constructor

      public KälteRücklaufAnschlussErmittlungsFilter()
         : base(new KälteRücklaufNavigator())
      {
      }

      #endregion

      #region methods

      protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
      {
         // The cast throws if an Einbauteil is not a RohrnetzBauteil, and the check looks at its
         // HauptBauteil.
         Predicate<Anschluss> istKälteErzeugerAnschluss =
            anschluss => ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is IKälteErzeuger;

         return ErmittleAnfangsAnschlüsse(netzwerk,
            NetworkNavigator.BesuchbareMedien.ToArray(), istKälteErzeugerAnschluss);
      }

      /// <summary>
      /// Calls the base search with true, then keeps only KaltwasserRücklauf results, so plain
      /// Kaltwasser connections are not start points.
      /// </summary>
      protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
      {
         // alle anfangsanschlüsse suchen, dann nach der kälteerzeugung filtern
         return base.SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, true).Where(a => a.Medium == Medium.KaltwasserRücklauf);
      }

      #endregion
   }
}
