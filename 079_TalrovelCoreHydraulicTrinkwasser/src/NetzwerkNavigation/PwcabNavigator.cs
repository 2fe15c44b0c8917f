/*
 * Limits a walk to combined cold/hot circulation plus ColdAndHotWater and, like the other
 * circulation navigators, reports true for IstSammelNetzwerkNavigator.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;

    public class PwcabNavigator : NetworkNavigator
    {
        #region Properties

        public override Medium[] BesuchbareMedien => new[] { Medium.ColdAndHotWaterCirculation, Medium.ColdAndHotWater };

        public override bool IstSammelNetzwerkNavigator => true;

        #endregion Properties
    }
}
