using System;
using System.Threading;

namespace Talrovel.Core.CadApi.CodeSections
{
    /// <summary>
    /// Blocks modify events while any instance is alive; the counter is static, so nesting works
    /// across drawings too.
    /// </summary>
    public class IgnoreCadDocumentModificationsSection : IDisposable
    {
        private readonly IDrawing _drawing;
        private static bool _enableUndo;
        private static int _counter;

        public IgnoreCadDocumentModificationsSection(IDrawing drawing, bool disableUndo = false)
        {
            _drawing = drawing;
          
            // Only the outermost section sets state; for nested ones disableUndo is ignored.
            if (Interlocked.Increment(ref _counter) == 1)
            {
                _drawing.BlockModifyEvents = true;
                if (disableUndo)
                {
                    _drawing.DisableUndo();
                    _enableUndo = true;
                }
                else
                {
                    _enableUndo = false;
                }
            }
        }

        public void Dispose()
        {
            // Only the last dispose releases events and re-enables undo, using the outermost
            // section's choice.
            if (Interlocked.Decrement(ref _counter) == 0)
            {
                _drawing.BlockModifyEvents = false;
                if (_enableUndo)
                {
                    _drawing.EnableUndo();
                }
            }
        }
    }
}
