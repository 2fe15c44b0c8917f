/*
 * Plain data holder for one attribute in the drawing-head validation: its AttributeName, its
 * Beschreibung and whether it IsUsed. All three are set by the constructor and stay writable.
 */
namespace Talrovel.Studio.PlotWizard.ViewModels.DrawingHeadValidation
{
    public class ValidationAttributeViewModel
    {
        public ValidationAttributeViewModel(string attributeName, string beschreibung, bool isUsed)
        {
            AttributeName = attributeName;
            Beschreibung = beschreibung;
            IsUsed = isUsed;
        }

        public string AttributeName { get; set; }

        public string Beschreibung { get; set; }

        public bool IsUsed { get; set; }
    }
}
