/*
 * Follows Revit's selection for the panel's views: keeps the selected elements and tells its
 * listeners when they change. One instance, started by RalmeriaApplication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace Talrovel.Revit.Ralmeria
{
    public class SelectionChangedWatcher : IDisposable
    {
        private readonly UIControlledApplication _application;

        /// <summary>
        /// Private, so instances come only from Init; the constructor subscribes to the
        /// application's SelectionChanged at once.
        /// </summary>
        private SelectionChangedWatcher(UIControlledApplication application)
        {
            _application = application;
            _application.SelectionChanged += OnSelectionChanged;
        }

        public static SelectionChangedWatcher Instance { get; private set; }

        public static void Init(UIControlledApplication application)
        {
            // Disposing the previous watcher first detaches its handler, so calling Init again
            // does not leave two watchers reacting to each change.
            Instance?.Dispose();
            Instance = new SelectionChangedWatcher(application);
        }

        public event EventHandler SelectionChanged;

        /// <summary>
        /// Starts as an empty array, so readers never see null before the first selection change.
        /// </summary>
        public IReadOnlyList<Element> SelectedElements { get; private set; } = new Element[0];

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var document = e.GetDocument();
            // Ids are resolved in the event's document, and ids that no longer resolve to an
            // element are dropped. The list is replaced before listeners are told.
            SelectedElements = e.GetSelectedElements().Select(document.GetElement).Where(el => el != null).ToArray();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            _application.SelectionChanged -= OnSelectionChanged;
            // Instance is cleared only while it still refers to this object, so disposing a
            // watcher that was already replaced keeps the current one.
            if (Instance == this)
            {
                Instance = null;
            }
        }
    }
}
