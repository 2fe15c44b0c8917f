/*
 * Holds the command-line text, and each new value the binding writes in is queued with the
 * resolved command interpreter before the text is reset to empty.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Commandline
{
    public class CommandlineViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ICommandInterpreter CommandInterpreter { get; set; }
        private string _CommandLineText;
        public string CommandLineText
        {
            get { return _CommandLineText; }
            set
            {
                if (_CommandLineText != value)
                {
                    this._CommandLineText = value;
                    // Runs before the notification, so by the time listeners read the property it
                    // is already empty again.
                    ExecuteCommand(_CommandLineText);
                    OnPropertyChanged();
                }
            }
        }

        private void ExecuteCommand(string cmd)
        {
            if (!string.IsNullOrEmpty(cmd))
            {
                CommandInterpreter.AddToCommandQueue(cmd);
            }
            // Re-enters the setter: with "abc", the text becomes "", ExecuteCommand("") skips the
            // queue, and its own reset does nothing because the value is unchanged.
            CommandLineText = string.Empty;
        }

        public CommandlineViewModel()
        {
            CommandInterpreter = ServiceLocator.Resolve<ICommandInterpreter>();
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
