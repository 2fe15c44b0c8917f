/*
 * Keeps the help text, its availability and the panel visibility for one command, notifying
 * bindings on each change. Help is refreshed from two sides: the command browser calls ShowHelp
 * with a registration string, and the constructor subscribes to the command interpreter so that
 * its active command gets shown.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Talrovel.Studio.Engine.Annotations;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Contracts.UserInterface;

namespace Talrovel.Studio.UI.WPF.ViewModels
{
    public class CommandHelpViewModel : INotifyPropertyChanged
    {
        private readonly IHelpContentProvider _helpContentProvider;
        private string _helpText;
        private bool _isHelpAvailable;

        public CommandHelpViewModel(IHelpContentProvider helpContentProvider, ICommandInterpreter commandInterpreter)
        {
            _helpContentProvider = helpContentProvider;
            // Every property change of the interpreter triggers a help lookup, not only changes of
            // ActiveCommand.
            commandInterpreter.PropertyChanged += (s, e) => ShowHelp(commandInterpreter.ActiveCommand);
        }

        #region Public Properties

        public string HelpText
        {
            get { return _helpText; }
            set
            {
                if (value != _helpText)
                {
                    _helpText = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsHelpAvailable
        {
            get { return _isHelpAvailable; }
            set
            {
                if (value != _isHelpAvailable)
                {
                    _isHelpAvailable = value;
                    OnPropertyChanged();
                }
            }
        }

        private Visibility _visibility;

        #endregion

        /// <summary>
        /// Starts as Visible, the default value of the enum, until the first ShowHelp call sets it.
        /// </summary>
        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                if (value == _visibility)
                {
                    return;
                }

                _visibility = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region Public Methods and Operators

        public void ShowHelp(StudioCommand activeCommand)
        {
            ShowHelp(activeCommand?.CommandRegistrationString);
        }

        public void ShowHelp(string commandRegistrationString)
        {
            // With no command, the text is cleared, the panel is collapsed and the help provider
            // is not asked.
            if (string.IsNullOrEmpty(commandRegistrationString))
            {
                HelpText = string.Empty;
                IsHelpAvailable = false;
                Visibility = Visibility.Collapsed;
                return;
            }

            // When a command is given, the panel is made visible even if the provider returns no
            // text; in that case IsHelpAvailable is false while Visibility is Visible.
            HelpText = _helpContentProvider.GetCommandHelpText(commandRegistrationString);
            IsHelpAvailable = !string.IsNullOrEmpty(HelpText);
            Visibility = Visibility.Visible;
        }

        #endregion

        #region Methods

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
