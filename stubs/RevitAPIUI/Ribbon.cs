// Stand-in for the Revit UI API (RevitAPIUI.dll): ribbon tabs, panels and push buttons that a
// plug-in adds at start-up, and the selection-changed event. The host example lists what was added.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public ImageSource LargeImage { get; set; }
        public ImageSource Image { get; set; }
    }

    public class PushButtonData : RibbonItemData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name)
        {
            Text = text;
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; }
        public string ClassName { get; }
    }

    public class RibbonItem
    {
        internal RibbonItem(RibbonItemData data)
        {
            Data = data;
        }

        public RibbonItemData Data { get; }
        public string Name => Data.Name;
        public string ItemText => Data.Text;
        public string ToolTip => Data.ToolTip;
        public bool Enabled { get; set; } = true;
    }

    public class PushButton : RibbonItem
    {
        internal PushButton(PushButtonData data) : base(data)
        {
        }

        public string ClassName => ((PushButtonData)Data).ClassName;
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();

        internal RibbonPanel(string tab, string name)
        {
            Tab = tab;
            Name = name;
        }

        public string Tab { get; }
        public string Name { get; }

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            // Revit throws Autodesk.Revit.Exceptions.ArgumentException for a duplicate item name;
            // this stub throws System.ArgumentException.
            if (_items.Any(i => i.Name == itemData.Name))
                throw new ArgumentException("An item named '" + itemData.Name + "' is already in the panel.");
            var item = itemData is PushButtonData push ? new PushButton(push) : new RibbonItem(itemData);
            _items.Add(item);
            return item;
        }

        public IList<RibbonItem> GetItems() => _items.ToList();
    }

    public partial class UIControlledApplication
    {
        private readonly List<string> _tabs = new List<string>();
        private readonly List<RibbonPanel> _panels = new List<RibbonPanel>();

        public event EventHandler<Events.SelectionChangedEventArgs> SelectionChanged;

        public void CreateRibbonTab(string tabName)
        {
            if (_tabs.Contains(tabName))
                throw new Autodesk.Revit.Exceptions.ArgumentException("A tab named '" + tabName + "' already exists.");
            // Revit also rejects an empty name or the name of a built-in tab, and limits the
            // number of custom tabs; this stub only checks for a duplicate name.
            _tabs.Add(tabName);
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!_tabs.Contains(tabName))
                throw new Autodesk.Revit.Exceptions.ArgumentException("There is no tab named '" + tabName + "'.");
            // Revit throws when the tab already has a panel with this name; this stub adds a
            // second panel with the same name.
            var panel = new RibbonPanel(tabName, panelName);
            _panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName) => _panels.Where(p => p.Tab == tabName).ToList();

        /// <summary>
        /// Raises SelectionChanged, as the host does when the user selects elements.
        /// </summary>
        public void RaiseSelectionChanged(Document document, IEnumerable<ElementId> selected)
            => SelectionChanged?.Invoke(this, new Events.SelectionChangedEventArgs(document, selected));
    }
}

namespace Autodesk.Revit.UI.Events
{
    public class SelectionChangedEventArgs : EventArgs
    {
        private readonly Document _document;
        private readonly HashSet<ElementId> _selected;

        public SelectionChangedEventArgs(Document document, IEnumerable<ElementId> selected)
        {
            _document = document;
            _selected = new HashSet<ElementId>(selected);
        }

        public Document GetDocument() => _document;

        public ISet<ElementId> GetSelectedElements() => new HashSet<ElementId>(_selected);
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class ArgumentException : System.ArgumentException
    {
        public ArgumentException(string message) : base(message)
        {
        }
    }
}
