/*
 * The toolbar sets of the service as the host builds, saves and restores them: the items registered from resource
 * dictionaries, a default set made of all registered controls, the sets' XML file and the keyboard shortcuts of the
 * active set.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using Talrovel.Common.WPF.ToolBars.Model;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;

namespace Talrovel.Common.WPF.ToolBars.Services
{
    public partial class ToolBarService
    {
        /// <summary>
        /// Raised by ResetToolbarSets once all sets are dropped: the host loads or builds its sets then.
        /// </summary>
        public event EventHandler InitializeToolbarSets;

        /// <summary>
        /// Registers every toolbar control of the dictionary under its ID; a later registration of an ID replaces the earlier.
        /// </summary>
        public void RegisterToolBarItemsFromResourceDictionary(ResourceDictionary resourceDictionary)
        {
            foreach (var control in resourceDictionary.Values.OfType<ToolBarControl>().Where(c => c.ID != null))
            {
                ToolBarControls[control.ID] = control;
            }
        }

        public void ResetToolbarSets()
        {
            ActiveToolbarSet = null;
            ToolbarSets.Clear();
            InitializeToolbarSets?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A set with one toolbar per category of the registered controls, holding the controls of that category.
        /// </summary>
        public ToolbarSet CreateToolbarSetFromToolBarControls(string id)
        {
            var set = new ToolbarSet(id, id);
            foreach (var category in ToolBarControls.Values.GroupBy(c => c.Categorie ?? string.Empty))
            {
                var toolBar = set.CreateToolBar(category.Key, category.Key);
                foreach (var control in category)
                {
                    toolBar.AddToolBarControl(control.ID);
                }
            }
            ToolbarSets.Add(set);
            return set;
        }

        /// <summary>
        /// Writes all sets and the ID of the active one.
        /// </summary>
        public void SaveConfiguration(string fileName)
        {
            var root = new XElement("toolbarsets", new XAttribute("active", ActiveToolbarSet?.ID ?? string.Empty));
            foreach (var set in ToolbarSets)
            {
                root.Add(new XElement("toolbarset",
                    new XAttribute("id", set.ID),
                    new XAttribute("displayname", set.DisplayName ?? set.ID),
                    set.MainMenu.ToXElement(),
                    new XElement("toolbars", set.ToolBars.Select(t => t.ToXElement())),
                    new XElement("toolpanels", set.ToolBarPanels.Select(p => p.ToXElement())),
                    new XElement("statuspanels", set.StatusBarPanels.Select(p => p.ToXElement())),
                    new XElement("shortcuts", set.ShortCuts.Select(s => s.ToXElement()))));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            new XDocument(root).Save(fileName);
        }

        /// <summary>
        /// Replaces the sets by those of the file and activates the one saved as active (else the first). A file that names
        /// a control which is not registered was written for other toolbar items: FileFormatException.
        /// </summary>
        public void LoadConfiguration(string fileName)
        {
            XElement root;
            try
            {
                root = XDocument.Load(fileName).Root;
            }
            catch (System.Xml.XmlException ex)
            {
                throw new FileFormatException(new Uri(Path.GetFullPath(fileName)), ex.Message, ex);
            }

            var unknownIds = root.Descendants().Where(e => e.Name.LocalName == nameof(ToolBarPlaceHolder)).Select(e => (string)e.Attribute("id"))
                                 .Concat(root.Descendants("shortcut").Select(e => (string)e.Attribute("toolid")))
                                 .Where(controlId => controlId == null || !ToolBarControls.ContainsKey(controlId))
                                 .ToList();
            if (unknownIds.Any())
            {
                throw new FileFormatException(new Uri(Path.GetFullPath(fileName)), $"Unknown toolbar control '{unknownIds[0]}'.");
            }

            var sets = root.Elements("toolbarset").Select(LoadToolbarSet).ToList();
            ActiveToolbarSet = null;
            ToolbarSets.Clear();
            ToolbarSets.AddRange(sets);
            (sets.FirstOrDefault(s => s.ID == (string)root.Attribute("active")) ?? sets.FirstOrDefault())?.Activate();
        }

        private static ToolbarSet LoadToolbarSet(XElement element)
        {
            var set = new ToolbarSet((string)element.Attribute("id"), (string)element.Attribute("displayname"));
            var menu = element.Element(nameof(TalrovelMenu));
            if (menu != null)
            {
                set.MainMenu.LoadFromXElement(menu);
            }
            foreach (var xToolBar in element.Element("toolbars")?.Elements() ?? Enumerable.Empty<XElement>())
            {
                var toolBar = new TalrovelToolBar();
                toolBar.LoadFromXElement(xToolBar);
                set.ToolBars.Add(toolBar);
            }
            foreach (var xPanel in element.Element("toolpanels")?.Elements() ?? Enumerable.Empty<XElement>())
            {
                var panel = new TalrovelToolPanel();
                panel.LoadFromXElement(xPanel);
                set.ToolBarPanels.Add(panel);
            }
            foreach (var xPanel in element.Element("statuspanels")?.Elements() ?? Enumerable.Empty<XElement>())
            {
                var panel = new TalrovelStatusPanel();
                panel.LoadFromXElement(xPanel);
                set.StatusBarPanels.Add(panel);
            }
            foreach (var xShortCut in element.Element("shortcuts")?.Elements("shortcut") ?? Enumerable.Empty<XElement>())
            {
                set.ShortCuts.Add(ShortCut.FromXElement(xShortCut));
            }
            return set;
        }

        /// <summary>
        /// Runs the button that the active set's shortcuts give the key, aimed at the focused element unless the button
        /// names its own target.
        /// </summary>
        public void HandleKey(KeyEventArgs e, IInputElement focusedElement)
        {
            if (e.Handled || !(ActiveToolbarSet?.ShortCuts.GetToolbarControl(e) is ToolBarButton button) || button.Command == null)
            {
                return;
            }

            var target = button.CommandTarget ?? focusedElement;
            if (button.Command is RoutedCommand routedCommand)
            {
                if (routedCommand.CanExecute(button.CommandParameter, target))
                {
                    routedCommand.Execute(button.CommandParameter, target);
                    e.Handled = true;
                }
            }
            else if (button.Command.CanExecute(button.CommandParameter))
            {
                button.Command.Execute(button.CommandParameter);
                e.Handled = true;
            }
        }
    }
}
