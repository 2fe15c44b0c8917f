/*
 * Writes DITA map skeletons of the command layout of the first toolbar set into a desktop folder.
 * There is one map each for the main menu, all toolbars and the status bar, plus one map per tool
 * panel. The folder is emptied when the command object is constructed. Each map is built in the
 * shared _lines list: AddHead starts a new list, AddCommandRekursiv adds nested topicheads and
 * topicrefs, and AddBottom closes the map and writes it, so these three calls must follow one
 * another for each map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Common.WPF.ToolBars.Model;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Engine.Commands.Hidden;

/// <summary>
/// Über diese Klasse wird eine Map-Struktur der Menüs, Toolbars, Panels und Statusleiste erzeugt. Die Map müss manuell im XML-Editor angepasst werden.
/// </summary>
[CommandRegistration("CreateDitaMaps", Hidden = true)]
internal class CreateDitaMapsCommand : CreateDitaCommand
{
    /// <summary>
    /// Created and emptied in the constructor, so the folder is cleared as soon as an instance
    /// exists, before ExecuteNonInteractive runs.
    /// </summary>
    private readonly string _targetHelpFileFolder;
    private List<string> _lines;

    public CreateDitaMapsCommand()
    {
        _targetHelpFileFolder = CreateTargetHelpFileFolder();
    }

    public override void ExecuteNonInteractive()
    {
        // The maps are written in this order: tb_Menu, tb_Toolbar, tb_Statusbar, then one tbp_
        // file per panel. First throws if no toolbar set exists.
        ToolbarSet toolbarSet = ToolBarService.Instance.ToolbarSets.First();
        AddMenus(toolbarSet);
        AddToolbars(toolbarSet);
        AddStatusbar(toolbarSet);
        AddPanels(toolbarSet);
    }

    /// <summary>
    /// Discards any previous lines. When writeNavTitle is true, an opening topichead is added that
    /// AddBottom must close by being called with the same flag.
    /// </summary>
    private void AddHead(string head, bool writeNavTitle = true)
    {
        _lines = new List<string>
        {
            @"<?xml version=""1.0"" encoding=""UTF-8""?>",
            @"<!DOCTYPE map PUBLIC ""-//OASIS//DTD DITA Map//EN"" ""map.dtd"">",
            @"<map xml:lang = ""de-DE"">",
            $"<title>{head}</title>"
        };
        if (writeNavTitle)
        {
            _lines.Add($@"<topichead navtitle = ""{head}"">");
        }
    }

    /// <summary>
    /// Example: prefix "tbp" with panel "Zeichnen | Linien 2.0" gives
    /// "tbp_Zeichnen_Linien_2_0.ditamap", and ReplaceUmlaute is then applied to the whole name.
    /// </summary>
    private void AddBottom(string preFix, string toolbarType, bool writeNavTitle = true)
    {
        if (writeNavTitle)
        {
            _lines.Add(@"</topichead>");
        }

        _lines.Add(@"</map>");
        var editedToolbarType = GetPurgedString(toolbarType);
        var fileName = $"{preFix}_{editedToolbarType}.ditamap";
        File.WriteAllLines(Path.Combine(_targetHelpFileFolder, ReplaceUmlaute(fileName)), _lines, Encoding.UTF8);
    }

    private void AddMenus(ToolbarSet toolbarSet)
    {
        const string head = "Menu";
        TalrovelMenu mainMenu = toolbarSet.MainMenu;
        AddHead(head);
        AddCommandRekursiv(mainMenu);
        AddBottom("tb", head);
    }

    private void AddToolbars(ToolbarSet toolbarSet)
    {
        const string head = "Toolbar";
        ToolBarCollection toolbarCollection = toolbarSet.ToolBars;
        AddHead(head);

        foreach (TalrovelToolBar toolBar in toolbarCollection)
        {
            _lines.Add($@"<topichead navtitle = ""{toolBar.FullName}"">");
            AddCommandRekursiv(toolBar);
            _lines.Add(@"</topichead>");
        }

        AddBottom("tb", head);
    }

    private void AddPanels(ToolbarSet toolbarSet)
    {
        foreach (TalrovelToolPanel toolPanel in toolbarSet.ToolBarPanels)
        {
            AddHead(toolPanel.FullName, writeNavTitle: false);
            AddCommandRekursiv(toolPanel);
            AddBottom("tbp", toolPanel.FullName, writeNavTitle: false);
        }
    }
    private void AddStatusbar(ToolbarSet toolbarSet)
    {
        const string head = "Statusbar";
        ToolbarItemContainerCollection<TalrovelStatusPanel> statusbarCollection = toolbarSet.StatusBarPanels;
        AddHead(head);

        foreach (TalrovelStatusPanel statusbar in statusbarCollection)
        {
            _lines.Add($@"<topichead navtitle = ""{statusbar.FullName}"">");
            AddCommandRekursiv(statusbar);
            _lines.Add(@"</topichead>");
        }

        AddBottom("tb", head);
    }

    /// <summary>
    /// Nested collections become a topichead named by DisplayName and are walked recursively; other
    /// items with a blank ID produce nothing. DitaPostfixes is split on ';' and blank parts are
    /// skipped, so ID "Kreis" with "a;;b" gives Kreis_a.dita and Kreis_b.dita. A value holding only
    /// ";" yields no topicref at all.
    /// </summary>
    private void AddCommandRekursiv(ToolbarItemCollection toolbarItemCollection)
    {
        foreach (var toolBarItem in toolbarItemCollection.Items)
        {
            if (toolBarItem is ToolbarItemCollection itemCollection)
            {
                _lines.Add($@"<topichead navtitle = ""{itemCollection.DisplayName}"">");
                AddCommandRekursiv(itemCollection);
                _lines.Add(@"</topichead>");
                continue;
            }

            if (!string.IsNullOrWhiteSpace(toolBarItem.ID))
            {
                if (!string.IsNullOrEmpty(toolBarItem.DitaPostfixes))
                {
                    foreach (var ditaPostfix in toolBarItem.DitaPostfixes.Split(';')
                                 .Where(id => !string.IsNullOrWhiteSpace(id)).ToArray())
                    {
                        _lines.Add(
                            $@"<topicref href = ""Talrovel_Studio/Befehlsuebersicht/Topics/{ReplaceUmlaute(toolBarItem.ID)}_{ditaPostfix}.dita""/>");
                    }
                }
                else
                {
                    _lines.Add(
                       $@"<topicref href = ""Talrovel_Studio/Befehlsuebersicht/Topics/{ReplaceUmlaute(toolBarItem.ID)}.dita""/>");
                }
            }
        }
    }

    /// <summary>
    /// " | " must be replaced before single spaces, otherwise it would turn into "_|_".
    /// </summary>
    private string GetPurgedString(string name)
    {
        return name.Replace(" | ", "_").Replace(" ", "_").Replace(".", "_");
    }

    private string CreateTargetHelpFileFolder()
    {
        var targetHelpFileFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "_HelpDitaMapFiles");
        var targetHelpFileFolderInfo = new DirectoryInfo(targetHelpFileFolder);
        if (!targetHelpFileFolderInfo.Exists)
        {
            targetHelpFileFolderInfo.Create();
        }
        else
        {
            FileInfo[] files = targetHelpFileFolderInfo.GetFiles();
            foreach (FileInfo file in files) file.Delete();
        }

        return targetHelpFileFolder;
    }
}
