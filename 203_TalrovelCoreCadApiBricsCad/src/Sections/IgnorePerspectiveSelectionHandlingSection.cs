/*
 * Sets the editor's IgnorePerspectiveSelectionHandling flag to true when constructed and back to
 * false on Dispose, so a using block limits it to the enclosed code.
 */
using System;

namespace Talrovel.Core.CadApi.BricsCad.Sections
{
    public class IgnorePerspectiveSelectionHandlingSection : IDisposable
    {
        private readonly ICadEditor _cadEditor;

        public IgnorePerspectiveSelectionHandlingSection(ICadEditor cadEditor)
        {
            _cadEditor = cadEditor;
            _cadEditor.IgnorePerspectiveSelectionHandling = true;
        }

        public void Dispose()
        {
            _cadEditor.IgnorePerspectiveSelectionHandling = false;
        }
    }
}
