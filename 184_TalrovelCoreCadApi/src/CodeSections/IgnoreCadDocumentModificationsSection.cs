/*
 * Blocks modify events on a drawing while one or more sections for it are open, and can disable
 * undo for the outermost section. Sections may nest. A per-drawing counter, guarded by a lock,
 * decides when events are blocked and released, while a process-wide interlocked counter and a
 * static flag govern undo. Each construction must be matched by one Dispose, or the counts stay
 * raised.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Talrovel.Core.CadApi.CodeSections
{
    public class IgnoreCadDocumentModificationsSection : IDisposable
    {
        private readonly IDrawing _drawing;
        private static bool _enableUndo;
        private static int _counter;
        /// <summary>
        /// Maps each drawing to its number of open sections, and an entry exists only while that
        /// number is above zero.
        /// </summary>
        private static readonly Dictionary<IDrawing, int> _drawingCounters = new Dictionary<IDrawing, int>();

        public IgnoreCadDocumentModificationsSection(IDrawing drawing, bool disableUndo = false)
        {
            _drawing = drawing;

            lock (_drawingCounters)
            {
                int count;
                // TryGetValue leaves count at 0 for a drawing with no entry, so the first section
                // for that drawing blocks its events.
                _drawingCounters.TryGetValue(_drawing, out count);
                _drawingCounters[_drawing] = count + 1;
                if (count == 0)
                {
                    _drawing.BlockModifyEvents = true;
                }
            }
          
            // Only the outermost section sets undo state; for nested ones disableUndo is ignored.
            if (Interlocked.Increment(ref _counter) == 1)
            {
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
            lock (_drawingCounters)
            {
                int count;
                _drawingCounters.TryGetValue(_drawing, out count);
                // count <= 1 also matches a drawing with no entry, whose events are then released
                // as well.
                if (count <= 1)
                {
                    _drawingCounters.Remove(_drawing);
                    _drawing.BlockModifyEvents = false;
                }
                else
                {
                    _drawingCounters[_drawing] = count - 1;
                }
            }

            // Events are released by the last dispose for each drawing; the last dispose overall
            // re-enables undo, using the outermost section's choice.
            if (Interlocked.Decrement(ref _counter) == 0)
            {
                if (_enableUndo)
                {
                    _drawing.EnableUndo();
                }
            }
        }
    }
}
