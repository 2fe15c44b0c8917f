/*
 * Sets the editor's snap mode to a given value for the span of a using block, and on dispose
 * restores the value it had at construction.
 */
using System;

namespace Talrovel.Core.CadApi.CodeSections
{
    public class SnapModeModifiedSection : IDisposable
    {
        private readonly bool _oldValue;
        private readonly ICadEditor _cadEditor;

        public SnapModeModifiedSection(ICadEditor cadEditor, bool newValue)
        {
            _cadEditor = cadEditor;
            _oldValue = _cadEditor.Properties.SnapMode;
            _cadEditor.Properties.SnapMode = newValue;
        }

        public void Dispose()
        {
            _cadEditor.Properties.SnapMode = _oldValue;
        }
    }
}
