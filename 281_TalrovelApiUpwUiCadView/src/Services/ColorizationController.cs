/*
 * Keeps handle-to-color assignments grouped by integer priority and merges them into one
 * handle-to-color map in which the highest priority wins for each handle. SetColorization replaces
 * the whole set stored for one priority, and a null set removes it. ResetPriority and
 * ResetAllPriorities drop one set or all of them. GetColorizationResult reads the shared
 * dictionary without changing it, so it can be called repeatedly between updates. Priorities need
 * not be contiguous; only their order counts.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Talrovel.Api.Upw.Ui.CadView.Services
{
    public class ColorizationController
    {
        /// <summary>
        /// Key is the priority; each stack holds every handle given for that priority, all with
        /// that call's color.
        /// </summary>
        private readonly Dictionary<int, Stack<ColorHandle>> _handlesToColorizeDict;

        public ColorizationController()
        {
            _handlesToColorizeDict = new Dictionary<int, Stack<ColorHandle>>();
        }

        public void ResetAllPriorities()
        {
            foreach (var priorityHandles in _handlesToColorizeDict)
            {
                var handlesToColorize = _handlesToColorizeDict[priorityHandles.Key];
                handlesToColorize.Clear();
            }

            _handlesToColorizeDict.Clear();
        }

        public void ResetPriority(int priority)
        {
            if (!_handlesToColorizeDict.ContainsKey(priority))
            {
                return;
            }

            Stack<ColorHandle> handlesToColorize = _handlesToColorizeDict[priority];
            handlesToColorize.Clear();

            _handlesToColorizeDict.Remove(priority);
        }

        public void SetColorization(IEnumerable<string> handlesToColorize, int rgbColorValue, int priority)
        {
            // A null handle list drops this priority, the same as calling ResetPriority.
            if (handlesToColorize == null)
            {
                ResetPriority(priority);
                return;
            }
            else
            {
                var colorHandles = new Stack<ColorHandle>();

                foreach (string handle in handlesToColorize)
                {
                    colorHandles.Push(new ColorHandle(handle, rgbColorValue));
                }

                // Replaces rather than merges, so a second call for priority 3 discards the
                // handles of the first. An empty list still stores an empty stack, which keeps the
                // key but colors nothing.
                _handlesToColorizeDict[priority] = colorHandles;
            }
        }

        [SuppressMessage("Performance", "CA1868:Unnecessary call to 'Contains(item)'", Justification = "This makes the code unreadable.")]
        public Dictionary<string, int> GetColorizationResult()
        {
            var result = new Dictionary<string, int>();

            // Example: handle "A" set to red at priority 1 and blue at priority 5 comes out blue,
            // because priority 5 is visited first and later priorities cannot overwrite an
            // existing key.
            var sorting = _handlesToColorizeDict.Keys.OrderByDescending(k => k);

            foreach (int priority in sorting)
            {
                Stack<ColorHandle> handlesToColorize = _handlesToColorizeDict[priority];

                foreach (ColorHandle handle in handlesToColorize)
                {
                    // Within one priority all entries share one color, so a handle listed twice
                    // there gives the same result whichever copy is met first.
                    if (!result.ContainsKey(handle.Handle))
                    {
                        result.Add(handle.Handle, handle.Color);
                    }
                }
            }

            return result;
        }

        internal class ColorHandle
        {
            public ColorHandle(string handle, int color)
            {
                Handle = handle;
                Color = color;
            }

            public string Handle { get; }
            public int Color { get; }
        }
    }
}
