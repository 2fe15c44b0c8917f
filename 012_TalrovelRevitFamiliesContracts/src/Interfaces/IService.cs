/*
 * A job of the family generation that reports its progress and can be cancelled.
 */
using System;

namespace Talrovel.Revit.Families.Contracts.Interfaces
{
    public interface IService
    {
        event EventHandler<ProgressEventArgs> ProgressChanged;

        void Cancel();
    }
}
