/*
 * Cold supply navigator that visits KaltwasserVorlauf and plain Kaltwasser and reports itself as a
 * non-collecting navigator.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
   /// <summary>
   /// Cold supply navigator visiting Kaltwasser1 and plain cold water, never collecting.
   /// </summary>
   public class KälteVorlaufNavigator : VorlaufNavigator
   {
      #region properties

      /// <summary>
      /// A new array is built on each read, so a caller that changes the result does not affect the
      /// navigator.
      /// </summary>
      public override Medium[] BesuchbareMedien => new[] { Medium.KaltwasserVorlauf, Medium.Kaltwasser };

      public override bool IstSammelNetzwerkNavigator { get { return false; } }

      #endregion
   }
}
