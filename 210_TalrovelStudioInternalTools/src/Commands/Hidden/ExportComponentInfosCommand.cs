/*
 * Writes Symbols.xml to the desktop as an ExtDataSource tree whose DataNode entries nest trade,
 * component group and component, each with Text, Value and Description children. It covers the
 * three trades in _gewerke. A component is kept only when it exists, has a visible symbol, carries
 * no CLASSIC in its ID and has a symbol layer belonging to the trade; groups left empty are
 * skipped. The tree is built in memory with AddElement and then written out indented, with CRLF
 * line breaks.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Engine.CommandModel;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Talrovel.Studio.InternalTools.Commands.Hidden;

[CommandRegistration("ExportComponentInfos", Hidden = true)]
internal class ExportComponentInfosCommand : CadEntityCommand
{
    private readonly ComponentRepository _bauteilRepository;

    private readonly GewerkId[] _gewerke = new[]
    {
        GewerkId.TW, GewerkId.AW, GewerkId.HZ
    };

    public ExportComponentInfosCommand()
    {
        _bauteilRepository = ComponentRepository.DefaultInstance;
    }

    public override void ExecuteNonInteractive()
    {
        SymbolInfoToTextFile();
    }

    private void SymbolInfoToTextFile()
    {
        var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Symbols.xml");
        var xmlDocument = new XmlDocument();
        // The fixed header supplies the ExtDataSource root and GeneralInfo; every DataNode below
        // is appended to that root.
        xmlDocument.LoadXml("<?xml version=\"1.0\"?>\r\n<ExtDataSource>\r\n  <GeneralInfo>\r\n    <Title>Talrovel Calhydra</Title>\r\n    <InfoLine1>...</InfoLine1>\r\n    <InfoLine2>...</InfoLine2>\r\n  </GeneralInfo>\r\n</ExtDataSource>");
        var documentElement = xmlDocument.DocumentElement;
        // A single top-level DataNode holds one DataNode per trade inside its DataNodes child.
        var rootNode = AddElement(xmlDocument, documentElement, "DataNode", "");
        AddElement(xmlDocument, rootNode, "Text", "Calhydra");
        AddElement(xmlDocument, rootNode, "Value", "");
        AddElement(xmlDocument, rootNode, "Description", "Calhydra");
        var tradeNodes = AddElement(xmlDocument, rootNode, "DataNodes", "");
        foreach (var gewerkId in _gewerke)
        {
            var tradeNode = AddElement(xmlDocument, tradeNodes, "DataNode", "");
            var gewerkName = GetGewerkName(gewerkId);
            AddElement(xmlDocument, tradeNode, "Text", "Talrovel " + gewerkName + " Bauteile");
            AddElement(xmlDocument, tradeNode, "Value", "");
            AddElement(xmlDocument, tradeNode, "Description", "Talrovel " + gewerkName + " Bauteile");
            // Groups are looked up by the German trade name from GetGewerkName; for example, HZ
            // uses the key "Heizung", not the enum value.
            foreach (var bauteilGruppe in _bauteilRepository.GewerksBauteilGruppen[gewerkName])
            {
                // Null components and those failing any filter are dropped before counting, so the
                // count in the group text matches the component nodes written.
                var components = bauteilGruppe.BauteilIds
                    .Select(bauteil => _bauteilRepository.GetComponent(bauteil))
                    .Where(component => component != null
                                        && component.Symbol != null
                                        && component.Symbol.Visible
                                        && !component.Id.ToString().Contains("CLASSIC")
                                        && IsValidForGewerk(component, gewerkId))
                    .ToArray();
                if (!components.Any())
                {
                    continue;
                }

                // Numbering restarts at 1 for each group, so the third kept component gets the
                // Text "3. " followed by its name.
                var componentNumber = 1;
                var groupNode = xmlDocument.CreateNode(XmlNodeType.Element, "DataNode", "");
                groupNode.InnerText = "";
                tradeNode.AppendChild(groupNode);
                AddElement(xmlDocument, groupNode, "Text", $"Bauteilgruppe \"{bauteilGruppe.Name}\": {components.Length} Bauteile");
                AddElement(xmlDocument, groupNode, "Value", "");
                AddElement(xmlDocument, groupNode, "Description", $"Bauteilgruppe \"{bauteilGruppe.Name}\": {components.Length} Bauteile");
                var componentNodes = AddElement(xmlDocument, groupNode, "DataNodes", "");

                XmlNode unmappedNode;
                foreach (var component in components)
                {
                    var componentNode = AddElement(xmlDocument, componentNodes, "DataNode", "");
                    AddElement(xmlDocument, componentNode, "Text", $"{componentNumber:D}. {component.Name}");
                    AddElement(xmlDocument, componentNode, "Value", component.Id!.ToString());
                    AddElement(xmlDocument, componentNode, "Description", component.Name);
                    componentNumber++;
                }

                // After the components, each group gets one extra Ungemappt entry with the Value
                // UNMAPPED. It is not included in the count, so a group of 4 components has 5
                // DataNode children.
                unmappedNode = xmlDocument.CreateNode(XmlNodeType.Element, "DataNode", "");
                unmappedNode.InnerText = "";
                componentNodes.AppendChild(unmappedNode);
                AddElement(xmlDocument, unmappedNode, "Text", "Ungemappt");
                AddElement(xmlDocument, unmappedNode, "Value", "UNMAPPED");
                AddElement(xmlDocument, unmappedNode, "Description", "Mit Doppelklick zuordnen...");
            }
        }

        // Saving through an XmlWriter with these settings re-indents the whole tree with two
        // spaces and CRLF, including the header parsed from the fixed string.
        var stringBuilder = new StringBuilder();
        var settings = new XmlWriterSettings
        {
            Indent = true,
            IndentChars = "  ",
            NewLineChars = "\r\n",
            NewLineHandling = NewLineHandling.Replace
        };
        using (var w = XmlWriter.Create(stringBuilder, settings))
        {
            xmlDocument.Save(w);
        }

        // File.WriteAllText overwrites any existing Symbols.xml.
        File.WriteAllText(path, stringBuilder.ToString());
    }

    /// <summary>
    /// A component counts for a trade when at least one of its symbol layers equals the string form
    /// of a TalrovelID among that trade's layers; a missing symbol gives false.
    /// </summary>
    private bool IsValidForGewerk(IComponent component, GewerkId gewerk)
    {
        var layers = LogicalLayers.Instance.GetGewerkSpecificLayers(gewerk, false);
        return component.Symbol != null && component.Symbol!.Layers.Any((l) => layers.Any((ll) => ll.TalrovelID.ToString() == l));
    }

    private string GetGewerkName(GewerkId gewerkId)
    {
        // Only the three trades in _gewerke get a German name; any other value falls back to its
        // enum name.
        return gewerkId switch
        {
            GewerkId.TW => "Trinkwasser",
            GewerkId.AW => "Abwasser",
            GewerkId.HZ => "Heizung",
            _ => gewerkId.ToString(),
        };
    }

    private static XmlNode AddElement(XmlDocument xmlDocument, XmlNode parentElement, string name, string value)
    {
        // Elements are created without a namespace, and an empty value leaves the element empty.
        // The new node is returned so that callers can nest further elements under it.
        var xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, name, "");
        xmlNode.InnerText = value;
        parentElement.AppendChild(xmlNode);
        return xmlNode;
    }
}
