/*
 * Contract for a disposable progress dialog shown with a title while a service runs.
 */
using System;

namespace Talrovel.Revit.Ralmeria.Services
{
    public interface IProgressDialog : IDisposable
    {
        void Show(IService service, string title);
    }
}
