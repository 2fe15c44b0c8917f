/*
 * Holds an edited text and exposes it with variables substituted from an optional environment;
 * setting Text raises a change notification for SubstitutedText so a bound preview refreshes.
 */
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData
{
    public class PlaceholderEditControlViewModel : TalrovelDialogViewModel
    {
        private string _text;

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                OnPropertyChanged(nameof(SubstitutedText));
            }
        }

        /// <summary>
        /// Without an environment the raw text is returned unchanged; otherwise a new Substitutor
        /// is built on every read.
        /// </summary>
        public string SubstitutedText => Environment == null
            ? Text
            : new Talrovel.Common.Text.Substitutor(Environment).Substitute(Text);

        public VariableEnvironment Environment { get; set; }

        public string VariableName { get; set; }
    }
}
