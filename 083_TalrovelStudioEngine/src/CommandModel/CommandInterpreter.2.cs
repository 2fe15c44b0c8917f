/*
 * Implements INotifyPropertyChanged for CommandInterpreter by declaring its PropertyChanged event.
 */
using Talrovel.Studio.Engine.Command;
using System.ComponentModel;

namespace Talrovel.Studio.Engine.CommandModel
{
    public class CommandInterpreter : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Listeners subscribe here to learn when a property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
