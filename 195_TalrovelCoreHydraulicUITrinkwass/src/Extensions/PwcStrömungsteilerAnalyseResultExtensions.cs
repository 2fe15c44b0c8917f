/*
 * Maps a flow-divider analysis result to a dashboard button status. Attention wins when the
 * largest downstream WC consumer's flow exceeds the turbulence point. Warning follows when the
 * design flow reaches or exceeds it, and Finished applies otherwise.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.TelerikUtils.Dashboard;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Extensions
{
    /// <summary>
    /// Extension Methods für Objekte vom Typ
    /// <see cref="PwcStrömungsteilerAnalyseResult"/>
    /// </summary>
    public static class PwcStrömungsteilerAnalyseResultExtensions
    {
        public static DashboardButtonStatus
            GetDashboardButtonStatus(this PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult)
        {
            // A null result, consumer or WC skips this check.
            if (pwcStrömungsteilerAnalyseResult?.GrößterNachgeschalteterWcVerbraucher?.Wc != null &&
                pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher.Wc.Volumenstrom >
                pwcStrömungsteilerAnalyseResult.TurbulenzPunkt)
            {
                return DashboardButtonStatus.Attention;
            }

            // With a null result both sides are null and the lifted >= yields false, so the result
            // is Finished. Example: 0.5 l/s design flow against a 0.4 l/s turbulence point gives
            // Warning.
            if (pwcStrömungsteilerAnalyseResult?.AuslegungsVolumenstrom.InLtrProSek >=
                pwcStrömungsteilerAnalyseResult?.TurbulenzPunkt.InLtrProSek)
            {
                return DashboardButtonStatus.Warning;
            }

            return DashboardButtonStatus.Finished;
        }
    }
}
