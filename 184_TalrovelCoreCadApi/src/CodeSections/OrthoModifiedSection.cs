/*
 * Sets the editor's ortho property to a given value while a using block runs, and on dispose puts
 * back the value read at construction.
 */
using System;

namespace Talrovel.Core.CadApi.CodeSections
{
    public class OrthoModifiedSection : IDisposable
    {
        private readonly bool _oldValue;
        private readonly ICadEditor _cadEditor;

        public OrthoModifiedSection(ICadEditor cadEditor, bool newValue)
        {
            _cadEditor = cadEditor;
            _oldValue = _cadEditor.Properties.Ortho;
            _cadEditor.Properties.Ortho = newValue;
        }

        public void Dispose()
        {
            _cadEditor.Properties.Ortho = _oldValue;
        }
    }
}
