/*
 * Contract for disposable objects that are attached to a CadDocument through Initialize.
 */
using System;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi.CadExtensions
{
    public interface ICadDocumentObject: IDisposable
    {
        void Initialize(CadDocument cadDocument);
    }
}
