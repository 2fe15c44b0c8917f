/*
 * Turns a StücklistenUpdateLogic.Action into user prompts and save calls through two injected
 * delegates. Ask prompts only for AskAndSave and returns Yes for the other actions. ExecuteAsync
 * saves for both Save and AskAndSave without checking any answer, so the caller must call Ask
 * first and stop on No or Cancel.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Talrovel.Core.Partslist.UI.Properties;

namespace Talrovel.Core.Partslist.UI.Services
{
    public partial class StücklistenActionInterpreter
    {
        public enum Result
        {
            Yes = 0,
            No = 1,
            /// <summary>
            /// Cancel takes the implicit value 2.
            /// </summary>
            Cancel
        }

        private readonly Func<string, Result> _ask;
        private readonly Func<Task<bool>> _saveAsync;

        public StücklistenActionInterpreter(Func<string, Result> ask, Func<Task<bool>> saveAsync)
        {
            _ask = ask;
            _saveAsync = saveAsync;
        }

        /// <summary>
        /// Returns true for Nothing without saving. Otherwise it returns whatever the save delegate
        /// reports.
        /// </summary>
        public async Task<bool> ExecuteAsync(StücklistenUpdateLogic.Action action)
        {
            switch (action)
            {
                case StücklistenUpdateLogic.Action.Nothing:
                    return true;
                case StücklistenUpdateLogic.Action.Save:
                case StücklistenUpdateLogic.Action.AskAndSave:
                    return await SaveAsync();
                default:
                    // Values outside the enum, such as cast integers, throw instead of being
                    // ignored.
                    throw new ArgumentOutOfRangeException(nameof(action), action, null);
            }
        }

        private Result AskForSave()
        {
            return _ask(Resources.Stückliste_AskForSave);
        }

        private async Task<bool> SaveAsync()
        {
            return await _saveAsync();
        }

        public Result Ask(StücklistenUpdateLogic.Action action)
        {
            switch (action)
            {
                case StücklistenUpdateLogic.Action.Nothing:
                case StücklistenUpdateLogic.Action.Save:
                    return Result.Yes;
                case StücklistenUpdateLogic.Action.AskAndSave:
                    return AskForSave();
                default:
                    throw new ArgumentOutOfRangeException(nameof(action), action, null);
            }
        }

        /// <summary>
        /// Any other MessageBoxResult, such as OK or None, is treated as Cancel.
        /// </summary>
        public static Result MapDialogResult(MessageBoxResult TalrovelMessageBoxResult)
        {
            switch (TalrovelMessageBoxResult)
            {
                case MessageBoxResult.Yes:
                    return Result.Yes;
                case MessageBoxResult.No:
                    return Result.No;
                case MessageBoxResult.Cancel:
                    return Result.Cancel;
                default:
                    return Result.Cancel;
            }
        }
    }
}
