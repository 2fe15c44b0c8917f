// Stand-in for the Revit UI API (RevitAPIUI.dll): the entry interfaces of a plug-in, the
// application objects the host hands to them, dockable panes and task dialogs. The host example
// stubs/RevitHost creates these objects and calls the plug-in as Revit would.
using System;
using System.Collections.Generic;
using System.Windows;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    /// <summary>
    /// Revit's ExternalCommandData also carries the active View and the JournalData; this stub has
    /// only Application, which the host sets.
    /// </summary>
    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    public class DockablePaneId
    {
        public DockablePaneId(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }

        public override bool Equals(object obj) => obj is DockablePaneId other && other.Guid == Guid;
        public override int GetHashCode() => Guid.GetHashCode();
    }

    public static class DockablePanes
    {
        public static class BuiltInDockablePanes
        {
            public static DockablePaneId ProjectBrowser { get; } = new DockablePaneId(new Guid("b9b8a1b1-0000-4000-8000-000000000001"));
            public static DockablePaneId PropertiesPalette { get; } = new DockablePaneId(new Guid("b9b8a1b1-0000-4000-8000-000000000002"));
        }
    }

    public enum DockPosition
    {
        Floating,
        Left,
        Right,
        Top,
        Bottom,
        Tabbed
    }

    public class DockablePaneState
    {
        public DockPosition DockPosition { get; set; }
        public DockablePaneId TabBehind { get; set; }
    }

    public class DockablePaneProviderData
    {
        public FrameworkElement FrameworkElement { get; set; }
        public DockablePaneState InitialState { get; set; }
    }

    public interface IDockablePaneProvider
    {
        void SetupDockablePane(DockablePaneProviderData data);
    }

    public class DockablePane
    {
        internal DockablePane(string title, DockablePaneProviderData data)
        {
            Title = title;
            Data = data;
        }

        public string Title { get; }
        public DockablePaneProviderData Data { get; }
        /// <summary>
        /// In Revit IsShown() is a method that reports whether the pane is displayed; here it is a
        /// property that Show and Hide only flip, and nothing is drawn.
        /// </summary>
        public bool IsShown { get; private set; }

        public void Show() => IsShown = true;

        public void Hide() => IsShown = false;
    }

    /// <summary>
    /// What the host shares between the start-up and the commands: dockable panes and events.
    /// </summary>
    public partial class UIControlledApplication
    {
        internal readonly Dictionary<DockablePaneId, DockablePane> Panes = new Dictionary<DockablePaneId, DockablePane>();

        public UIControlledApplication(ApplicationServices.Application application)
        {
            ControlledApplication = application;
        }

        public ApplicationServices.Application ControlledApplication { get; }

        public event EventHandler<Events.IdlingEventArgs> Idling;

        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider)
        {
            if (Panes.ContainsKey(id))
                throw new ArgumentException("A dockable pane with this id is already registered.");
            var data = new DockablePaneProviderData();
            provider.SetupDockablePane(data);
            Panes.Add(id, new DockablePane(title, data));
        }

        /// <summary>
        /// Raises the Idling event once, as the host does when it has nothing to do.
        /// </summary>
        public void RaiseIdling(UIApplication sender) => Idling?.Invoke(sender, new Events.IdlingEventArgs());
    }

    public class UIApplication
    {
        private readonly UIControlledApplication _controlled;

        public UIApplication(UIControlledApplication controlled, Document activeDocument)
        {
            _controlled = controlled;
            ActiveUIDocument = activeDocument == null ? null : new UIDocument(activeDocument);
        }

        public ApplicationServices.Application Application => _controlled.ControlledApplication;

        public UIDocument ActiveUIDocument { get; }

        public DockablePane GetDockablePane(DockablePaneId id)
        {
            if (!_controlled.Panes.TryGetValue(id, out var pane))
                throw new Autodesk.Revit.Exceptions.InvalidObjectException("No dockable pane with this id is registered.");
            return pane;
        }
    }

    [Flags]
    public enum TaskDialogCommonButtons
    {
        None = 0,
        Ok = 1,
        Yes = 2,
        No = 4,
        Cancel = 8,
        Retry = 16,
        Close = 32
    }

    public enum TaskDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
        Retry = 4,
        Yes = 6,
        No = 7,
        Close = 8
    }

    /// <summary>
    /// Writes the dialog to the console and answers with its first button, as an unattended host.
    /// </summary>
    public static class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
            => Show(title, mainInstruction, TaskDialogCommonButtons.Ok);

        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons)
        {
            Console.WriteLine("[" + title + "] " + mainInstruction);
            // Revit shows a modal dialog and returns the button the user clicks, but here only Ok
            // and Yes are answered: Ok|Cancel gives Ok, Yes|No gives Yes, and No|Cancel or Close
            // alone gives None rather than one of the offered buttons.
            if (buttons.HasFlag(TaskDialogCommonButtons.Ok)) return TaskDialogResult.Ok;
            if (buttons.HasFlag(TaskDialogCommonButtons.Yes)) return TaskDialogResult.Yes;
            return TaskDialogResult.None;
        }
    }
}

namespace Autodesk.Revit.UI.Events
{
    public class IdlingEventArgs : EventArgs
    {
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class InvalidObjectException : InvalidOperationException
    {
        public InvalidObjectException(string message) : base(message)
        {
        }
    }
}
