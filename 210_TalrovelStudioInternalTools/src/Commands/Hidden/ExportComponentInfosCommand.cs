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

    /// <summary>
    /// Builds Symbols.xml on the desktop as a tree: root node, one node per trade, one per
    /// non-empty component group, one per component, plus an "Ungemappt" entry in each group.
    /// </summary>
    private void SymbolInfoToTextFile()
    {
        var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Symbols.xml");
        var xmlDocument = new XmlDocument();
        // Fixed header the output file starts from; the generated nodes are appended under the
        // document element after GeneralInfo.
        xmlDocument.LoadXml("<?xml version=\"1.0\"?>\r\n<ExtDataSource>\r\n  <GeneralInfo>\r\n    <Title>Talrovel Calhydra</Title>\r\n    <InfoLine1>...</InfoLine1>\r\n    <InfoLine2>...</InfoLine2>\r\n  </GeneralInfo>\r\n</ExtDataSource>");
        var documentElement = xmlDocument.DocumentElement;
        var parentElement = AddElement(xmlDocument, documentElement, "DataNode", "");
        AddElement(xmlDocument, parentElement, "Text", "Calhydra");
        AddElement(xmlDocument, parentElement, "Value", "");
        AddElement(xmlDocument, parentElement, "Description", "Calhydra");
        var parentElement2 = AddElement(xmlDocument, parentElement, "DataNodes", "");
        foreach (var gewerkId in _gewerke)
        {
            var parentElement3 = AddElement(xmlDocument, parentElement2, "DataNode", "");
            var gewerkName = GetGewerkName(gewerkId);
            AddElement(xmlDocument, parentElement3, "Text", "Talrovel " + gewerkName + " Bauteile");
            AddElement(xmlDocument, parentElement3, "Value", "");
            AddElement(xmlDocument, parentElement3, "Description", "Talrovel " + gewerkName + " Bauteile");
            // Groups are looked up by the German trade name, so GetGewerkName must return the same
            // key the repository uses.
            foreach (var bauteilGruppe in _bauteilRepository.GewerksBauteilGruppen[gewerkName])
            {
                // Keeps only visible components whose id does not contain "CLASSIC" and that sit
                // on a layer of this trade.
                var array = bauteilGruppe.BauteilIds
                    .Select(bauteil => _bauteilRepository.GetComponent(bauteil))
                    .Where(component => component != null
                                        && component.Symbol != null
                                        && component.Symbol.Visible
                                        && !component.Id.ToString().Contains("CLASSIC")
                                        && IsValidForGewerk(component, gewerkId))
                    .ToArray();
                // Groups with no remaining components get no node at all.
                if (!array.Any())
                {
                    continue;
                }

                // Numbering starts at 1 again for each group, so a group with 3 components lists
                // "1.", "2.", "3.".
                var num = 1;
                var node = xmlDocument.CreateNode(XmlNodeType.Element, "DataNode", "");
                node.InnerText = "";
                parentElement3.AppendChild(node);
                AddElement(xmlDocument, node, "Text", $"Bauteilgruppe \"{bauteilGruppe.Name}\": {array.Length} Bauteile");
                AddElement(xmlDocument, node, "Value", "");
                AddElement(xmlDocument, node, "Description", $"Bauteilgruppe \"{bauteilGruppe.Name}\": {array.Length} Bauteile");
                var parentElement4 = AddElement(xmlDocument, node, "DataNodes", "");

                XmlNode node2;
                foreach (var bauteil2 in array)
                {
                    var node3 = AddElement(xmlDocument, parentElement4, "DataNode", "");
                    AddElement(xmlDocument, node3, "Text", $"{num:D}. {bauteil2.Name}");
                    AddElement(xmlDocument, node3, "Value", bauteil2.Id!.ToString());
                    AddElement(xmlDocument, node3, "Description", bauteil2.Name);
                    num++;
                }

                // Each group ends with an "UNMAPPED" entry placed after the real components.
                node2 = xmlDocument.CreateNode(XmlNodeType.Element, "DataNode", "");
                node2.InnerText = "";
                parentElement4.AppendChild(node2);
                AddElement(xmlDocument, node2, "Text", "Ungemappt");
                AddElement(xmlDocument, node2, "Value", "UNMAPPED");
                AddElement(xmlDocument, node2, "Description", "Mit Doppelklick zuordnen...");
            }
        }

        var stringBuilder = new StringBuilder();
        var settings = new XmlWriterSettings
        {
            Indent = true,
            IndentChars = "  ",
            NewLineChars = "\r\n",
            NewLineHandling = NewLineHandling.Replace
        };
        // The writer must be disposed before the builder is read, otherwise buffered output may be
        // missing.
        using (var w = XmlWriter.Create(stringBuilder, settings))
        {
            xmlDocument.Save(w);
        }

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

    /// <summary>
    /// Maps the three exported trades to the group keys; any other value falls back to its enum
    /// name.
    /// </summary>
    private string GetGewerkName(GewerkId gewerkId)
    {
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
        var xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, name, "");
        xmlNode.InnerText = value;
        parentElement.AppendChild(xmlNode);
        return xmlNode;
    }
}
