/*
 * Exports heating components as three catalogue XML files plus one graphic XML file per component,
 * driven by an embedded definition document that assigns each component ID to one of the groups
 * startbauteile, einbauteile, apparate or hidden. GetUserInput stores the chosen folder in _path.
 * ExecuteNonInteractive then checks every component of every trade against the definitions and
 * throws before writing anything if one is unlisted or listed twice. For each of the three groups,
 * WriteComponents walks the Heizung component groups and keeps the components listed in that
 * group. It writes their connections, with media derived from layer names through
 * GetConnectionMedium and GetMedium, and puts their graphics in a subfolder named after the group.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Talrovel.Api.Upw;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Studio.Engine.CommandModel;
using Forms = System.Windows.Forms;

namespace Talrovel.Studio.InternalTools.Commands.Bausoft
{
    [CommandRegistration("ExportBausoft", Hidden = true)]
    internal class ExportBausoftCommand : StudioCommand
    {
        private readonly IComponentRepository _componentRepository;
        private readonly IBauteilGruppenRepository _bauteilGruppenRepository;
        /// <summary>
        /// Loaded once in the constructor and only read afterwards. If the embedded resource is
        /// missing it stays empty, every lookup fails, and ValidateComponents reports each
        /// component as unlisted.
        /// </summary>
        private readonly XmlDocument _componentDefinitions = new XmlDocument();
        /// <summary>
        /// Set by GetUserInput. While it is still empty, Path.Combine yields bare file names, so
        /// output would land relative to the current directory.
        /// </summary>
        private string _path = string.Empty;

        public ExportBausoftCommand(IBauteilGruppenRepository bauteilGruppenRepository, IComponentRepository componentRepository)
        {
            _bauteilGruppenRepository = bauteilGruppenRepository;
            _componentRepository = componentRepository;

            // The resource name is this class's namespace followed by
            // ".bausoftComponentDefinitions.xml", so the file has to be embedded under that
            // namespace to be found.
            var componentDefinitions = GetType().Assembly.GetManifestResourceStream($"{typeof(ExportBausoftCommand).Namespace}.bausoftComponentDefinitions.xml");

            if (componentDefinitions != null)
            {
                _componentDefinitions.Load(componentDefinitions);
            }
        }

        public override void ExecuteNonInteractive()
        {
            // Runs before any file is written, so a definition mismatch aborts the whole export.
            ValidateComponents();

            // Validation covers all trades, but only this trade's groups are exported; the name is
            // the key into GewerksBauteilGruppen.
            const string gewerkId = "Heizung";

            WriteComponents(gewerkId, Path.Combine(_path, $"Startbauteile.xml"), "startbauteile");
            WriteComponents(gewerkId, Path.Combine(_path, $"Einbauteile.xml"), "einbauteile");
            WriteComponents(gewerkId, Path.Combine(_path, $"Apparate.xml"), "apparate");
        }

        public override bool GetUserInput()
        {
            var folderBrowser = new Forms.FolderBrowserDialog
            {
                Description = "Bausoft Symbol Export"
            };

            // Only an OK result stores a folder and lets the command continue; cancelling returns
            // false.
            if (folderBrowser.ShowDialog() == Forms.DialogResult.OK)
            {
                _path = folderBrowser.SelectedPath;
                return true;
            }

            return false;
        }

        private void AppendAttribute(XmlNode node, String name, String value)
        {
            // Relies on the node belonging to a document, as every element built in
            // WriteComponents does.
            var attr = node.OwnerDocument.CreateAttribute(name);
            attr.Value = value;
            node.Attributes.Append(attr);
        }

        private String[] GetConnectionMedium(List<String> connectionLayers, IEnumerable<String> bauteilLayers)
        {
            // A connection whose only layer is ALL, in any case, takes the media of the whole
            // symbol instead. For example, connection layers ["all"] with symbol layers ["VL",
            // "RL"] give FlowHeating and ReturndHeating. With more than one layer, ALL is kept by
            // GetMedium as a literal entry.
            if (connectionLayers.Count == 1 && connectionLayers[0].ToUpper() == "ALL")
                return GetMedium(bauteilLayers);

            return GetMedium(connectionLayers);
        }

        private String[] GetMedium(IEnumerable<String> layers)
        {
            var medium = new List<string>();

            foreach (var layer in layers)
            {
                // Each layer name is compared upper-cased and mapped to the string form of a
                // UpwMedium member, or to a fixed literal for TMW, ALL, SELF and NG. The input's
                // order and duplicates are kept.
                switch (layer.ToUpper())
                {
                    case "KW":
                        medium.Add(UpwMedium.Component.ToString());
                        break;

                    case "WW":
                        medium.Add(UpwMedium.Warm.ToString());
                        break;

                    case "ZK":
                        medium.Add(UpwMedium.Circulation.ToString());
                        break;
                    case "CC":
                        medium.Add(UpwMedium.CoolCold.ToString());
                        break;

                    case "AB":
                        medium.Add(UpwMedium.Waste.ToString());
                        break;
                    case "NPW":
                        medium.Add(UpwMedium.EmergencyShower.ToString());
                        break;

                    case "HYDR":
                        medium.Add(UpwMedium.Hydromedia.ToString());
                        break;
                    case "SW":
                        medium.Add(UpwMedium.SanitaryWaste.ToString());
                        break;
                    case "RW":
                        medium.Add(UpwMedium.RainWater.ToString());
                        break;

                    case "TMW":
                        medium.Add("TMW");
                        break;
                    case "AMW":
                        medium.Add(UpwMedium.MotorcarWash.ToString());
                        break;

                    case "VL":
                        medium.Add(UpwMedium.FlowHeating.ToString());
                        break;
                    case "RL":
                        medium.Add(UpwMedium.ReturndHeating.ToString());
                        break;
                    case "KVL":
                        medium.Add(UpwMedium.BaseHeating.ToString());
                        break;
                    case "KRL":
                        medium.Add(UpwMedium.ReturnBaseHeating.ToString());
                        break;
                    case "EH":
                        medium.Add(UpwMedium.ElectricHeating.ToString());
                        break;
                    case "ALL":
                        medium.Add("ALL");
                        break;
                    case "SELF":
                        medium.Add("SELF");
                        break;

                    case "LT":
                        medium.Add(UpwMedium.Cooling.ToString());
                        break;
                    case "FT":
                        medium.Add(UpwMedium.DistrictCooling.ToString());
                        break;
                    case "DR":
                        medium.Add(UpwMedium.Drainage.ToString());
                        break;
                    case "NE":
                        medium.Add(UpwMedium.Neutralization.ToString());
                        break;
                    case "NG":
                        medium.Add("NG");
                        break;
                    // Unmapped names pass through upper-cased, so ["vl", "xy"] yields
                    // FlowHeating's string followed by "XY".
                    default:
                        medium.Add(layer.ToUpper());
                        break;
                }
            }

            // An empty layer list still yields one entry, the Unknown medium, so callers never get
            // an empty array.
            if (!medium.Any())
                medium.Add(UpwMedium.Unknown.ToString());

            return medium.ToArray();
        }

        private bool IsInBauSoftComponentGroup(IComponent component, String groupName)
        {
            // Matches the component ID, as a string, against component/@id under the
            // componentGroup whose id is groupName. Returns true when at least one such node
            // exists.
            return _componentDefinitions.SelectSingleNode($"bausoftComponentDefinition/componentGroup[@id='{groupName}']/component[@id='{component.Id}']") != null;
        }

        private void ValidateComponents()
        {
            var errorMessages = new List<string>();

            foreach (var bauteilGruppen in _bauteilGruppenRepository.GewerksBauteilGruppen)
            {
                foreach (var bauteilGruppe in bauteilGruppen.Value)
                {
                    foreach (var bauteilId in bauteilGruppe.BauteilIds)
                    {
                        var bauteil = _componentRepository.GetComponent(bauteilId);

                        // Counts membership across all four definition groups. The hidden group is
                        // included so that components which are defined but never exported still
                        // pass.
                        int count = 0;

                        if (IsInBauSoftComponentGroup(bauteil, "startbauteile"))
                        {
                            count++;
                        }

                        if (IsInBauSoftComponentGroup(bauteil, "einbauteile"))
                        {
                            count++;
                        }

                        if (IsInBauSoftComponentGroup(bauteil, "apparate"))
                        {
                            count++;
                        }

                        if (IsInBauSoftComponentGroup(bauteil, "hidden"))
                        {
                            count++;
                        }

                        // Exactly one group is required. Zero groups and more than one each add a
                        // message, and checking goes on so that all problems are reported
                        // together.
                        if (count == 0)
                        {
                            errorMessages.Add($"Bauteil '{bauteil.Id}' ist nicht in der 'bausoftComponentDefinition.xml' Datei gelistet.");
                        }

                        if (count > 1)
                        {
                            errorMessages.Add($"Bauteil '{bauteil.Id}' ist mehrfach in der 'bausoftComponentDefinition.xml' Datei gelistet.");
                        }
                    }
                }
            }

            if (errorMessages.Any())
            {
                // The messages are joined with newlines into one exception, which stops
                // ExecuteNonInteractive before WriteComponents runs.
                throw new Exception(string.Join("\n", errorMessages));
            }
        }

        private void WriteComponents(String gewerkId, String filename, String groupName)
        {
            XmlDocument doc = new XmlDocument();

            XmlElement catalog = doc.CreateElement("Catalogue");

            // Each component group of the trade becomes a Group entry keyed by its name. Items are
            // added to it only for components listed under groupName.
            foreach (var bauteilGruppe in _bauteilGruppenRepository.GewerksBauteilGruppen[gewerkId])
            {
                XmlElement group = doc.CreateElement("Entry");
                AppendAttribute(group, "Type", "Group");
                AppendAttribute(group, "Key", bauteilGruppe.Name);

                foreach (var bauteilId in bauteilGruppe.BauteilIds)
                {
                    IComponent component = _componentRepository.GetComponent(bauteilId);

                    if (!IsInBauSoftComponentGroup(component, groupName))
                        continue;

                    XmlElement bauteilEntry = doc.CreateElement("Entry");
                    AppendAttribute(bauteilEntry, "Type", "Item");
                    AppendAttribute(bauteilEntry, "Key", component.Id.ToString());
                    AppendAttribute(bauteilEntry, "Label", component.Name);
                    AppendAttribute(bauteilEntry, "DisplayName", component.Name);
                    AppendAttribute(bauteilEntry, "HeightOverFloor", "0");
                    // SingleOrDefault gives null when no graphic has the ID 3D and throws when
                    // more than one does.
                    var graphic3d = component.Symbol.Graphics.SingleOrDefault(g => g.Id == "3D");
                    // Without a 3D graphic, connections stays null, so the item gets no Anschluss
                    // children and an empty Medium attribute.
                    Connection[] connections = graphic3d?.Elements.OfType<Connection>().ToArray();

                    var medium = new List<String>();

                    if (connections != null)
                    {
                        foreach (var connection in connections)
                        {
                            var cMedium = GetConnectionMedium(connection.Layers, component.Symbol.Layers);

                            var cEntry = doc.CreateElement("Anschluss");
                            AppendAttribute(cEntry, "Key", connection.Id);
                            AppendAttribute(cEntry, "Medium", String.Join(";", cMedium));
                            AppendAttribute(cEntry, "Type", connection.Type.ToString());

                            // Insertion point coordinates are scaled by 1000 and written with the
                            // invariant culture, so the decimal separator is always a dot; X =
                            // 0.25 becomes "250".
                            AppendAttribute(cEntry, "Matrix01", (connection.InsertionPoint.X * 1000).ToString(CultureInfo.InvariantCulture));
                            AppendAttribute(cEntry, "Matrix02", (connection.InsertionPoint.Y * 1000).ToString(CultureInfo.InvariantCulture));
                            AppendAttribute(cEntry, "Matrix03", (connection.InsertionPoint.Z * 1000).ToString(CultureInfo.InvariantCulture));

                            medium.AddRange(cMedium);
                            bauteilEntry.AppendChild(cEntry);
                        }
                    }

                    // The item's Medium is the union of all connection media without repeats, in
                    // first-seen order. Connections with FlowHeating and with
                    // FlowHeating;ReturndHeating give FlowHeating;ReturndHeating.
                    AppendAttribute(bauteilEntry, "Medium", String.Join(";", medium.Distinct()));
                    group.AppendChild(bauteilEntry);

                    // The graphic subfolder is named after groupName and is created the first time
                    // a kept item finds it missing.
                    var path = Path.Combine(_path, groupName);

                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    // A component without a "3D" graphic gets no graphic file.
                    if (graphic3d != null)
                        WriteGraphic(component, path);
                }

                // Attributes are not child nodes, so a group with no kept items has no children
                // and is left out of the catalogue.
                if (group.HasChildNodes)
                {
                    catalog.AppendChild(group);
                }
            }

            doc.AppendChild(catalog);

            // The declaration goes in front of the root. XmlDocument.Save to a file name writes
            // with the encoding the declaration names, here Windows-1252.
            doc.InsertBefore(doc.CreateXmlDeclaration("1.0", "Windows-1252", string.Empty), catalog);

            doc.Save(filename);
        }

        private void WriteGraphic(IComponent bauteil, String path)
        {
            // Single matches the caller's SingleOrDefault check, which calls this method only when
            // exactly one 3D graphic exists.
            var graphic3d = bauteil.Symbol.Graphics.Single(g => g.Id == "3D");

            // The model graphic is mapped to the persistence Graphic type, which is the type the
            // XmlSerializer below is built for.
            var persistedGraphic = XmlPersistenceManager.Mapper.Map<Talrovel.Core.BauteilLibrary.Persistence.Graphic>(graphic3d);

            var filename = System.IO.Path.Combine(path, $"{bauteil.Id}.xml");

            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Talrovel.Core.BauteilLibrary.Persistence.Graphic));

            // FileMode.Create overwrites an existing file for the same component ID.
            using (var writer = new FileStream(filename, FileMode.Create))
            {
                serializer.Serialize(writer, persistedGraphic);
            }
        }
    }
}
