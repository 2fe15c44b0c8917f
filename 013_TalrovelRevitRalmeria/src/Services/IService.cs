/*
 * Contract for a service that reports progress through an event and can be cancelled.
 */
using System;
using Talrovel.Revit.Ralmeria.Models;

namespace Talrovel.Revit.Ralmeria.Services
{
    public interface IService
    {
        event EventHandler<ProgressEventArgs> ProgressChanged;
        void Cancel();
    }
}
