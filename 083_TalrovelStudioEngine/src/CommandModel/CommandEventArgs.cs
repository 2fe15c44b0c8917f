/*
 * Carries the command an event concerns; the constructor sets ActiveCommand, and the property
 * stays settable afterwards.
 */
namespace Talrovel.Studio.Engine.CommandModel
{
    using System;

    public class CommandEventArgs : EventArgs
    {
        #region Properties: Public

        public StudioCommand ActiveCommand { get; set; }

        #endregion Properties: Public

        #region Methods: Constructors

        public CommandEventArgs(StudioCommand activeCommand)
        {
            ActiveCommand = activeCommand;
        }

        #endregion Methods: Constructors
    }
}
