using System.Windows;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Dpni.Ui.Implementation.Extensions
{
    public static class AuslegungsErgebnisExtensions
    {
        /// <summary> 
        /// This method is used to evaluate, whether the simulation results and similar can be accessed. 
        /// If false, it also alerts the user with a message that results cannot be accessed.
        /// </summary>
        public static bool CanShowSuccessfullyComputedResults(this IAuslegungsErgebnis auslegungsErgebnis, string actionName)
        {
            if (auslegungsErgebnis == null || !auslegungsErgebnis.HasBeenComputedSuccessfully)
            {
                DpniGuiUtils.ShowMessage("Bitte beheben Sie zuerst alle im Meldungsfenster angezeigten Fehler und versuchen Sie es dann erneut.", actionName, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return true;
        }
    }
}
