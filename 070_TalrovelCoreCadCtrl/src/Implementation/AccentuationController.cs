/*
 * Applies accent colours and line weights to figures found by handle and keeps each figure's
 * original style so it can be put back. Accentuate replaces the whole accented set: figures still
 * requested keep their first saved style, figures no longer requested are restored, and the saved
 * set is swapped in. SetDocument restores the old document's figures before switching, and
 * RemoveAllAccentuations restores everything without redrawing.
 */
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadCtrl.Implementation
{
    class AccentuationController
    {
        private vdDocument _document;
        /// <summary>
        /// Original styles of the currently accented figures, keyed by handle; it must never hold a
        /// style captured from an already accented figure.
        /// </summary>
        private Dictionary<string, AccentuationRestoreItem> _itemsToRestore;
        public AccentuationController()
        {
            _itemsToRestore = new Dictionary<string, AccentuationRestoreItem>();
        }

        public void SetDocument(vdDocument document)
        {
            // Runs before the assignment, so the restore looks the handles up in the old document.
            if (_document != null)
            {
                // Remove all accentuations:
                RemoveAllAccentuations();
            }

            this._document = document;
        }

        public void Accentuate(IReadOnlyDictionary<string, AccentuationItem> handlesToAccentuate)
        {
            if (_document == null)
                return;

            Dictionary<string, AccentuationRestoreItem> savedRestoreItems = new Dictionary<string, AccentuationRestoreItem>();
            foreach (var item in handlesToAccentuate)
            {
                string figureHandle = item.Key;

                // Step 1: Find figure:
                var figure = TryGetFigureFromHandle(figureHandle);

                // Handles with no matching figure are skipped and not tracked.
                if (figure != null)
                {
                    // Step 2: Figure out if we need to restore a figure - in which case we need to get the original style data.
                    AccentuationRestoreItem accentuationRestoreItem = null;
                    // Reusing the stored item keeps the true original style, where capturing anew
                    // would save the accent colour. Removing it here also keeps Step 4 from
                    // restoring a figure that stays accented.
                    if (_itemsToRestore.TryGetValue(figureHandle, out accentuationRestoreItem))
                    {
                        _itemsToRestore.Remove(figureHandle);
                        savedRestoreItems.Add(figureHandle, accentuationRestoreItem);
                    }
                    else
                    {
                        accentuationRestoreItem = new AccentuationRestoreItem(figure);
                        savedRestoreItems.Add(figureHandle, accentuationRestoreItem);
                    }

                    // Step 3: Add new accentuation:
                    var accentuationItem = item.Value;
                    AddAccentuation(figure, accentuationItem);
                }
            }

            // Step 4: Restore unaccentuated figures:
            foreach (var item in _itemsToRestore)
            {
                // Only figures dropped from the new request remain here; figures no longer found
                // are simply forgotten.
                var figure = TryGetFigureFromHandle(item.Key);

                if (figure != null)
                {
                    var accentuationRestoreItem = item.Value;
                    accentuationRestoreItem.RestoreColorAndLineWeight(figure);
                }
            }

            // Step 5: Replace saved restore items.
            _itemsToRestore = savedRestoreItems;

            // Redraw document:
            _document.Redraw(true);
        }

        private vdFigure TryGetFigureFromHandle(string handle)
        {
            // Null when the handle matches nothing or matches an object that is not a vdFigure.
            var handleFromHandle = new vdHandle(handle);
            return _document.FindFromHandle(handleFromHandle, typeof(vdFigure)) as vdFigure;
        }

        private void AddAccentuation(vdFigure figure, AccentuationItem accentuationItem)
        {
            // Update color:
            vdColor originalColor = figure.PenColor;
            // Keeps the figure's own alpha blending and replaces only the colour; Update is called
            // after both changes.
            figure.PenColor = new vdColor(accentuationItem.Color, originalColor.AlphaBlending);

            // Update line weight:
            figure.LineWeight = accentuationItem.LineWeight;
            figure.Update();
        }

        public void RemoveAllAccentuations()
        {
            foreach (var item in _itemsToRestore)
            {
                string figureHandle = item.Key;
                var vdFigure = TryGetFigureFromHandle(figureHandle);
                if (vdFigure != null)
                {
                    var restoreItem = item.Value;
                    restoreItem.RestoreColorAndLineWeight(vdFigure);
                }
            }
            // No redraw happens here; the caller must redraw to show the restored styles.
            _itemsToRestore.Clear();
        }
    }
}
