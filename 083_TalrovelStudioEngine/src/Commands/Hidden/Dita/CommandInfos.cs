using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace Talrovel.Studio.Engine.Commands.Hidden.Dita
{
    /// <summary>
    /// Sammelt je Befehlsname, was die Studio-Kommandos, die Dita-Hilfeseiten und die Toolbars über den Befehl wissen
    /// (für <see cref="ShowCommandSummary"/>). Die Befehle stehen in der Reihenfolge, in der sie zuerst genannt wurden.
    /// </summary>
    class CommandInfos
    {
        private readonly Dictionary<string, CommandInfo> _commandInfos = new Dictionary<string, CommandInfo>(StringComparer.OrdinalIgnoreCase);

        public List<CommandInfo> CommandList { get; } = new List<CommandInfo>();

        /// <summary>
        /// Liefert den Eintrag des Befehls; ein noch unbekannter Befehl wird mit der nächsten Nummer angehängt. Dita-Dateinamen
        /// unterscheiden keine Groß-/Kleinschreibung, daher auch die Befehlsnamen hier nicht.
        /// </summary>
        public CommandInfo AddCommandInfo(string befehlsName)
        {
            if (!_commandInfos.TryGetValue(befehlsName, out var commandInfo))
            {
                commandInfo = new CommandInfo { Index = CommandList.Count + 1, BefehlsName = befehlsName };
                _commandInfos.Add(befehlsName, commandInfo);
                CommandList.Add(commandInfo);
            }

            return commandInfo;
        }
    }

    class CommandInfo
    {
        public int Index { get; set; }
        public string BefehlsName { get; set; }
        public bool IsHidden { get; set; }
        public string IsHiddenDisplay => IsHidden ? "Hidden" : "";
        public bool IsStudioCommand { get; set; }
        public bool IsDitaCommand { get; set; }
        public bool IsToolbarCommand { get; set; }

        /// <summary>
        /// Die Quellen, die den Befehl kennen: Studio-Kommando, Dita-Seite, Toolbar.
        /// </summary>
        public string OwnerDisplay => string.Join(",", new[] { IsStudioCommand ? "Studio" : null, IsDitaCommand ? "Dita" : null, IsToolbarCommand ? "Toolbar" : null }.Where(o => o != null));

        public string CommandMenüText { get; set; }
        public string CommandToolTip { get; set; }
        public string CommandCategory { get; set; }
        public string ToolbarMenu { get; set; }
        public string ToolbarPanel { get; set; }
        public string ToolbarToolbar { get; set; }
        public string ToolbarStatus { get; set; }
        public XmlNode DitaTitleNode { get; set; }
        public XmlNode DitaDescriptionNode { get; set; }
        public XmlNode SchaltflächenImageNode { get; set; }

        // Line breaks and tabs of the topic texts would split the tab-separated output line.
        public string DitaTitle => DitaTitleNode == null ? null : Regex.Replace(DitaTitleNode.InnerText, @"\s+", " ").Trim();
        public string DitaDescription => DitaDescriptionNode == null ? null : Regex.Replace(DitaDescriptionNode.InnerText, @"\s+", " ").Trim();
        public string DitaImagePath => SchaltflächenImageNode?.Attributes?["href"]?.Value;
    }
}
