/*
 * Switches the active view's snap mode to a given value for a using block and puts the old value
 * back on Dispose. Both sides skip the write when the value already matches.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using System;

namespace Talrovel.Studio.CadApi.CodeSections
{
    public class SnapModeModifiedSection : IDisposable
    {
        readonly bool _OldValue;
		readonly CadDocument _CadDocument;
        public SnapModeModifiedSection(CadDocument cadDocument, bool newValue)
        {
			_CadDocument = cadDocument;

            _OldValue = cadDocument.ActiveCadView.SnapMode;
            if (_OldValue == newValue)
                return;

            cadDocument.ActiveCadView.SnapMode = newValue;
        }
        public void Dispose()
        {
            if (_OldValue == _CadDocument.ActiveCadView.SnapMode)
                return;

            _CadDocument.ActiveCadView.SnapMode = _OldValue;
        }
    }
}
