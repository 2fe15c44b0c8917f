/*
 * Keeps where the user left the tool views: for each pane with a serialization tag the pane group
 * it lies in and whether it is hidden, in ToolViews.xml of the user's configuration folder. Loading
 * puts the panes back into their groups before the view manager looks them up by their tag.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Telerik.Windows.Controls;

namespace CalHydra.Docking
{
    public static class ToolViewPersistence
    {
        private const string FileName = "CalHydra.ToolViews.xml";

        public static void LoadViewConfiguration(RadToolViewManager toolViewManager, string directory)
        {
            var fileName = Path.Combine(directory, FileName);
            if (!File.Exists(fileName))
            {
                return;
            }

            var docking = toolViewManager.Docking;
            foreach (var view in XDocument.Load(fileName).Root.Elements("View"))
            {
                var tag = (string)view.Attribute("Id");
                if (!(docking.FindName((string)view.Attribute("PaneGroup")) is RadPaneGroup paneGroup)
                    || docking.Panes.Any(p => RadDocking.GetSerializationTag(p) == tag))
                {
                    continue;
                }

                var pane = new RadPane { IsHidden = (bool)view.Attribute("IsHidden") };
                RadDocking.SetSerializationTag(pane, tag);
                paneGroup.Items.Add(pane);
            }
        }

        public static void SaveViewConfiguration(RadToolViewManager toolViewManager, string directory)
        {
            Directory.CreateDirectory(directory);
            new XDocument(new XElement("ToolViews", toolViewManager.Docking.Panes
                .Where(p => !string.IsNullOrEmpty(RadDocking.GetSerializationTag(p)) && p.Parent is RadPaneGroup)
                .Select(p => new XElement("View",
                    new XAttribute("Id", RadDocking.GetSerializationTag(p)),
                    new XAttribute("PaneGroup", ((RadPaneGroup)p.Parent).Name),
                    new XAttribute("IsHidden", p.IsHidden)))))
                .Save(Path.Combine(directory, FileName));
        }
    }
}
