/*
 * Brings each visible command's DITA help topic in line with its registration. For every command
 * it either builds a new topic from the embedded MasterImage template or loads the existing topic
 * from a user-chosen source folder, then writes the result into a freshly emptied desktop folder.
 * ExecuteNonInteractive drives the run and collects log lines in shared fields.
 * ModifyDitaFileWithCommandValues resets the per-file flags, ChangeSchaltfläche and
 * ChangeBefehlsname set them, and AddContextElements reads them, so these must run in that order
 * for each file. At the end the log is written to a desktop text file and opened in Notepad.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Engine.Commands.Hidden;

/// <summary>
/// Über diese Klasse werden die Dita-Dateien der Befehle erzeugt bzw. mit den aktuellen Befehlswerten abgeglichen.
/// </summary>
[CommandRegistration("CreateDitaFiles", Hidden = true)]
class CreateDitaFilesCommand : CreateDitaCommand
{
    private readonly IApplicationFolders _applicationFolders;
    /// <summary>
    /// Upper-cased names of the PNG files in the CommandIcons folder; used only to report in the
    /// log whether a newly created topic has a matching image.
    /// </summary>
    private HashSet<string> _commandImageList;
    private string _commandImagePath;
    /// <summary>
    /// Set whenever a file's content is changed during one ModifyDitaFileWithCommandValues call; if
    /// it is still false at the end, "Nichts geändert" is logged for that command.
    /// </summary>
    private bool _ditaModified;
    /// <summary>
    /// True when the context already holds a userinput element; AddContextElements adds the command
    /// name paragraph only when this is false.
    /// </summary>
    private bool _hasBefehlsname;
    /// <summary>
    /// True when the context already holds an image with an href; AddContextElements adds the
    /// button paragraph only when this is false.
    /// </summary>
    private bool _hasSchaltfläche;
    /// <summary>
    /// Log lines of one run, filled by AddLogInfo and the main loop and written out by ShowLog.
    /// </summary>
    private List<string> _logStringBuilder;
    /// <summary>
    /// "old -&gt; new" entries for commands whose name ReplaceUmlaute changed; they are appended to
    /// the end of the log.
    /// </summary>
    private List<string> _replacedCommandStrings;

    public CreateDitaFilesCommand(IApplicationFolders applicationFolders)
    {
        _applicationFolders = applicationFolders;
    }

    /// <summary>
    /// Returns the _HelpDitaFiles folder on the desktop and creates it if it is absent. If it
    /// already exists, every file directly inside it is deleted and subfolders are left alone, so
    /// each run starts from an empty target.
    /// </summary>
    private string CreateTargetHelpFileFolder()
    {
        var targetHelpFileFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "_HelpDitaFiles");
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

    private void AddLogInfo(CommandRegistrationAttribute command, string text)
    {
        var line = $"{command.CommandString}: {text}";
        _logStringBuilder.Add(line);
    }

    private void ShowLog()
    {
        // The log file is overwritten on each run. Disposing the started process only releases its
        // handle, so Notepad keeps running and the command does not wait for it.
        var targetFileOrFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "CreateDitaFilesCommandNeu.txt");
        File.WriteAllLines(targetFileOrFolder, _logStringBuilder, Encoding.UTF8);
        using (Process.Start("notepad.exe", targetFileOrFolder)) { }
    }

    public override void ExecuteNonInteractive()
    {
        // Only non-hidden commands are processed, so hidden commands such as this one get no
        // topic. Sorting by command string keeps the log in alphabetical order.
        IOrderedEnumerable<CommandRegistrationAttribute> commandRegistrations = CommandInterpreter.CommandRegistrations.Where(c => !c.Hidden).OrderBy(c => c.CommandString);
        _commandImageList = GetCommandImageList();
        _logStringBuilder = new List<string>();
        _replacedCommandStrings = new List<string>();
        var masterImageXmlFile = GetMasterImageXmlFile();
        var targetHelpFileFolder = CreateTargetHelpFileFolder();

        if (targetHelpFileFolder == null)
        {
            Canceled = true;
            return;
        }

        var folderBrowserDialog = new FolderBrowserDialog { ShowNewFolderButton = true };
        // The suggested start folder is the German documentation topics folder beside the parent
        // of the application directory. It is preset only when it exists; otherwise the dialog
        // opens at its default.
        var questFile1 = Path.Combine(Directory.GetParent(_applicationFolders.ApplicationDirectory).FullName, @"Dokumentation\_DE-DE\Talrovel_Studio\Befehlsuebersicht\Topics\");
        if (Directory.Exists(questFile1))
        {
            folderBrowserDialog.SelectedPath = questFile1;
        }

        folderBrowserDialog.Description = @"Quellordner für DitaFiles wählen [..\Studio\Dokumentation\_DE-DE\Talrovel_Studio\Befehlsuebersicht\Topics]";
        if (folderBrowserDialog.ShowDialog() == DialogResult.Cancel)
        {
            Canceled = true;
            return;
        }

        var ditaSearchPath = folderBrowserDialog.SelectedPath;

        foreach (CommandRegistrationAttribute command in commandRegistrations)
        {
            var commandString = command.CommandString;
            // The source and target file names both use the ReplaceUmlaute form, while the
            // original command string still goes into a new topic's text. Every name that changed
            // is recorded for the summary.
            var commandStringWithoutUmlaute = ReplaceUmlaute(commandString);
            if (commandString != commandStringWithoutUmlaute)
            {
                _replacedCommandStrings.Add($"{commandString} -> {commandStringWithoutUmlaute}");
            }

            var ditaFileName = Path.Combine(ditaSearchPath, commandStringWithoutUmlaute + ".dita");

            var ditaTargetFileName = Path.Combine(targetHelpFileFolder, commandStringWithoutUmlaute + ".dita");

            // When the source folder has no topic for the command, the template gets the command
            // string as {0}, the menu text as {1} and the purged tooltip as {2}, and is written
            // straight to the target folder.
            if (!File.Exists(ditaFileName))
            {
                var normToolTip = GetPurgedToolTipString(command.ToolTip);
                var xmlString = string.Format(masterImageXmlFile, commandString, command.MenuText, normToolTip);
                // The image check only affects the log text, because the template is filled the
                // same way either way. The lookup upper-cases the name because GetCommandImageList
                // stores upper-cased names.
                AddLogInfo(command, _commandImageList.Contains(commandString.ToUpper()) ? "** Neues Command-Ditafile erzeugt. Image referenziert" : "** Neues Command - Ditafile erzeugt. Image NICHT referenziert");
                File.WriteAllText(ditaTargetFileName, xmlString, Encoding.UTF8);
            }
            else
            {
                ModifyDitaFileWithCommandValues(ditaFileName, ditaTargetFileName, command);
            }

            // A blank line separates the log entries of consecutive commands.
            _logStringBuilder.Add("");
        }

        if (_replacedCommandStrings.Any())
        {
            _logStringBuilder.Add("** Folgende Commands mit Umlauten wurden umbenannt:");
        }

        foreach (var s in _replacedCommandStrings)
        {
            _logStringBuilder.Add(s);
        }
        ShowLog();
    }

    /// <summary>
    /// Loads an existing topic, updates it and saves it under the target name; the source file
    /// itself is never written. The steps run in this order because the context fix-up depends on
    /// the flags set by the two Change methods, and the document type is put back only after
    /// saving.
    /// </summary>
    private void ModifyDitaFileWithCommandValues(string sourceDitaFileName, string targetDitaFileName, CommandRegistrationAttribute command)
    {
        _ditaModified = false;
        var xmlDocument = new XmlDocument();
        xmlDocument.Load(sourceDitaFileName);

        //useless Doctype entfernen
        XmlDocumentType documentType = xmlDocument.DocumentType;
        // The DOCTYPE node is removed before editing and AddDocumentType writes the embedded
        // declaration back after Save, so every output carries the same document type whatever the
        // source had.
        if (documentType != null)
        {
            xmlDocument.RemoveChild(documentType);
        }

        //<title></title>-Tagwert ändern
        XmlNode documentTitleNode = xmlDocument.SelectSingleNode("/task/title");

        if (documentTitleNode != null)
        {
            if (documentTitleNode.InnerText != command.MenuText)
            {
                AddLogInfo(command, $"<title> geändert [{documentTitleNode.InnerText} ---> {command.MenuText}]");
                documentTitleNode.InnerText = command.MenuText;
                _ditaModified = true;
            }
        }

        //<shortdesc></shortdesc>-Tagwert ändern
        var purgedTooltipString = GetPurgedToolTipString(command.ToolTip);
        XmlNode documentShortdesc = xmlDocument.SelectSingleNode("/task/shortdesc");
        if (documentShortdesc != null)
        {
            if (documentShortdesc.InnerText != purgedTooltipString)
            {
                AddLogInfo(command, $"<shortdesc> geändert [{documentShortdesc.InnerText} ---> {purgedTooltipString}]");
                documentShortdesc.InnerText = purgedTooltipString;
                _ditaModified = true;
            }
        }

        // This reset matters when there is no context element, because the two Change methods,
        // which also reset their flags, are then skipped. Without it, flags left over from the
        // previous command would stop the missing paragraphs from being added.
        _commandImagePath = string.Empty;
        _hasSchaltfläche = false;
        _hasBefehlsname = false;
        XmlNode documentContext = xmlDocument.SelectSingleNode("/task/taskbody/context");
        if (documentContext != null)
        {
            ChangeSchaltfläche(command, documentContext);
            ChangeBefehlsname(command, documentContext);
        }

        // These flags are set only by ChangeSchaltfläche and ChangeBefehlsname, which run only
        // when a context element exists; without one both stay false.
        if (!_hasSchaltfläche || !_hasBefehlsname)
        {
            // A missing context element is created in the root element's namespace and appended at
            // the end of taskbody. The node is then selected again before the missing paragraphs
            // are added.
            var nameSpaceURI = xmlDocument.DocumentElement.NamespaceURI;
            if (documentContext == null)
            {
                var taskbody = xmlDocument.SelectSingleNode("/task/taskbody");
                documentContext = xmlDocument.CreateNode(XmlNodeType.Element, "context", nameSpaceURI);
                taskbody.AppendChild(documentContext);
            }

            documentContext = xmlDocument.SelectSingleNode("/task/taskbody/context");
            AddContextElements(xmlDocument, documentContext, command);
        }

        if (!_ditaModified)
        {
            AddLogInfo(command, "Nichts geändert");
        }
        // Save writes the edited document without a DOCTYPE; AddDocumentType then rewrites the
        // file with the declaration inserted.
        xmlDocument.Save(targetDitaFileName);
        AddDocumentType(targetDitaFileName);
    }
    
    /// <summary>
    /// Rereads the saved file and inserts the embedded document type text as the second line, right
    /// after whatever line Save wrote first, normally the XML declaration. The rewrite uses the
    /// default encoding of File.WriteAllLines.
    /// </summary>
    private void AddDocumentType(string targetDitaFileName)
    {
        string docTypeString = GetDocumentTypeFile();
        var resultLines = File.ReadAllLines(targetDitaFileName).ToList();
        resultLines.Insert(1, docTypeString);
        File.WriteAllLines(targetDitaFileName, resultLines);
    }

    /// <summary>
    /// Drops everything from the first '[' on, plus the one character before it. For example,
    /// "Linie zeichnen [L]" has '[' at index 15, so Substring(0, 14) gives "Linie zeichnen". Text
    /// without a bracket, or with one at index 0, is returned unchanged; name must not be null.
    /// </summary>
    private string GetPurgedToolTipString(string name)
    {
        var firstBracket = name.IndexOf('[');
        if (firstBracket < 1)
        {
            return name;
        }

        return name.Substring(0, firstBracket - 1);
    }

    /// <summary>
    /// Appends the missing paragraphs to the end of the context. The first is "Schaltfläche: " with
    /// an image whose href is ../../Befehlsuebersicht/CommandIcons/&lt;command&gt;.png; the second
    /// is "Befehlsname: " with the command string in userinput. An empty p is always appended last,
    /// and the file is always marked as modified.
    /// </summary>
    private void AddContextElements(XmlDocument doc, XmlNode contextNode, CommandRegistrationAttribute command)
    {
        _ditaModified = true;
        XmlElement p;
        if (!_hasSchaltfläche)
        {
            p = doc.CreateElement("p");
            p.InnerText = "Schaltfläche: ";
            XmlElement image = doc.CreateElement("image");
            image.SetAttribute("href", $@"../../Befehlsuebersicht/CommandIcons/{command.CommandString}.png");
            p.AppendChild(image);
            contextNode.AppendChild(p);
            AddLogInfo(command, "Image für Schaltfläche hinzugefügt");
        }

        if (!_hasBefehlsname)
        {
            p = doc.CreateElement("p");
            p.InnerText = "Befehlsname: ";
            XmlElement userinput = doc.CreateElement("userinput");
            userinput.InnerText = command.CommandString;
            p.AppendChild(userinput);
            contextNode.AppendChild(p);
            AddLogInfo(command, "Befehlsname hinzugefügt");
        }

        p = doc.CreateElement("p");
        contextNode.AppendChild(p);
    }

    /// <summary>
    /// Looks only at the first image among all descendants of context; if it has an href, the
    /// button counts as present. The href becomes ../CommandIcons/&lt;command&gt;.png unless it
    /// already matches ignoring case, so "../commandicons/LINIE.png" for command Linie is kept.
    /// Missing height and width attributes are added as 16px, and existing values are left as they
    /// are.
    /// </summary>
    private void ChangeSchaltfläche(CommandRegistrationAttribute command, XmlNode contextNode)
    {
        _hasSchaltfläche = false;
        XmlNode image = contextNode.SelectSingleNode("descendant::image");
        if (image != null && image.Attributes != null)
        {
            XmlAttribute h = image.Attributes["href"];
            if (h != null)
            {
                _hasSchaltfläche = true;
                var oldInnerText = h.InnerText;
                var newInnerText = $"../CommandIcons/{command.CommandString}.png";
                if (!string.Equals(oldInnerText, newInnerText, StringComparison.CurrentCultureIgnoreCase))
                {
                    AddLogInfo(command, $"Schaltflächen Image geändert [{oldInnerText} ---> {newInnerText}]: ");
                    h.InnerText = newInnerText;
                    _ditaModified = true;
                    _commandImagePath = newInnerText;
                }
                else
                {
                    _commandImagePath = oldInnerText;
                }

                XmlDocument doc = image.OwnerDocument;
                XmlAttribute height = image.Attributes["height"];
                if (height == null)
                {
                    height = doc.CreateAttribute("height");
                    height.Value = "16px";
                    image.Attributes.SetNamedItem(height);
                }

                XmlAttribute width = image.Attributes["width"];
                if (width == null)
                {
                    width = doc.CreateAttribute("width");
                    width.Value = "16px";
                    image.Attributes.SetNamedItem(width);
                }
            }
        }
    }

    /// <summary>
    /// The first userinput descendant of context counts as the command name. Its text is replaced
    /// by the command string unless it already matches ignoring case, so "linie" for command Linie
    /// stays unchanged.
    /// </summary>
    private void ChangeBefehlsname(CommandRegistrationAttribute command, XmlNode contextNode)
    {
        _hasBefehlsname = false;
        XmlNode userinput = contextNode.SelectSingleNode("descendant::userinput");
        if (userinput != null)
        {
            _hasBefehlsname = true;
            if (!string.Equals(userinput.InnerText, command.CommandString, StringComparison.CurrentCultureIgnoreCase))
            {
                _ditaModified = true;
                AddLogInfo(command, $"Befehlsname geändert [{userinput.InnerText} ---> {command.CommandString}]: ");
                userinput.InnerText = command.CommandString;
            }
        }
    }


    /// <summary>
    /// The resource name must match the assembly's manifest name exactly; otherwise
    /// GetManifestResourceStream returns null and the StreamReader constructor throws. The same
    /// holds for the template below.
    /// </summary>
    private string GetDocumentTypeFile()
    {
        using Stream stream = GetType().Assembly.GetManifestResourceStream("Talrovel.Studio.Engine.Commands.Hidden.Dita.DocumentType.txt");
        using var reader = new StreamReader(stream, Encoding.UTF8);
        return reader.ReadToEnd();
    }

    private string GetMasterImageXmlFile()
    {
        using Stream stream = GetType().Assembly.GetManifestResourceStream("Talrovel.Studio.Engine.Commands.Hidden.Dita.MasterImage.dita");
        using var reader = new StreamReader(stream, Encoding.UTF8);
        return reader.ReadToEnd();
    }

    /// <summary>
    /// Collects the file names, without extension and upper-cased, of the *.png files directly in
    /// ApplicationDirectory\CommandIcons. The folder must exist, or Directory.EnumerateFiles
    /// throws.
    /// </summary>
    private HashSet<string> GetCommandImageList()
    {
        var imagePathDirectory = Path.Combine(_applicationFolders.ApplicationDirectory, "CommandIcons");
        var result = new HashSet<string>();
        var imagePaths = Directory.EnumerateFiles(imagePathDirectory, "*.png");
        foreach (var imagePath in imagePaths)
        {
            var fileName = Path.GetFileNameWithoutExtension(imagePath).ToUpper();
            result.Add(fileName);
        }

        return result;
    }
}
