/*
 * Adds to IProgressVisualizer a ready-made EventHandler through which ProgressEvent notifications
 * can be delivered.
 */
using Talrovel.Common.UiServices.Progress;
using System;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public interface IDpniProgressIndicator: IProgressVisualizer
    {
        EventHandler<ProgressEvent> ProgressEventHandler { get; }
    }
}
