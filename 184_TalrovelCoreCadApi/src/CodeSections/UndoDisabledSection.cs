/*
 * Disables undo on a drawing for the span of a using block and re-enables it on dispose, whatever
 * its earlier state.
 */
using System;

namespace Talrovel.Core.CadApi.CodeSections
{
    public class UndoDisabledSection : IDisposable
    {
        private readonly IDrawing _cadDocument;

        public UndoDisabledSection(IDrawing cadDocument)
        {
            _cadDocument = cadDocument;
            _cadDocument.DisableUndo();
        }

        public void Dispose()
        {
            _cadDocument.EnableUndo();
        }
    }
}
