/*
 * Return-side base navigator that refines the base class's connected connections. When the start
 * lies on a multi-boiler return-outlet tee segment, it drops connections on other such segments of
 * the same main component.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
   public abstract class RücklaufNavigator : NetworkNavigator
   {
      #region methods

      public override System.Collections.Generic.IEnumerable<Anschluss> GetVerbundeneAnschlüsse(Anschluss startAnschluss)
      {
         // Materialized once so the filter below and the unfiltered return both work on the same
         // snapshot.
         Anschluss[] verbundeneAnschlüsse = base.GetVerbundeneAnschlüsse(startAnschluss).ToArray();

         if (startAnschluss.Einbauteil.IstMehrkesselRücklaufAusgangsTstückSegment())
         {
            // A connection is kept if it sits on the start segment itself, or its segment is not a
            // return-outlet tee segment, or that segment has a different main component. For
            // example, with tee segments A and B of one component, starting at A drops connections
            // on B but keeps those on A and on other tees.
            verbundeneAnschlüsse = verbundeneAnschlüsse.Where(
               a => a.Einbauteil == startAnschluss.Einbauteil ||
                    !a.Einbauteil.IstMehrkesselRücklaufAusgangsTstückSegment() ||
                    ((RohrnetzBauteil)a.Einbauteil).HauptBauteil != ((RohrnetzBauteil)startAnschluss.Einbauteil).HauptBauteil).ToArray();
         }

         return verbundeneAnschlüsse;
      }

      #endregion
   }
}
