/*
 * Registers a command that collects smart-block settings through a modal dialog, fed by the
 * trades, folders and editor that the base command holds, and reports whether the user confirmed
 * it.
 */
using System;
using System.Collections.Generic;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Hydraulic.Shared;
using Talrovel.Studio.Hydraulic.Shared.Gewerke;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.CadApi.Ui.Dialogs.SmartBlock;
using Talrovel.Core.CadApi.Ui.ViewModels.SmartBlock;

namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("CreateSmartBlock", new Type[] { })]
    public class CreateSmartBlockCommand : SmartBlockCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateSmartBlockCommand"/> class.
        /// </summary>
        public CreateSmartBlockCommand(IApplicationFolders applicationFolders, IGewerkController gewerkController, IConfigurationDataRepository configurationDataRepository)
            : base(applicationFolders, gewerkController, configurationDataRepository)
        {
        }

        #endregion

        #region SmartBlockCommand

        /// <summary>
        /// Shows a dialog to query user inputs and returns whether the user confirmed it.
        /// </summary>
        public override bool GetUserInput()
        {
            // The explicit cast to IEnumerable<TradeData> fails at runtime if AvailableTrades
            // holds a sequence of another type. ShowDialog blocks until the dialog closes.
            var dialog = new CreateSmartBlockDialog((IEnumerable<TradeData>)AvailableTrades, ActiveTrade, BlockDirectory, CadEditor, TempDirectory).ShowDialog();
            // Comparing with true turns both false and a null result into false, so only an
            // explicit confirmation counts.
            return dialog == true;
        }

        #endregion
    }
}
