/*
 * Sets the static CadDocument.BlockModifyEvent flag to true for a using block and puts back the
 * value it had before. Because the saved value is restored rather than false, nested sections
 * unwind correctly.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using System;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.CadApi.CodeSections
{
    public class IgnoreCadDocumentModificationsSection : IDisposable
    {
        readonly CadDocument _cadDocument;
        readonly bool _oldBlockModifyEventsState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IgnoreCadDocumentModificationsSection(CadDocument cadDocument)
        {
            _cadDocument = cadDocument;
            _oldBlockModifyEventsState = CadDocument.BlockModifyEvent;
            CadDocument.BlockModifyEvent = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            CadDocument.BlockModifyEvent = _oldBlockModifyEventsState;
        }
    }
}
