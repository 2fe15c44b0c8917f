/*
 * Builds a tab-separated report that gathers command information from three sources into one
 * shared CommandInfos collection. The sources are the registered studio commands, the .dita help
 * files in the help directory, and the item IDs in the first toolbar set's menu, toolbars, panels
 * and status bars. ExecuteNonInteractive creates a fresh collection and fills it from each source
 * in turn. It then writes one line per entry to a desktop file and opens that file in Notepad. The
 * fill methods need _commandInfos to be set first, so they can only run from
 * ExecuteNonInteractive.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.WPF.ToolBars.Model;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Studio.Engine.Commands.Hidden.Dita;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Engine.Commands.Hidden
{
   /// <summary>
   /// Zeigt die Zusammenfassung der Befehlsinformationen Dita, Funktion, ToolBars und Menüs an.
   /// </summary>
   [CommandRegistration("ShowCommandSummary", Hidden = true)]
   class ShowCommandSummary : StudioCommand
   {
      /// <summary>
      /// Supplies the help directory that is scanned for .dita files and named in the report
      /// header.
      /// </summary>
      readonly IApplicationFolders _applicationFolders;
      /// <summary>
      /// Created anew on each execution, and all three fill methods write into it.
      /// </summary>
      CommandInfos _commandInfos;

      public ShowCommandSummary(IApplicationFolders applicationFolders)
      {
         _applicationFolders = applicationFolders;
      }

      /// <summary>
      /// Each registration gets its hidden flag, its cleaned menu text, tooltip and category, and
      /// the studio-command flag.
      /// </summary>
      void AddStudioCommands()
      {
         foreach (var commandRegistration in CommandInterpreter.CommandRegistrations)
         {
            var commandInfo = _commandInfos.AddCommandInfo(commandRegistration.CommandString);
            commandInfo.IsHidden = commandRegistration.Hidden;
            commandInfo.CommandMenüText = TryGetText(commandRegistration.MenuText);
            commandInfo.CommandToolTip = TryGetText(commandRegistration.ToolTip);
            commandInfo.CommandCategory = TryGetText(commandRegistration.Category);
            commandInfo.IsStudioCommand = true;
         }
      }

      /// <summary>
      /// Strips tabs, carriage returns and line feeds so a value cannot split a column or a report
      /// line, and turns null into "-". For example, "Datei\töffnen\r\n" becomes "Dateiöffnen".
      /// </summary>
      string TryGetText(string text)
      {
         if (text != null) return Regex.Replace(text, @"\t|\n|\r", "");
         return "-";
      }

      void AddToolbarCommands()
      {
         // Only the first toolbar set is read, and First throws InvalidOperationException when
         // there are no sets.
         var toolbarSet = ToolBarService.Instance.ToolbarSets.First();
         var mainMenu = toolbarSet.MainMenu;
         var toolBars = toolbarSet.ToolBars;
         var toolBarPanels = toolbarSet.ToolBarPanels;
         var statusBarPanels = toolbarSet.StatusBarPanels;

         AddCommandRekursiv(ToolbarType.Menu, mainMenu);

         foreach (var toolBar in toolBars) AddCommandRekursiv(ToolbarType.Panel, toolBar);

         foreach (var toolBarPanel in toolBarPanels) AddCommandRekursiv(ToolbarType.Toolbar, toolBarPanel);

         foreach (var statusBarPanel in statusBarPanels) AddCommandRekursiv(ToolbarType.Status, statusBarPanel);
      }

      /// <summary>
      /// Walks the items depth-first and passes the same toolbarType into nested collections. Items
      /// whose ID is null or whitespace are skipped. An item with an ID receives the FullName of
      /// its immediate parent collection, not that of the top-level bar.
      /// </summary>
      void AddCommandRekursiv(ToolbarType toolbarType, ToolbarItemCollection toolbarItemCollection)
      {
         foreach (var toolbarItem in toolbarItemCollection.Items)
         {
            if (toolbarItem is ToolbarItemCollection)
               AddCommandRekursiv(toolbarType, toolbarItem as ToolbarItemCollection);
            else if (!string.IsNullOrWhiteSpace(toolbarItem.ID))
            {
               var commandInfo = _commandInfos.AddCommandInfo(toolbarItem.ID);
               var fullName = toolbarItemCollection.FullName;
               switch (toolbarType)
               {
                  case ToolbarType.Menu:
                     commandInfo.ToolbarMenu = fullName;
                     break;
                  case ToolbarType.Panel:
                     commandInfo.ToolbarPanel = fullName;
                     break;
                  case ToolbarType.Status:
                     commandInfo.ToolbarStatus = fullName;
                     break;
                  case ToolbarType.Toolbar:
                     commandInfo.ToolbarToolbar = fullName;
                     break;
               }
               commandInfo.IsToolbarCommand = true;
            }
         }
      }

      void AddDitaCommands()
      {
         // Searches only the top level of the help directory.
         foreach (var filename in Directory.EnumerateFiles(_applicationFolders.HelpFileDirectory, "*.dita"))
         {
            var commandName = Path.GetFileNameWithoutExtension(filename);
            // A file named Default, in any letter case, is not treated as a command.
            if(commandName.ToUpper() == "DEFAULT") continue;
            var xmlDocument = new XmlDocument();
            // Without a resolver, external DTDs and entities are not fetched while loading. A
            // malformed file makes Load throw, which ends the whole command before anything is
            // written.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(filename);

            // The nodes are stored as they are, and SelectSingleNode yields null when the path is
            // absent, for example when the root element is not task.
            var xmlTitleNode = xmlDocument.SelectSingleNode("/task/title");
            var commandInfo = _commandInfos.AddCommandInfo(commandName);
            commandInfo.DitaTitleNode = xmlTitleNode;
            commandInfo.IsDitaCommand = true;

            var xmlBeschreibungNode = xmlDocument.SelectSingleNode("/task/shortdesc");
            commandInfo.DitaDescriptionNode = xmlBeschreibungNode;

            var xmlSchaltflächenNode = xmlDocument.SelectSingleNode("/task/taskbody/context");
            // Takes the first image found anywhere below the context element, and only if that
            // element exists.
            if(xmlSchaltflächenNode != null) commandInfo.SchaltflächenImageNode = xmlSchaltflächenNode.SelectSingleNode("descendant::image");
         }
      }

      public override void ExecuteNonInteractive()
      {
         _commandInfos = new CommandInfos();
         // The file name is fixed, so each run overwrites the previous report.
         var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "DitaCommandsStatusQuo.txt");

         AddStudioCommands();
         AddDitaCommands();
         AddToolbarCommands();

         using (TextWriter textWriter = new StreamWriter(path))
         {
            textWriter.WriteLine("Dita Dateien aus: {0}", _applicationFolders.HelpFileDirectory);
            // The header names the same fourteen columns that the format string below fills.
            textWriter.WriteLine("Nr.\tBefehlsName\tHidden\tBesitzer\tDita Title\tDitaShortDesc\tDita Image\tCmd KATEGORIE\tCmd MENÜTEXT\tCmd TOOLTIP\tMENÜ\tTOOLBAR\tPANEL\tSTATUSBAR");
            foreach (var commandInfo in _commandInfos.CommandList)
               textWriter.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}\t{13}",
                  commandInfo.Index,
                  commandInfo.BefehlsName,
                  commandInfo.IsHiddenDisplay,
                  commandInfo.OwnerDisplay,
                  commandInfo.DitaTitle,
                  commandInfo.DitaDescription,
                  commandInfo.DitaImagePath,
                  commandInfo.CommandCategory,
                  commandInfo.CommandMenüText,
                  commandInfo.CommandToolTip,
                  commandInfo.ToolbarMenu,
                  commandInfo.ToolbarPanel,
                  commandInfo.ToolbarToolbar,
                  commandInfo.ToolbarStatus);
         }

         // The returned Process is disposed at once, while Notepad keeps running and the command
         // does not wait for it.
         using (System.Diagnostics.Process.Start("notepad.exe", path)) { }
      }

      /// <summary>
      /// Selects which of the four toolbar fields of an entry receives the parent collection's
      /// name.
      /// </summary>
      enum ToolbarType
      {
         Menu,
         Toolbar,
         Panel,
         Status
      }
   }
}
