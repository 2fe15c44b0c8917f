/*
 * Suspends redraw and actions on a drawing while a using block runs and re-enables them on
 * dispose, without checking their earlier state.
 */
using System;

namespace Talrovel.Core.CadApi.CodeSections
{
    public class DisableRedrawAndActionsSection : IDisposable
    {
        private readonly IDrawing _drawing;

        public DisableRedrawAndActionsSection(IDrawing drawing)
        {
            _drawing = drawing;
            _drawing.DisableRedrawAndActions();
        }

        public void Dispose()
        {
            _drawing.EnableRedrawAndActions();
        }
    }
}
