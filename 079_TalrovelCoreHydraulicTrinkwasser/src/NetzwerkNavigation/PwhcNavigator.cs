/*
 * Limits a walk to hot-water circulation plus ColdAndHotWater and reports true for
 * IstSammelNetzwerkNavigator, as the other circulation navigators do.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;

    public class PwhcNavigator : NetworkNavigator
    {
        #region Properties

        public override Medium[] BesuchbareMedien => new[] { Medium.PWH_C, Medium.ColdAndHotWater };

        public override bool IstSammelNetzwerkNavigator => true;

        #endregion Properties
    }
}
