/*
 * Return-side cooling navigator limited to chilled-water return and cold-water media. It inherits
 * the multi-boiler outlet tee filtering from RücklaufNavigator and reports itself as a
 * collecting-network navigator.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Navigation
{
   public class KälteRücklaufNavigator : RücklaufNavigator
   {
      #region properties

      /// <summary>
      /// A new array is built on each read, so callers cannot alter the media list seen by later
      /// calls.
      /// </summary>
      public override Medium[] BesuchbareMedien => new[] { Medium.KaltwasserRücklauf, Medium.Kaltwasser };

      public override bool IstSammelNetzwerkNavigator { get { return true; } }

      #endregion
   }
}
