// Stand-in for Telerik UI for WPF: the drag and drop manager (Telerik.Windows.DragDrop) with its routed events,
// payloads and drag visual, and the tree view's drag options. A drag starts when the left button moves an element
// that has a DragInitialize handler; it then runs on WPF's own drag and drop, whose DragOver and Drop events are
// raised again as this manager's events with the payload the DragInitialize handler set.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop.Behaviors;

namespace Telerik.Windows.DragDrop
{
    public delegate void DragInitializeEventHandler(object sender, DragInitializeEventArgs e);

    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public delegate void DragDropCompletedEventHandler(object sender, DragDropCompletedEventArgs e);

    public static class DragDropManager
    {
        public static readonly RoutedEvent DragInitializeEvent = EventManager.RegisterRoutedEvent(
            "DragInitialize", RoutingStrategy.Bubble, typeof(DragInitializeEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DragOverEvent = EventManager.RegisterRoutedEvent(
            "DragOver", RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DropEvent = EventManager.RegisterRoutedEvent(
            "Drop", RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(DragDropManager));

        public static readonly RoutedEvent DragDropCompletedEvent = EventManager.RegisterRoutedEvent(
            "DragDropCompleted", RoutingStrategy.Bubble, typeof(DragDropCompletedEventHandler), typeof(DragDropManager));

        private static readonly HashSet<UIElement> DragSources = new HashSet<UIElement>();

        private static Point? _pressedAt;

        private static System.Windows.DragEventArgs _lastWpfArgs;

        static DragDropManager()
        {
            EventManager.RegisterClassHandler(typeof(UIElement), UIElement.PreviewMouseLeftButtonDownEvent,
                new MouseButtonEventHandler((s, e) => _pressedAt = e.GetPosition(null)), true);
            EventManager.RegisterClassHandler(typeof(UIElement), UIElement.PreviewMouseMoveEvent, new MouseEventHandler(OnMouseMove), true);
            EventManager.RegisterClassHandler(typeof(UIElement), System.Windows.DragDrop.DragOverEvent,
                new System.Windows.DragEventHandler((s, e) => Reraise(s, e, DragOverEvent)), true);
            EventManager.RegisterClassHandler(typeof(UIElement), System.Windows.DragDrop.DropEvent,
                new System.Windows.DragEventHandler((s, e) => Reraise(s, e, DropEvent)), true);
        }

        public static void AddDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler) =>
            AddDragInitializeHandler(element, handler, false);

        public static void AddDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler, bool handledEventsToo)
        {
            if (element is UIElement source)
            {
                // Unlike Telerik's manager, which starts a drag only from an element whose
                // DragDropManager.AllowDrag is set to true, this stub starts one from any
                // UIElement that was given a DragInitialize handler through this method; it has no
                // AllowDrag property.
                DragSources.Add(source);
                source.AddHandler(DragInitializeEvent, handler, handledEventsToo);
            }
        }

        public static void RemoveDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler) =>
            (element as UIElement)?.RemoveHandler(DragInitializeEvent, handler);

        public static void AddDragOverHandler(DependencyObject element, DragEventHandler handler) => AddDragOverHandler(element, handler, false);

        public static void AddDragOverHandler(DependencyObject element, DragEventHandler handler, bool handledEventsToo) =>
            (element as UIElement)?.AddHandler(DragOverEvent, handler, handledEventsToo);

        public static void RemoveDragOverHandler(DependencyObject element, DragEventHandler handler) =>
            (element as UIElement)?.RemoveHandler(DragOverEvent, handler);

        public static void AddDropHandler(DependencyObject element, DragEventHandler handler) => AddDropHandler(element, handler, false);

        public static void AddDropHandler(DependencyObject element, DragEventHandler handler, bool handledEventsToo) =>
            (element as UIElement)?.AddHandler(DropEvent, handler, handledEventsToo);

        public static void RemoveDropHandler(DependencyObject element, DragEventHandler handler) =>
            (element as UIElement)?.RemoveHandler(DropEvent, handler);

        public static void AddDragDropCompletedHandler(DependencyObject element, DragDropCompletedEventHandler handler) =>
            AddDragDropCompletedHandler(element, handler, false);

        public static void AddDragDropCompletedHandler(DependencyObject element, DragDropCompletedEventHandler handler, bool handledEventsToo) =>
            (element as UIElement)?.AddHandler(DragDropCompletedEvent, handler, handledEventsToo);

        public static void RemoveDragDropCompletedHandler(DependencyObject element, DragDropCompletedEventHandler handler) =>
            (element as UIElement)?.RemoveHandler(DragDropCompletedEvent, handler);

        private static void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!(sender is UIElement element) || !DragSources.Contains(element) || e.LeftButton != MouseButtonState.Pressed || _pressedAt == null)
            {
                return;
            }
            var position = e.GetPosition(null);
            if (Math.Abs(position.X - _pressedAt.Value.X) < SystemParameters.MinimumHorizontalDragDistance
                && Math.Abs(position.Y - _pressedAt.Value.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }
            _pressedAt = null;
            var args = new DragInitializeEventArgs(e.OriginalSource, e.GetPosition(element));
            element.RaiseEvent(args);
            if (args.Cancel || args.Data == null || args.AllowedEffects == DragDropEffects.None)
            {
                return;
            }
            var effects = System.Windows.DragDrop.DoDragDrop(element, args.Data, args.AllowedEffects);
            element.RaiseEvent(new DragDropCompletedEventArgs(args.Data, effects));
        }

        private static void Reraise(object sender, System.Windows.DragEventArgs e, RoutedEvent routedEvent)
        {
            // Raised once, from the first element on WPF's route; the manager's event then bubbles on from there.
            if (!(sender is UIElement element) || ReferenceEquals(_lastWpfArgs, e))
            {
                return;
            }
            _lastWpfArgs = e;
            var args = new DragEventArgs(routedEvent, e);
            element.RaiseEvent(args);
            e.Effects = args.Effects;
            e.Handled |= args.Handled;
        }
    }

    public class DragInitializeEventArgs : RadRoutedEventArgs
    {
        public DragInitializeEventArgs(object originalSource, Point relativeStartPoint) : base(DragDropManager.DragInitializeEvent, originalSource)
        {
            RelativeStartPoint = relativeStartPoint;
        }

        public object Data { get; set; }

        /// <summary>
        /// The stub never shows this element or uses DragVisualOffset; Telerik's manager shows the
        /// drag visual under the mouse while the drag runs.
        /// </summary>
        public object DragVisual { get; set; }

        public Point DragVisualOffset { get; set; }

        public Point RelativeStartPoint { get; }

        public DragDropEffects AllowedEffects { get; set; } = DragDropEffects.All;

        public bool Cancel { get; set; }
    }

    public class DragEventArgs : RadRoutedEventArgs
    {
        private readonly System.Windows.DragEventArgs _wpfArgs;

        public DragEventArgs(RoutedEvent routedEvent, System.Windows.DragEventArgs wpfArgs) : base(routedEvent, wpfArgs.OriginalSource)
        {
            _wpfArgs = wpfArgs;
            Effects = wpfArgs.Effects;
        }

        public IDataObject Data => _wpfArgs.Data;

        public DragDropEffects AllowedEffects => _wpfArgs.AllowedEffects;

        public DragDropEffects Effects { get; set; }

        public DragDropKeyStates KeyStates => _wpfArgs.KeyStates;

        public Point GetPosition(IInputElement relativeTo) => _wpfArgs.GetPosition(relativeTo);
    }

    public class DragDropCompletedEventArgs : RadRoutedEventArgs
    {
        public DragDropCompletedEventArgs(object data, DragDropEffects effects) : base(DragDropManager.DragDropCompletedEvent, null)
        {
            Data = data;
            Effects = effects;
        }

        public object Data { get; }

        public DragDropEffects Effects { get; }
    }

    /// <summary>The data of a drag, stored by format.</summary>
    public interface IDragPayload : IDataObject
    {
    }

    public static class DragDropPayloadManager
    {
        /// <summary>An empty payload; the converter would add formats, none is used here.</summary>
        public static IDragPayload GeneratePayload(DataConverter dataConverter) => new DragPayload();

        /// <summary>The data stored under the format in the drag's data object, or null.</summary>
        public static object GetDataFromObject(object draggedData, string format) =>
            draggedData is IDataObject data && data.GetDataPresent(format) ? data.GetData(format) : null;

        /// <summary>A payload that keeps its formats in a WPF data object.</summary>
        private class DragPayload : IDragPayload
        {
            private readonly DataObject _data = new DataObject();

            public object GetData(string format) => _data.GetData(format);
            public object GetData(Type format) => _data.GetData(format);
            public object GetData(string format, bool autoConvert) => _data.GetData(format, autoConvert);
            public bool GetDataPresent(string format) => _data.GetDataPresent(format);
            public bool GetDataPresent(Type format) => _data.GetDataPresent(format);
            public bool GetDataPresent(string format, bool autoConvert) => _data.GetDataPresent(format, autoConvert);
            public string[] GetFormats() => _data.GetFormats();
            public string[] GetFormats(bool autoConvert) => _data.GetFormats(autoConvert);
            public void SetData(object data) => _data.SetData(data);
            public void SetData(string format, object data) => _data.SetData(format, data);
            public void SetData(Type format, object data) => _data.SetData(format, data);
            public void SetData(string format, object data, bool autoConvert) => _data.SetData(format, data, autoConvert);
        }
    }

    /// <summary>The element shown under the mouse while dragging.</summary>
    public class DragVisual : System.Windows.Controls.ContentControl
    {
    }
}

namespace Telerik.Windows.DragDrop.Behaviors
{
    /// <summary>Converts the dragged data into further formats.</summary>
    public abstract class DataConverter
    {
        public abstract string[] GetConvertToFormats();

        public abstract object ConvertTo(object data, string format);
    }

    public enum DropPosition
    {
        BeforeDropTargetItem,
        AfterDropTargetItem,
        Inside
    }
}

namespace Telerik.Windows.Controls.TreeView
{
    using System.Collections.Generic;

    public enum DropAction
    {
        None,
        Move,
        Copy,
        Delete
    }

    /// <summary>The options of a drag in the tree view, stored in the payload under Key.</summary>
    public class TreeViewDragDropOptions
    {
        public const string Key = "TreeViewDragDropOptions";

        public IEnumerable<object> DraggedItems { get; set; } = Array.Empty<object>();

        public RadTreeViewItem DropTargetItem { get; set; }

        public DropAction DropAction { get; set; }

        public DropPosition DropPosition { get; set; }

        /// <summary>Raised when the options change, so the drag visual can show them.</summary>
        public event EventHandler DragVisualUpdated;

        public void UpdateDragVisual() => DragVisualUpdated?.Invoke(this, EventArgs.Empty);
    }
}
