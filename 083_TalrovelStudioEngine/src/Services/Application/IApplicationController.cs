/*
 * Returns IDisposable blocks that disable the application window or background tasks, and reports
 * whether background tasks are enabled.
 */
using System;

namespace Talrovel.Studio.Engine.Services.Application
{
    /// <summary>
    /// Definiert den IApplicationController
    /// </summary>
    public interface IApplicationController
    {
        IDisposable CreateApplicationWindowDisabledBlock();

        IDisposable CreateBackgroundTasksDisabledBlock ();

        bool AreBackgroundTasksEnabled { get; }
    }
}
