/*
 * Lists the perspectives that PerspectiveToActivate requests and that
 * IDpniClient.PerspectiveChanged receives.
 */
namespace Talrovel.Core.Calculation.Ui
{
    public enum PerspectiveType
    {
        Draw,
        Edit,
        Calculate,
        Analyse,
        Document,
        Simulate,
        Label,
        Fließwege,
        Raumbuch,
        InPluben,
        GrayOutAnalysis
    }
}
