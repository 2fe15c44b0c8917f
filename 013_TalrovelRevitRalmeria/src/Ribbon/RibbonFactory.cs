/*
 * Builds Revit ribbon tabs, panels and push buttons from an XML description. Tabs and panels are
 * cached in static collections keyed by tab name and by tab/group name. Calling CreateRibbon
 * again, or with several files in one process, therefore reuses them instead of creating them
 * twice. Every attribute is read through GetAttribute, which gives an empty string for a missing
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Xml.Linq;
using System.Xml.XPath;
using Autodesk.Revit.UI;
using Talrovel.Common.ImageRepository;
using MessageBox = System.Windows.MessageBox;

namespace Talrovel.Revit.Ralmeria.Ribbon
{
	public class RibbonFactory
	{
		/// <summary>
		/// Static, so the cache lasts for the process and is shared by every instance.
		/// </summary>
		private static readonly List<string> Tabs = new List<string>();
		private static readonly Dictionary<string, RibbonPanel> Groups = new Dictionary<string, RibbonPanel>();
		private const string RibbonTag = "Ribbon";
		private const string GroupTag = "Group";
		private const string CommandTag = "Command";
		private const string NameAttribute = "Name";
		private const string ButtonNameAttribute = "buttonName";
		private const string CommandNameAttribute = "commandName";
		private const string DispalyNameAttribute = "displayName";
		private const string TooltipAttribute = "toolTip";
		private const string ImageAttribute = "image";

		/// <summary>
		/// Adds the tabs, panels and buttons that the ribbon file describes: each Ribbon element is a
		/// tab, each Group in it a panel, each Command a button that runs the command class of the
		/// plug-in assembly, with its image from the icons folder.
		/// </summary>
		public void CreateRibbon(UIControlledApplication application, string ribbonResource, string iconsFolder, string assemblyPath)
		{
			var document = XDocument.Load(ribbonResource);
			// Matches Ribbon elements at any depth of the document.
			foreach (var ribbon in document.XPathSelectElements("//" + RibbonTag))
			{
				var tabName = GetAttribute(ribbon, NameAttribute);
				if (!Tabs.Contains(tabName))
				{
					application.CreateRibbonTab(tabName);
					Tabs.Add(tabName);
				}

				// Only direct Group children of a Ribbon are read, and below them only direct
				// Command children.
				foreach (var group in ribbon.Elements(GroupTag))
				{
					// Joining the tab and group names, for example Tools/Export, gives groups with
					// the same name on different tabs their own panels.
					var groupKey = tabName + "/" + GetAttribute(group, NameAttribute);
					if (!Groups.TryGetValue(groupKey, out var panel))
					{
						panel = application.CreateRibbonPanel(tabName, GetAttribute(group, NameAttribute));
						Groups.Add(groupKey, panel);
					}

					foreach (var command in group.Elements(CommandTag))
					{
						// Any exception while building or adding one button shows a message box
						// titled with the button name. The loop then moves on to the next command.
						try
						{
							var buttonData = new PushButtonData(
								GetAttribute(command, ButtonNameAttribute),
								GetAttribute(command, DispalyNameAttribute),
								assemblyPath,
								GetAttribute(command, CommandNameAttribute))
							{
								ToolTip = GetAttribute(command, TooltipAttribute)
							};
							var image = System.IO.Path.Combine(iconsFolder, GetAttribute(command, ImageAttribute));
							// Without an image attribute, Combine yields the folder itself, so the
							// length check skips it. A missing file leaves the button without a
							// large image.
							if (GetAttribute(command, ImageAttribute).Length > 0 && System.IO.File.Exists(image))
							{
								// new Uri needs an absolute path here; a relative one throws and
								// lands in the catch below.
								buttonData.LargeImage = new System.Windows.Media.Imaging.BitmapImage(new Uri(image));
							}
							panel.AddItem(buttonData);
						}
						catch (Exception e)
						{
							MessageBox.Show(e.Message, GetAttribute(command, ButtonNameAttribute));
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty string, never null, so callers can use Length and concatenation
		/// directly.
		/// </summary>
		private string GetAttribute(XElement command, string buttonNameAttribute)
		{
			var attribute = command.Attribute(XName.Get(buttonNameAttribute));
			return attribute != null ? attribute.Value : string.Empty;
		}
	}
}
