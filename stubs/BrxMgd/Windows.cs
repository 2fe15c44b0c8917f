// Stand-in for the BricsCAD .NET API (BrxMgd.dll, namespace Bricscad.Windows): the docking panels and
// palette sets in which a plug-in shows its WPF content. The host's window frame is not rebuilt: a
// panel or palette set keeps its content, title, docking and visibility, so a caller (or a test)
// can see what the host would show and where.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Bricscad.Windows {
    [Flags]
    public enum DockSides {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
    }

    /// <summary>A window of BricsCAD (its main window); the stand-in has no window, so its handle is zero and focusing it does nothing.</summary>
    public class Window {
        public IntPtr Handle { get; }
        public void Focus() { }
    }

    public class DockingTemplate {
        public DockingTemplate(DockSides defaultDock, string defaultStackId) : this(defaultDock, defaultStackId, 0) { }
        public DockingTemplate(DockSides defaultDock, string defaultStackId, int defaultStackPosition) {
            DefaultDock = defaultDock;
            DefaultStackId = defaultStackId;
            DefaultStackPosition = defaultStackPosition;
        }
        public DockSides DefaultDock { get; }
        public string DefaultStackId { get; }
        public int DefaultStackPosition { get; }
    }

    /// <summary>A named docking panel holding one WPF element; the host shows it while Visible is set.</summary>
    public class Panel {
        public Panel(string name, DockingTemplate dockingTemplate, UIElement content) : this(name, dockingTemplate, content, false) { }
        public Panel(string name, DockingTemplate dockingTemplate, UIElement content, bool hideOnStartup) {
            Name = name;
            DockingTemplate = dockingTemplate;
            Content = content;
        }
        public string Name { get; }
        public DockingTemplate DockingTemplate { get; }
        public UIElement Content { get; }
        public string Title { get; set; }
        public bool Visible { get; set; }
    }

    [Flags]
    public enum PaletteSetStyles {
        ShowPropertiesMenu = 2,
        ShowAutoHideButton = 4,
        ShowCloseButton = 8,
    }

    /// <summary>A palette set, known to the host by its Guid, holding named WPF palettes.</summary>
    public class PaletteSet {
        private readonly List<KeyValuePair<string, UIElement>> _palettes = new List<KeyValuePair<string, UIElement>>();
        public PaletteSet(string name, Guid toolId) {
            Name = name;
            ToolId = toolId;
        }
        public string Name { get; }
        public Guid ToolId { get; }
        public PaletteSetStyles Style { get; set; }
        public System.Drawing.Size MinimumSize { get; set; }
        public bool Visible { get; set; }
        public IReadOnlyList<KeyValuePair<string, UIElement>> Palettes => _palettes;
        public void AddVisual(string name, UIElement control) => _palettes.Add(new KeyValuePair<string, UIElement>(name, control));
    }
}
