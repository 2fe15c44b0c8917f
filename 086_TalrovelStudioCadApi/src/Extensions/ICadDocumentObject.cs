/*
 * Contract for objects that are bound to a CadDocument through Initialize and released through
 * Destroy.
 */
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi.Extensions
{
    public interface ICadDocumentObject
    {
        void Initialize(CadDocument cadDocument);
        void Destroy();
    }
}
