using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Xml.Linq;
using System.Xml.XPath;
using Autodesk.Revit.UI;
using Talrovel.ImageRepository;
using MessageBox = System.Windows.MessageBox;

namespace Talrovel.Revit.Ralmeria.Ribbon
{
	public class RibbonFactory
	{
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

		private string GetAttribute(XElement command, string buttonNameAttribute)
		{
			var attribute = command.Attribute(XName.Get(buttonNameAttribute));
			return attribute != null ? attribute.Value : string.Empty;
		}
	}
}
