/*
 * Configures the base connection-finding filter for heating supply networks. The constructor hands
 * the base a HeizungsVorlaufNavigator, and GetAnfangsAnschlüsse later reads that navigator's
 * visitable media. Start connections are searched over those media with two predicates:
 * heat-generator connections and one-pipe valve supply outlets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
   public class HeizungsVorlaufAnschlussErmittlungsFilter : AnschlussErmittlungsFilter
   {
      #region constructor

      public HeizungsVorlaufAnschlussErmittlungsFilter()
         : base(new HeizungsVorlaufNavigator())
      {
      }

      #endregion

      #region methods

      protected override IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsse(IPipeNetwork netzwerk)
      {
         // Both conditions must hold: the main component is a heat generator, and the part also
         // belongs to a thermal generator. The cast throws if the part is not a RohrnetzBauteil.
         Predicate<Anschluss> istWärmeErzeugerAnschluss =
            anschluss => ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil is IWärmeErzeuger
                         && anschluss.Einbauteil.IstEinbauteilVonThermischerErzeuger();
         Predicate<Anschluss> istEinrohrVentilVorlaufAnschluss = anschluss =>
         {
            var ventil = ((RohrnetzBauteil)anschluss.Einbauteil).HauptBauteil as EinrohrVentil;
            // Only the valve's supply outlet segment qualifies, so its other segments never start
            // a path.
            return ventil != null && anschluss.Einbauteil == ventil.VorlaufAusgangsSegment;
         };

         return ErmittleAnfangsAnschlüsse(netzwerk,
            NetworkNavigator.BesuchbareMedien.ToArray(), istWärmeErzeugerAnschluss, istEinrohrVentilVorlaufAnschluss);
      }

      protected override IEnumerable<Anschluss> SucheAnfangsAnschlüsseVonAnschlussInBauteil(Anschluss anschluss)
      {
         // Fixes the base overload's second argument to false.
         return base.SucheAnfangsAnschlüsseVonAnschlussInBauteil(anschluss, false);
      }

      #endregion
   }
}
