/*
 * Supply-side base navigator that refines the base class's connected connections. When the start
 * lies on a multi-boiler supply-inlet tee segment, it removes connections on other inlet segments
 * of the same main component, mirroring RücklaufNavigator.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
   public abstract class VorlaufNavigator : NetworkNavigator
   {
      #region methods

      public override System.Collections.Generic.IEnumerable<Anschluss> GetVerbundeneAnschlüsse(Anschluss startAnschluss)
      {
         // Materialized once so the optional filter and the return share one snapshot.
         Anschluss[] verbundeneAnschlüsse = base.GetVerbundeneAnschlüsse(startAnschluss).ToArray();

         // bei einem mehrkessel-Vorlauf-Tstück muss man diejenigen rausfiltern, die auch vom aktuellen Tstück kommen
         if (startAnschluss.Einbauteil.IstMehrkesselVorlaufEingangsTstückSegment())
         {
            // The kept cases are the start segment itself, any segment that is not an inlet tee
            // segment, or an inlet segment of another main component. For example, starting at
            // segment A of a tee with A and B drops B's connections only.
            verbundeneAnschlüsse = verbundeneAnschlüsse.Where(
               a => a.Einbauteil == startAnschluss.Einbauteil ||
                    !a.Einbauteil.IstMehrkesselVorlaufEingangsTstückSegment() ||
                    ((RohrnetzBauteil)a.Einbauteil).HauptBauteil != ((RohrnetzBauteil)startAnschluss.Einbauteil).HauptBauteil).ToArray();
         }

         return verbundeneAnschlüsse;
      }

      #endregion
   }
}
