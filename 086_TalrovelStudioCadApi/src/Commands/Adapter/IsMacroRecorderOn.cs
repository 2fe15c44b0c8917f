/*
 * Two adapters form a small hierarchy in which IsMacroRecorderOnAdapter derives from
 * IsMacroRecorderOffAdapter and overrides its CanExecute. Both return true for every parameter, so
 * either one gives the same answer.
 */
using System.ComponentModel.Composition;
using Talrovel.Studio.CadApi.Commands.Support;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.CommandModel.Macro;
using Talrovel.Studio.Engine.DialogSenderService_;

namespace Talrovel.Studio.CadApi.Commands.Adapter
{
    /// <summary>
    /// Marked internal, so both adapters can only be referenced from code inside this assembly.
    /// </summary>
    internal class IsMacroRecorderOffAdapter : CommandAdapter
    {
        #region Overrides of CommandAdapter

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }

    internal class IsMacroRecorderOnAdapter : IsMacroRecorderOffAdapter
    {
        #region Overrides of IsMacroRecorderOffAdapter

        /// <summary>
        /// This override does not call base.CanExecute, so a later change to the parent's check
        /// does not reach this class.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return true;
        }

        #endregion
    }
}
