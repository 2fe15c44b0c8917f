/*
 * Limits a walk to cold-water circulation plus ColdAndHotWater and, like every circulation
 * navigator here, reports true for IstSammelNetzwerkNavigator.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;

    public class PwccNavigator : NetworkNavigator
    {
        #region Properties

        public override Medium[] BesuchbareMedien => new[] { Medium.KaltwasserZirkulation, Medium.ColdAndHotWater };

        public override bool IstSammelNetzwerkNavigator => true;

        #endregion Properties
    }
}
