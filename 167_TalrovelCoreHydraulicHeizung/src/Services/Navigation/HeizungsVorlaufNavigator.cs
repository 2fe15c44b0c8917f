/*
 * Supply-side heating navigator that may visit drinking hot water, heating supply and cold water.
 * It inherits the multi-boiler inlet tee filtering from VorlaufNavigator and reports that it is
 * not a collecting-network navigator.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
   public class HeizungsVorlaufNavigator : VorlaufNavigator
   {
      #region properties

      /// <summary>
      /// Heizung und TWW möglich
      /// </summary>
      public override Medium[] BesuchbareMedien => new[] { Medium.Trinkwarmwasser, Medium.HeizwasserVorlauf, Medium.Kaltwasser };

      public override bool IstSammelNetzwerkNavigator { get { return false; } }

      #endregion
   }
}
