/*
 * Stops the document's undo/redo machine from storing steps while a using block runs. Dispose
 * always sets storing to true, not to its earlier value.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using System;

namespace Talrovel.Studio.CadApi.CodeSections
{
    public class UndoDisabledSection : IDisposable
    {
		readonly CadDocument _CadDocument;
        public UndoDisabledSection(CadDocument cadDocument)
        {
			_CadDocument = cadDocument;
            cadDocument.UndoRedoMachine.IsStoring = false;
        }

        public void Dispose()
        {
            _CadDocument.UndoRedoMachine.IsStoring = true;
        }
    }
}
