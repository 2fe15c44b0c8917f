/*
 * Base for drawing functions that run the labelling engine under a progress display and a CAD
 * transaction. Each instance creates its own engine and symbol labelling service. The engine's
 * progress events go to whichever Progress is open during ExecuteInternal and are dropped at other
 * times.
 */
using System;
using Talrovel.Common.Services.Contracts.Progress;
using Talrovel.Common.UiServices.ProgressDlg;
using Talrovel.Core.Beschriftung.Panel.Properties;
using Talrovel.Core.Beschriftung.Services.Services;
using Talrovel.Core.CadApi;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

namespace Talrovel.Core.Beschriftung.Panel.DrawingFunctions
{
    public abstract class BeschriftungsEngineBaseFunction : DrawingFunction
    {
        protected BeschriftungsEngine BeschriftungsEngine = new BeschriftungsEngine();

        protected TeilstreckenSymbolLabelingService TeilstreckenSymbolLabelingService =
            new TeilstreckenSymbolLabelingService();

        /// <summary>
        /// Set only inside the using block in ExecuteInternal.
        /// </summary>
        protected Progress Progress;

        protected BeschriftungsEngineBaseFunction(ICadEditor cadEditor) : base(cadEditor)
        {
            // Turns off the base class's automatic undo; this class opens its own CadTransaction
            // below.
            base.IgnoreAutoUndo = true;

            this.BeschriftungsEngine.ProgressChanged +=
                (sender, e) => { Progress?.ProgressChanged(e); };
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            // Progress and transaction are both disposed when the block ends, including after a
            // rollback.
            using (Progress = new Progress(Resources.BeschriftungsEngineBaseFunction_Beschriftung))
            {
                using (var tr = new CadTransaction(this.Drawing))
                {
                    try
                    {
                        // Commits only on Success; any other result, or an exception, rolls back, and
                        // the exception does not reach the caller.
                        if (this.ExecuteInternal() == DrawingFunctionReturnValue.Success)
                        {
                            tr.CommitTransaction();
                        }
                        else
                        {
                            tr.RollbackTransaction();
                        }
                    }
                    catch (Exception)
                    {
                        tr.RollbackTransaction();
                    }
                }
            }

            // Success is returned in every case, so callers cannot tell whether the changes were
            // committed.
            return DrawingFunctionReturnValue.Success;
        }
    }
}
