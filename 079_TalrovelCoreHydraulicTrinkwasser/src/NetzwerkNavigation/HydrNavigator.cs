namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;

    public class HydrNavigator : NetworkNavigator
    {
        #region Properties

        public override Medium[] BesuchbareMedien => new[] { Medium.FireFightingWater, Medium.ColdAndHotWater };

        public override bool IstSammelNetzwerkNavigator => false;

        #endregion Properties
    }
}
