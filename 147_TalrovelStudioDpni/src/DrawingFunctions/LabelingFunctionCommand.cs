/*
 * Serves as the base for commands that run one labeling delegate and report whether it succeeded.
 * GetUserInput works like the one in DrawingFunctionCommand, but it picks the labeling functions
 * by the context's SelectedGewerk. Its constructor is protected, so subclasses can also live
 * outside this assembly.
 */
using System;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Dpni.DrawingFunctions
{
    public abstract class LabelingFunctionCommand : StudioCommand
    {
        private readonly Func<ILabelingFunctions, string[], DrawingFunctionReturnValue> _action;
        private readonly DocumentContext _documentContext;

        protected LabelingFunctionCommand(DocumentContext documentContext, Func<ILabelingFunctions, string[], DrawingFunctionReturnValue> action)
        {
            _documentContext = documentContext;
            _action = action;
        }

        public DrawingFunctionReturnValue ReturnValue { get; private set; }

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            // SelectedGewerk is read on each call, so a change of selection between calls changes
            // which functions the command uses.
            ReturnValue = _action(_documentContext.LabelingFunctions[_documentContext.SelectedGewerk], base.CommandArgs);
            return ReturnValue == DrawingFunctionReturnValue.Success;
        }
    }
}
