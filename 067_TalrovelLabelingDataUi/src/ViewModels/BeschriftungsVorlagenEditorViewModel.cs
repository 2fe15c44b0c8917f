/*
 * Dialog view model for editing one labeling template, exposing that template and a header built
 * from it.
 */
using Talrovel.Labeling.Data.Ui.Properties;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Labeling.Data.Ui.ViewModels
{
    public class BeschriftungsVorlagenEditorViewModel : TalrovelDialogViewModel
    {
        private ILabelingTemplate _labelingTemplate;

        public BeschriftungsVorlagenEditorViewModel()
        {
        }

        public ILabelingTemplate LabelingTemplate
        {
            get => _labelingTemplate;
            set
            {
                _labelingTemplate = value;
                OnPropertyChanged(nameof(LabelingTemplate));
                // HeaderText is computed from LabelingTemplate, so it must be announced too or a
                // bound header keeps the old name.
                OnPropertyChanged(nameof(HeaderText));
            }
        }

        public string HeaderText
        {
            // With no template the header is only the resource prefix.
            get => Resources.EditLabelingTemplate + (LabelingTemplate != null ? LabelingTemplate.DisplayName : string.Empty);
        }
    }
}
