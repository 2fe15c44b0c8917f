/*
 * Keeps highlight formats for drawing objects, one per integer priority, and writes the winning
 * format onto each object in the editor's drawing. Each accentuated handle maps to a
 * PriorityAccentuationObject. That object stores one format per priority and exposes the highest
 * one as PriorFormat. Accentuate adds or replaces a priority entry, and the Remove methods drop
 * one. The object then receives the next highest format, or is reset to layer color and weight
 * once none remain. Drawing edits run inside IgnoreCadDocumentModificationsSection, and bulk calls
 * pass redraw false to the single-handle call so the editor is redrawn at most once at the end.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.CadApi.Services
{
    using CadFormat = Talrovel.Core.CadApi.GraphicPrimitives.CadFormat;

    public class CadAccentuationService : ICadAccentuationService
    {
        /// <summary>
        /// Keyed by object handle string. An entry lives from the first Accentuate of that handle
        /// until its last priority is removed, its object is found missing from the drawing, or a
        /// clearing call drops it.
        /// </summary>
        private readonly Dictionary<string, PriorityAccentuationObject> _priorityAccentuationDictionary;
        /// <summary>
        /// Maps the requested thickness to a line weight. A SelectionThickness value that is not
        /// listed here makes the indexer in Accentuate throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<SelectionThickness, CadLineWeight> _selectionThicknessDict = new Dictionary<SelectionThickness, CadLineWeight>
        {
            {SelectionThickness.ByLayer, CadLineWeights.ByLayer},
            {SelectionThickness.Small, CadLineWeights.LW_50},
            {SelectionThickness.Large, CadLineWeights.LW_100}
        };

        /// <summary>
        /// Starts with no accentuations. The editor supplies the drawing whose objects are
        /// recolored and the Redraw used by RequestRedraw.
        /// </summary>
        public CadAccentuationService(ICadEditor cadDocument)
        {
            CadEditor = cadDocument;

            _priorityAccentuationDictionary = new Dictionary<string, PriorityAccentuationObject>();
        }

        public ICadEditor CadEditor { get; set; }

        /// <summary>
        /// Clears the editor's own markers and highlights and also resets every stored
        /// accentuation, inside one ignore-modifications section.
        /// </summary>
        public void ClearAccentuations(bool redraw = true)
        {
            using (new IgnoreCadDocumentModificationsSection(CadEditor.Drawing))
            {
                CadEditor.ClearMarkersAndHighlights();
                // Redraws only when the redraw argument asks for it.
                RemoveAccentuations(redraw);
            }
        }

        /// <summary>
        /// Keeps the object's line type but sets color and line weight back to ByLayer, so the
        /// object looks as its layer dictates. Callers must still call Update for the change to
        /// reach the drawing.
        /// </summary>
        private void ResetCadFormat(CadGraphicObject cadGraphicObject)
        {
            cadGraphicObject.Format = new CadFormat(CadColors.ByLayer, cadGraphicObject.Format.LineType, CadLineWeights.ByLayer);
        }

        /// <summary>
        /// Resets the listed objects to layer formatting whatever priorities they hold, and forgets
        /// their entries, without requesting a redraw. A handle whose object is gone from the
        /// drawing still has its entry dropped.
        /// </summary>
        public void ClearAllAccentuations(IEnumerable<CadHandle> handles)
        {
            using (new IgnoreCadDocumentModificationsSection(CadEditor.Drawing))
            {
                foreach (var handle in handles)
                {
                    var obj = CadEditor.Drawing.CadObjects.TryGetCadObject(handle);
                    if (obj != null)
                    {
                        ResetCadFormat(obj);
                        CadEditor.Drawing.CadObjects.Update(obj);
                    }

                    if (_priorityAccentuationDictionary.ContainsKey(handle))
                    {
                        _priorityAccentuationDictionary.Remove(handle);
                    }
                }
            }
        }

        public void RequestRedraw()
        {
            CadEditor.Redraw();
        }

        #region zum Entfernen von Akzentuierungen

        /// <summary>
        /// Drops only the given priority for one handle. Example: with priorities 0 and 5 stored,
        /// removing 5 shows the format of 0 again. Removing 0 afterwards leaves PriorFormat null,
        /// so the object is reset to ByLayer and its entry deleted. A handle without an entry
        /// changes nothing but still redraws when asked.
        /// </summary>
        public void RemoveAccentuation(string handle, int priority = 0, bool redraw = true)
        {
            if (_priorityAccentuationDictionary.TryGetValue(handle, out var priorAccentuationObject))
            {
                var obj = CadEditor.Drawing.CadObjects.TryGetCadObject(handle);
                // An entry whose object is gone from the drawing is discarded without touching any
                // format.
                if (obj == null)
                {
                    _priorityAccentuationDictionary.Remove(handle);
                    if (redraw)
                    {
                        RequestRedraw();
                    }

                    return;
                }
                using (new IgnoreCadDocumentModificationsSection(CadEditor.Drawing))
                {
                    /*------- Handling Priority -------*/
                    if (priorAccentuationObject.RemovePriority(priority))
                    {
                        // Update is skipped when the object already carries the winning format.
                        if (obj.Format != priorAccentuationObject.PriorFormat)
                        {
                            obj.Format = priorAccentuationObject.PriorFormat;
                            CadEditor.Drawing.CadObjects.Update(obj);
                        }
                    }

                    // RemovePriority returns false when the last priority goes, so this separate
                    // null check is what handles the now-empty holder.
                    if (priorAccentuationObject.PriorFormat == null)
                    {
                        ResetCadFormat(obj);
                        CadEditor.Drawing.CadObjects.Update(obj);

                        _priorityAccentuationDictionary.Remove(obj.Handle);
                    }
                }
            }

            if (redraw)
            {
                RequestRedraw();
            }
        }

        /// <summary>
        /// Same per-handle steps as RemoveAccentuation, but for many handles under one
        /// ignore-modifications section and with at most one redraw. A null sequence returns at
        /// once without redrawing, and handles without an entry are skipped.
        /// </summary>
        public void RemoveAccentuations(IEnumerable<string> handles, int priority = 0, bool redraw = true)
        {
            if (handles == null)
            {
                return;
            }

            using (new IgnoreCadDocumentModificationsSection(CadEditor.Drawing))
            {
                foreach (var handle in handles)
                {
                    if (!_priorityAccentuationDictionary.TryGetValue(handle, out var priorAccentuationObject))
                    {
                        continue;
                    }

                    var obj = CadEditor.Drawing.CadObjects.TryGetCadObject(handle);
                    if (obj == null)
                    {
                        _priorityAccentuationDictionary.Remove(handle);
                        continue;
                    }

                    /*------- Handling Priority -------*/
                    if (priorAccentuationObject.RemovePriority(priority))
                    {
                        if (obj.Format != priorAccentuationObject.PriorFormat)
                        {
                            obj.Format = priorAccentuationObject.PriorFormat;
                            CadEditor.Drawing.CadObjects.Update(obj);
                        }
                    }

                    if (priorAccentuationObject.PriorFormat == null)
                    {
                        ResetCadFormat(obj);
                        CadEditor.Drawing.CadObjects.Update(obj);

                        _priorityAccentuationDictionary.Remove(obj.Handle);
                    }
                }
            }

            if (redraw)
            {
                RequestRedraw();
            }
        }

        /// <summary>
        /// Removes one priority level from every stored handle. Example: an object holding
        /// priorities 0 and 5 keeps showing the format of 5 when 0 is removed, and the format
        /// comparison avoids a needless Update. An object holding only 0 is reset to ByLayer.
        /// </summary>
        public void RemoveAccentuations(int priority, bool redraw = true)
        {
            // Handles are collected here and removed after the loop, because removing from a
            // Dictionary while enumerating it throws InvalidOperationException.
            var forRemoveAccenutationCadHandles = new List<string>();
            using (new IgnoreCadDocumentModificationsSection(CadEditor.Drawing))
            {
                foreach (var kv in _priorityAccentuationDictionary)
                {
                    var priorAccentuationObject = kv.Value;
                    if (priorAccentuationObject != null)
                    {
                        var handle = kv.Key;
                        var obj = CadEditor.Drawing.CadObjects.TryGetCadObject(handle);
                        if (obj == null)
                        {
                            forRemoveAccenutationCadHandles.Add(handle);
                            continue;
                        }

                        /*------- Handling Priority -------*/
                        if (priorAccentuationObject.RemovePriority(priority))
                        {
                            if (obj.Format != priorAccentuationObject.PriorFormat)
                            {
                                obj.Format = priorAccentuationObject.PriorFormat;
                                CadEditor.Drawing.CadObjects.Update(obj);
                            }
                        }

                        if (priorAccentuationObject.PriorFormat == null)
                        {
                            ResetCadFormat(obj);
                            CadEditor.Drawing.CadObjects.Update(obj);
                            forRemoveAccenutationCadHandles.Add(obj.Handle);
                        }
                    }
                }
            }

            foreach (var objId in forRemoveAccenutationCadHandles)
            {
                _priorityAccentuationDictionary.Remove(objId);
            }

            if (redraw)
            {
                RequestRedraw();
            }
        }

        /// <summary>
        /// Resets every stored object to ByLayer regardless of priority. The dictionary is cleared
        /// only after the enumeration has finished, and handles whose objects are missing are
        /// simply dropped with it.
        /// </summary>
        public void RemoveAccentuations(bool redraw = true)
        {
            using (new IgnoreCadDocumentModificationsSection(CadEditor.Drawing))
            {
                foreach (var kv in _priorityAccentuationDictionary)
                {
                    var handle = kv.Key;

                    var obj = CadEditor.Drawing.CadObjects.TryGetCadObject(handle);
                    if (obj == null)
                        continue;

                    ResetCadFormat(obj);

                    CadEditor.Drawing.CadObjects.Update(obj);
                }
            }

            _priorityAccentuationDictionary.Clear();

            if (redraw)
            {
                RequestRedraw();
            }
        }

        #endregion

        #region Akzentuieren

        /// <param name="priority">Prioritätswert für diese Akzentuierung: Nur eine Akzentuierung mit dem höchsten Prioritätswert wird
        /// angezeigt. Standardmäßig 0. Hohe Priorität: z.B. Auswahl.
        /// Niedrige Priorität: z.B. Hover-Effekt</param>
        public void Accentuate(string handle, Color color, SelectionThickness selectionThickness, int priority = 0, bool redraw = true)
        {
            // Unknown handles are ignored and return before the redraw step, so nothing is redrawn
            // for them.
            var obj = CadEditor.Drawing.CadObjects.TryGetCadObject(handle);
            if (obj == null) return;

            /*----------- Erstellen des neuen Formats für die Akzentuierung ---------------*/
            var lineW = _selectionThicknessDict[selectionThickness];

            // Color and weight are replaced while the line type is taken from the object's current
            // format, which may itself be an earlier accentuation.
            var cadFormatForAccentuation = new CadFormat(new CadColor(color), obj.Format.LineType, lineW);

            if (!_priorityAccentuationDictionary.TryGetValue(handle, out var priorAccentuationObject))
            {
                priorAccentuationObject = new PriorityAccentuationObject();
                _priorityAccentuationDictionary.Add(handle, priorAccentuationObject);
            }

            // AddOrReplacePriorty returns true only when the priority is at least the current
            // maximum, so a lower priority is stored for later and leaves the visible format
            // alone. Example: while priority 5 is shown, a priority 0 entry is kept and appears
            // only once 5 is removed. A fresh holder's maximum starts at 0, so a negative first
            // priority is stored but not shown.
            if (priorAccentuationObject.AddOrReplacePriorty(priority, cadFormatForAccentuation))
            {
                if (obj.Format != priorAccentuationObject.PriorFormat)
                {
                    using (new IgnoreCadDocumentModificationsSection(CadEditor.Drawing))
                    {
                        obj.Format = priorAccentuationObject.PriorFormat;
                        CadEditor.Drawing.CadObjects.Update(obj);
                    }
                }
            }

            if (redraw)
            {
                RequestRedraw();
            }
        }

        /// <summary>
        /// Applies one color and thickness to many handles. The inner calls skip their own redraw,
        /// so the editor redraws once here.
        /// </summary>
        public void Accentuate(IEnumerable<string> handles, Color color, SelectionThickness selectionThickness = SelectionThickness.Large, int priority = 0, bool redraw = true)
        {
            using (new IgnoreCadDocumentModificationsSection(CadEditor.Drawing))
            {
                foreach (var handle in handles)
                {
                    Accentuate(handle, color, selectionThickness, priority, false);
                }
            }

            if (redraw)
            {
                RequestRedraw();
            }
        }

        /// <summary>
        /// Skips handles that already hold an entry at this priority, which avoids rebuilding
        /// formats on repeated calls. As a result a different color for a priority already present
        /// is not applied here, while Accentuate would replace it.
        /// </summary>
        public void AccentuateFast(IEnumerable<string> handles, Color color, SelectionThickness selectionThickness = SelectionThickness.Large, int priority = 0, bool redraw = true)
        {
            using (new IgnoreCadDocumentModificationsSection(CadEditor.Drawing))
            {
                /*---- It is checked if the accentuation with this priority is already made, so the redrawprocess is accelerated -----*/
                foreach (var handle in handles)
                {
                    if (!(_priorityAccentuationDictionary.TryGetValue(handle, out var priorAccentuationObject)
                        && priorAccentuationObject.ContainsPriority(priority)))
                    {
                        Accentuate(handle, color, selectionThickness, priority, false);
                    }
                }
            }

            if (redraw)
            {
                RequestRedraw();
            }
        }

        /// <summary>
        /// Gives each handle its own color while sharing thickness and priority.
        /// </summary>
        public void Accentuate(IEnumerable<KeyValuePair<string, Color>> handlesAndColors,
            SelectionThickness selectionThickness = SelectionThickness.Large, int priority = 0, bool redraw = true)
        {
            using (new IgnoreCadDocumentModificationsSection(CadEditor.Drawing))
            {
                foreach (var kv in handlesAndColors)
                {
                    Accentuate(kv.Key, kv.Value, selectionThickness, priority, false);
                }
            }

            if (redraw)
            {
                RequestRedraw();
            }
        }

        /// <summary>
        /// Gets a list of handles and its accentuation color
        /// </summary>
        public IReadOnlyDictionary<string, System.Drawing.Color?> GetCurrentAccentuations()
        {
            // Reports for each stored handle the color of its highest-priority format, which is
            // the color currently shown.
            return _priorityAccentuationDictionary
                .ToDictionary(kv => kv.Key, kv => (System.Drawing.Color?)kv.Value.PriorFormat.Color.SystemColor);
        }

        /// <summary>
        /// Save and handles the priority of the accentuation
        /// </summary>
        private class PriorityAccentuationObject
        {
            /// <summary>
            /// Highest priority key whose format is shown. It starts at 0, is raised by
            /// AddOrReplacePriorty and is recomputed by RemovePriority.
            /// </summary>
            private int _maxpriority;

            public PriorityAccentuationObject()
            {
                _maxpriority = 0;
                PriorityFormatDictionary = new Dictionary<int, CadFormat>();
            }

            /// <summary>
            /// Format of the highest stored priority, or null once all priorities have been
            /// removed.
            /// </summary>
            public CadFormat PriorFormat { get; private set; }

            private Dictionary<int, CadFormat> PriorityFormatDictionary { get; }

            public bool ContainsPriority(int priority)
            {
                return PriorityFormatDictionary.ContainsKey(priority);
            }

            /// <summary>
            /// Replacing at the current maximum also returns true, so a color change at the top
            /// priority reaches the object.
            /// </summary>
            public bool AddOrReplacePriorty(int priority, CadFormat newcadFormat)
            {
                if (PriorityFormatDictionary.ContainsKey(priority))
                {
                    PriorityFormatDictionary[priority] = newcadFormat;
                }
                else
                {
                    PriorityFormatDictionary.Add(priority, newcadFormat);
                }

                if (priority >= _maxpriority)
                {
                    _maxpriority = priority;
                    PriorFormat = newcadFormat;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Returns true when a format remains and PriorFormat now holds the highest remaining
            /// key's format. Returns false both when the priority was absent and when it was the
            /// last one, in which case PriorFormat becomes null.
            /// </summary>
            public bool RemovePriority(int priority)
            {
                if (PriorityFormatDictionary.ContainsKey(priority) && PriorityFormatDictionary.Remove(priority))
                {
                    if (!PriorityFormatDictionary.Any())
                    {
                        PriorFormat = null;
                        return false;
                    }

                    int curmaxkey = 0;
                    foreach (var kv in PriorityFormatDictionary)
                    {
                        if (kv.Key > curmaxkey)
                        {
                            curmaxkey = kv.Key;
                        }
                    }

                    PriorFormat = PriorityFormatDictionary[curmaxkey];
                    _maxpriority = curmaxkey;

                    return true;
                }

                return false;
            }
        }

        #endregion
    }
}
