using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.Commands.DocumentHandling;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.CommandModel
{
    /// <summary>
    ///     Haupt-Klasse des PS4-Kommandosystems.
    /// </summary>
    public class CommandInterpreter : ICommandInterpreter, INotifyPropertyChanged
    {
        /// <summary>
        /// File looked up in the application directory; RegisterCommandsFromXml sets
        /// CommandsXmlFileFullFileName from it, and SaveCommandNames without a filename writes back
        /// to that path.
        /// </summary>
        private const string CommandsFileName = "Commands.xml";
        private readonly IApplicationFolders _applicationFolders;
        private readonly List<CommandRegistrationAttribute> _commandRegistrations;
        private readonly ICommandResolver _commandResolver;
        private readonly ImageSource _defaultIcon;
        private readonly IProjectServices _projectServices;
        private readonly IStatusBar _statusBar;
        /// <summary>
        /// Commands waiting behind the active command or an unfinished background task. Only
        /// TryStartNextCommandFromQueue dequeues, and only one command at a time.
        /// </summary>
        private readonly ConcurrentQueue<StudioCommand> _commandQueue = new ConcurrentQueue<StudioCommand>();
        private StudioCommand _activeCommand;
        private Task _activeTask;

        public CommandInterpreter(IProjectServices projectServices, IStatusBar statusBar,
                                  IApplicationFolders applicationFolders, ICommandResolver commandResolver)
        {
            _projectServices = projectServices;
            _statusBar = statusBar;
            _applicationFolders = applicationFolders;
            _commandResolver = commandResolver;
            // Loaded before any registration exists, so GetCommandIcon returns null here when
            // DefaultIcon.png is missing, and later missing icons also fall back to null.
            _defaultIcon = GetCommandIcon("DefaultIcon.png");

            _commandRegistrations = new List<CommandRegistrationAttribute>();
            CommandLog = new ObservableCollection<string>();
        }

        public string CommandsXmlFileFullFileName { get; set; }

        public IUiServices UiServices { get; set; }

        /// <summary>
        /// Each new task gets a continuation that starts the next queued command when the task ends
        /// without fault. A faulted task is reported and leaves the queue waiting until something
        /// else triggers it.
        /// </summary>
        public Task ActiveTask
        {
            get { return _activeTask; }
            set
            {
                _activeTask = value;
                if (_activeTask != null)
                {
                    // The continuation is attached to whatever task is assigned, so replacing
                    // ActiveTask early still lets the old task's continuation try to dequeue.
                    _activeTask.ContinueWith(task =>
                    {
                        if (!task.IsFaulted)
                        {
                            TryStartNextCommandFromQueue();
                        }
                        else
                        {
                            // Unwraps the AggregateException to its first inner exception where
                            // there is one, so the handler sees the real error.
                            StudioEngine.HandleException(task.Exception?.InnerException ?? task.Exception);
                        }
                    }, SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current);
                }
            }
        }

        /// <summary>
        ///  alle große arbeiten im Hintergrund werden als task ausgeführt. Dieser zeiger zeigt immer auf den letzten task, der ausgeführt wurde.
        /// </summary>

        /// <summary>
        ///     Das gerade aktive Kommando. In diesem Kommando kommen alle Befehle des Anwenders an
        ///     (beim Zeichnen zum Beispiel das Mausklick-Event).
        /// </summary>
        public StudioCommand ActiveCommand
        {
            get { return _activeCommand; }
            // Assigning the same command again, or a SaveProjectForRecoveryCommand, changes
            // nothing: the recovery save runs without displacing the user's active command or
            // LastCommand.
            set
            {
                if (ActiveCommand != value && !( value is SaveProjectForRecoveryCommand))
                {
                    if (ActiveCommand != null)
                    {
                        // LastCommand is only overwritten by a real command, so RepeatLastCommand
                        // still has a target after ActiveCommand returns to null.
                        LastCommand = ActiveCommand;
                    }

                    _activeCommand = value;
                    OnPropertyChanged();
                    // Clearing the active command is what lets the queue proceed;
                    // TryStartNextCommandFromQueue refuses to start anything while a command is
                    // active.
                    if (_activeCommand == null)
                    {
                        TryStartNextCommandFromQueue();
                    }

                    // Raised after the queue check, so listeners may see IsCommandActive true
                    // again if a queued command has become active in the meantime.
                    OnPropertyChanged(nameof(IsCommandActive));
                }
            }
        }

        /// <summary>
        ///     gibt an, ob gerade ein Kommando aktiv ist
        /// </summary>
        public bool IsCommandActive
        {
            get { return _activeCommand != null; }
        }

        /// <summary>
        ///     das zuletzt (auch gerade) ausgeführte Kommando (auch für wiederholen-Funktion)
        /// </summary>
        public StudioCommand LastCommand { get; internal set; }

        public ObservableCollection<string> CommandLog { get; set; }

        public bool IsExecutingScript { get; set; }


        /// <summary>
        ///     Gibt die Bitmap des Kommando-Icons zurück.
        /// </summary>
        /// <param name="iconFile">Dateiname des Bilds</param>
        /// <param name="isHidden"></param>
        /// <returns>das Bild</returns>
        public ImageSource GetCommandIcon(string iconFile, bool isHidden = false)
        {
            var iconFilename = GetIconFilename(iconFile);
            if (File.Exists(iconFilename))
            {
                var bmpImage = new BitmapImage();
                bmpImage.BeginInit();
                // OnLoad reads the whole file at EndInit and releases the file handle;
                // IgnoreImageCache makes a changed icon file on disk load fresh instead of from
                // the WPF cache.
                bmpImage.CacheOption = BitmapCacheOption.OnLoad;
                bmpImage.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                bmpImage.UriSource = new Uri(iconFilename, UriKind.Absolute);
                bmpImage.EndInit();
                return bmpImage;
            }

            return _defaultIcon;
        }


        /// <summary>
        ///     Alle bekannten Kommandos (auch die, die nicht an das Menu angehängt sind mit einem [Hidden]-Attribut).
        /// </summary>
        public IEnumerable<CommandRegistrationAttribute> CommandRegistrations
        {
            get { return _commandRegistrations; }
        }

        /// <summary>
        ///     Reiht ein Kommando in die Abarbeitungsschlange ein und arbeitet diese je nach Bedarf auch ab.
        /// </summary>
        /// <param name="cmd"></param>
        public void AddToCommandQueue(StudioCommand cmd)
        {
            // Enqueue first and then try to start, so the command runs at once if nothing is
            // active and otherwise waits its turn in order.
            _commandQueue.Enqueue(cmd);
            TryStartNextCommandFromQueue();
        }

        public bool IsInCommandQueue(string cmd)
        {
            return _commandQueue.Any(c => c.Name == cmd);
        }

        public void AddToCommandQueue(string cmdText)
        {
            // Blank lines and lines beginning with "//" after trimming are script comments and are
            // skipped silently; an unknown command name throws.
            if (string.IsNullOrWhiteSpace(cmdText) || cmdText.Trim().StartsWith("//"))
            {
                return;
            }

            var cmd = ResolveCommand(cmdText);
            if (cmd == null)
            {
                throw new NotImplementedException("Der Befehl '" + cmdText + "' existiert nicht.");
            }

            AddToCommandQueue(cmd);
        }

        /// <summary>
        ///     Führt das angegebene Kommando aus. Kann sich auf ein anderes Kommando umleiten, wenn noch ein anderes Kommando
        ///     aktiv ist
        ///     oder wenn aus anderen Gründen das angeforderte Kommando nicht ausgeführt werden kann.
        /// </summary>
        /// <param name="cmd"></param>
        public bool ExecuteCommand(StudioCommand cmd)
        {
            // A command that cannot run is refused. If it was already the active command, it is
            // cleared so the queue can continue.
            if (!cmd.CanExecute())
            {
                _statusBar.ShowInfo("Ausführung derzeit nicht möglich: '" + cmd.CommandLine + "'",3000);
                if (ActiveCommand == cmd)
                {
                    ActiveCommand = null;
                }
                return false;
            }

            try
            {
                cmd.Execute();
            }
            catch (InvalidUserOperationException e)
            {
                StudioDialogs.ShowMessageBox(e.Message);
            }
            catch (Exception e)
            {
                StudioEngine.HandleException(e);
            }

            return true;
        }

        /// <summary>
        ///     Erstellt das Kommando-Objekt von angegebenem Typ und führt das Kommando dann aus. Kann sich auf ein anderes Kommando
        ///     umleiten,
        ///     wenn noch ein anderes Kommando aktiv ist oder wenn aus anderen Gründen das angeforderte Kommando nicht ausgeführt
        ///     werden kann.
        /// </summary>
        /// <typeparam name="T">Typ des Kommandos</typeparam>
        /// <param name="cmdArgs"></param>
        /// <returns></returns>
        public T ExecuteCommand<T>(params string[] cmdArgs) where T : StudioCommand
        {
            var cmd = ResolveCommand<T>(cmdArgs);
            ExecuteCommand(cmd);
            return cmd;
        }

        /// <summary>
        ///     Dekodiert ein Kommando anhand der eingegebenen Zeile (z.B. aus der Kommandozeile), interpretiert das Kommando
        ///     (siehe ExecuteCommand)
        ///     und startet es.
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public StudioCommand ExecuteCommand(string cmdText)
        {
            var cmd = ResolveCommand(cmdText);
            if (cmd == null)
            {
                if (!string.IsNullOrWhiteSpace(cmdText) && !cmdText.Trim().StartsWith("//"))
                {
                    _statusBar.ShowInfo("Der Befehl '" + cmdText + "' existiert nicht.", 3000);
                }
                return null;
            }
            ExecuteCommand(cmd);
            return cmd;
        }

        /// <summary>
        ///     Wiederholt das letzte ausgeführte Kommando.
        /// </summary>
        public void RepeatLastCommand()
        {
            if (LastCommand != null)
            {
                // Re-resolves from the stored command line, so the repeat is a fresh command
                // instance with the same arguments.
                ExecuteCommand(LastCommand.CommandLine);
            }
        }

        /// <summary>
        ///     Erstellt ein passendes Kommando für den übergebenen Befehl. (z.B. für den "Paste" Befehl ein {TalrovelPasteCommand})
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public StudioCommand ResolveCommand(string cmdText)
        {
            // Unlike AddToCommandQueue, this comment check does not trim first, so "  //x" reaches
            // name resolution.
            if (string.IsNullOrWhiteSpace(cmdText) || cmdText.StartsWith("//"))
            {
                // Leerzeile oder Kommentar
                return null;
            }

            StudioCommand command = null;
            var parts = cmdText.Trim().Split(' ')
                               .Where(item => !string.IsNullOrWhiteSpace(item)).ToArray();
            // Only the first word selects the command and the match ignores case; the remaining
            // words become its arguments.
            var cmdName = parts[0].ToLower();
            var commands = CommandRegistrations.Where(item => item.CommandString.ToLower() == cmdName).ToList();

            // An exact match is used only if it is unique. Otherwise any command name starting
            // with the typed text is tried, so "pa" finds "Paste" when nothing else begins with
            // "pa". Zero or several prefix matches yield null.
            if (commands.Count != 1)
            {
                // Prüfung ob einfaches Matching möglich ist
                commands = CommandRegistrations.Where(item => item.CommandString.ToLower().StartsWith(cmdName))
                                               .ToList();
            }

            if (commands.Count == 1)
            {
                cmdName = commands.Single().CommandString;

                var text = string.Format(Properties.Resources.Status_CommandIsStarted, cmdName);
                using (_statusBar.CreateMessage(text, true, false))
                {
                    command = _commandResolver.ResolveCommand(commands.Single().CommandString);
                    // parts[0] is replaced by the registered spelling, so CommandArgs[0] is always
                    // the canonical name, whatever case or abbreviation was typed.
                    command.CommandArgs = parts;
                    command.CommandArgs[0] = commands.Single().CommandString;
                    // Looked up with the exact registered spelling restored at 306, so this finds
                    // the same registration that matched.
                    command.CommandRegistration = CommandRegistrations.FirstOrDefault(item => item.CommandString == cmdName);
                }
            }

            return command;
        }

        /// <summary>
        ///     Erstellt ein passendes Kommando für den übergebenen Kommandotyp.
        /// </summary>
        /// <typeparam name="T">Kommandotyp</typeparam>
        /// <param name="cmdArgs"></param>
        /// <returns></returns>
        public T ResolveCommand<T>(params string[] cmdArgs) where T : StudioCommand
        {
            // First registration for the type is used when a type carries several
            // CommandRegistration attributes; throws if T is not registered.
            var cmdName = CommandRegistrations.Where(item => item.CommandType == typeof(T))
                                              .Select(item => item.CommandString).First();
            var cmd = ResolveCommand(cmdName) as T;
            // Extra arguments are appended after those from resolution, which here is just the
            // command name, e.g. ["Paste"] + ["a"] gives ["Paste","a"].
            cmd.CommandArgs = cmd.CommandArgs.Concat(cmdArgs).ToArray();
            return cmd;
        }

        /// <summary>
        ///     Sucht alle Kommandos (bereits initialisiert!), welche auf dem angegebenen Objekt angewendet werden können
        ///     und gibt diese zurück.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IEnumerable<StudioCommand> GetCommandsForObject(object obj)
        {
            if (obj == null)
            {
                yield break;
            }

            // Each yielded command is a newly resolved instance. Because the method is lazy,
            // enumerating it twice creates new commands.
            foreach (var cmdReg in CommandRegistrations)
            {
                if (cmdReg.CommandTargetTypes.Any(type => type.IsInstanceOfType(obj)))
                {
                    var command = _commandResolver.ResolveCommand(cmdReg.CommandType);
                    command.CommandTarget = obj;

                    // Copies texts from the registration that matched rather than relying on what
                    // the resolved command carries.
                    command.CommandRegistration.MenuText = cmdReg.MenuText;
                    command.CommandRegistration.Category = cmdReg.Category;
                    command.CommandRegistration.ToolTip = cmdReg.ToolTip;
                    command.CommandRegistration.CommandIconFilename = cmdReg.CommandIconFilename;

                    yield return command;
                }
            }
        }

        /// <summary>
        ///     Gibt die Registrierungsdaten für ein Kommando anhand des Kommando-Textes zurück
        /// </summary>
        /// <param name="commandString"></param>
        /// <returns></returns>
        public CommandRegistrationAttribute GetCommandRegistration(string commandString)
        {
            // Throws unless exactly one registration has this exact, case-sensitive command
            // string.
            return CommandRegistrations.Single(c => c.CommandString == commandString);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void UpdateCommandLog(string cmd)
        {
            CommandLog.Add(cmd);
            // Keeps only the 20 most recent entries; the oldest entry is dropped first.
            if (CommandLog.Count > 20)
            {
                CommandLog.RemoveAt(0);
            }
        }

        /// <summary>
        ///     Liest die Datei "Commands.xml" im Programmverzeichnis und übernimmt deren Menütexte, Kategorien und Tooltips
        ///     in die bereits registrierten Kommandos.
        /// </summary>
        public void RegisterCommandsFromXml()
        {
            CommandsXmlFileFullFileName = Path.Combine(_applicationFolders.ApplicationDirectory, CommandsFileName);
            if (File.Exists(CommandsXmlFileFullFileName))
            {
                foreach (var cmd in XElement.Load(CommandsXmlFileFullFileName).Elements().Select(c => c))
                {
                    // Every child element must have a CommandString attribute, otherwise Value
                    // throws. Entries whose command is not registered are ignored.
                    var commandString = cmd.Attribute("CommandString").Value;
                    var elements = cmd.Elements().ToArray();

                    // A missing element yields null; for ToolTip that brings back the generated
                    // default text, and for Category and MenuText it replaces the attribute's
                    // defaults.
                    var menuText = elements.Where(e => e.Name == "MenuText").Select(e => e.Value).FirstOrDefault();
                    var category = elements.Where(e => e.Name == "Category").Select(e => e.Value).FirstOrDefault();
                    var tooltip = elements.Where(e => e.Name == "ToolTip").Select(e => e.Value).FirstOrDefault();

                    var commandRegistration = CommandRegistrations.FirstOrDefault(x => x.CommandString == commandString);
                    if (commandRegistration != null)
                    {
                        commandRegistration.Category = category;
                        commandRegistration.ToolTip = tooltip;
                        commandRegistration.CommandString = commandString;
                        commandRegistration.MenuText = menuText;
                    }
                }
            }
        }

        /// <summary>
        ///     Speichert alle Kommandonamen und -daten in die Datei "Commands.xml" im Programmverzeichnis
        /// </summary>
        public void SaveCommandNames(string filename = null)
        {
            // The declaration says UTF-16; XDocument.Save to a path writes that encoding.
            var doc = new XDocument(new XDeclaration("1.0", "UTF-16", "yes"));
            var root = new XElement("Commands");
            doc.Add(root);
            // Hidden commands are not written, so their texts cannot be edited through the file.
            foreach (var commandRegistrationAttribute in CommandRegistrations.Where(x => !x.Hidden))
            {
                var commandElement = new XElement("Command");
                commandElement.Add(new XAttribute("CommandString", commandRegistrationAttribute.CommandString));

                commandElement.Add(new XElement("Category", commandRegistrationAttribute.Category));
                // MenuText falls back to the command string so the saved file never has an empty
                // menu entry for a null text.
                commandElement.Add(new XElement("MenuText", commandRegistrationAttribute.MenuText ?? commandRegistrationAttribute.CommandString));
                commandElement.Add(new XElement("ToolTip", commandRegistrationAttribute.ToolTip));

                root.Add(commandElement);
            }

            // Without a filename this writes to CommandsXmlFileFullFileName, which is null until
            // RegisterCommandsFromXml has run.
            doc.Save(string.IsNullOrEmpty(filename) ? CommandsXmlFileFullFileName : filename);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        ///     Registriert alle Kommandos wie sie in der Assembly Talrovel.Studio.Engine angegeben sind.
        /// </summary>
        internal void RegisterAllCommandsViaReflection()
        {
            var types = new List<Type>();

            // Only assemblies carrying TalrovelAssemblyAttribute that are already loaded into the
            // AppDomain are scanned.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies()
                                              .Where(assembly => assembly.GetCustomAttributes<TalrovelAssemblyAttribute>().Any()).ToArray())
            {
                try
                {
                    // If an assembly's types cannot all be loaded, it contributes no commands at
                    // all; the error is reported and the scan continues with the other assemblies.
                    types.AddRange(assembly.GetTypes());
                }
                catch (ReflectionTypeLoadException e)
                {
                    StudioEngine.HandleException(new InvalidOperationException($"Die Assembly '{assembly.FullName}' konnte nicht geladen werden!", e));
                }
            }

            RegisterCommands(types);
        }

        private string GetIconFilename(string filename)
        {
            return Path.Combine(_applicationFolders.ApplicationDirectory, "CommandIcons", filename);
        }

        private void RegisterCommand(CommandRegistrationAttribute commandRegistration)
        {
            // Named registration keyed by the command string, which is the key
            // ResolveCommand(string) and ContextMenueRegistry resolve by. A duplicate string
            // replaces the earlier mapping.
            ServiceLocator.UnityContainer.RegisterType(typeof(StudioCommand), commandRegistration.CommandType, commandRegistration.CommandString);
        }

        private void RegisterCommands(IEnumerable<Type> types)
        {
            // AllowMultiple lets one class register under several command strings; each attribute
            // becomes its own registration and container name.
            var commandRegistrations = from t in types.Select(t => new
            {
                t,
                attributes = t.GetCustomAttributes(typeof(CommandRegistrationAttribute), false).OfType<CommandRegistrationAttribute>()
            })
                                       where t.attributes.Any()
                                       select new
                                       {
                                           t.t,
                                           t.attributes
                                       };

            foreach (var c in commandRegistrations)
            {
                foreach (var attribute in c.attributes)
                {
                    attribute.CommandType = c.t;
                    attribute.ImageSource = GetCommandIcon(attribute.CommandIconFilename, attribute.Hidden);
                    _commandRegistrations.Add(attribute);

                    RegisterCommand(attribute);
                }
            }
        }

        private void TryStartNextCommandFromQueue()
        {
            if (_commandQueue.Count > 0)
            {
                // A queued command starts only when no background task is still running and no
                // command is active. Otherwise the task continuation or clearing ActiveCommand
                // retries later.
                if (ActiveTask == null || ActiveTask.IsCompleted || ActiveTask.IsCanceled || ActiveTask.IsFaulted)
                {
                    if (ActiveCommand == null && _commandQueue.TryDequeue(out var command))
                    {
                        // Cleared before executing, so a task the new command assigns gets its own
                        // continuation and the finished task is not checked again.
                        ActiveTask = null;
                        ExecuteCommand(command);
                    }
                }                
            }
        }
    }

    /// <summary>
    ///     Definiert alle Daten, die benötigt werden, um das Kommando zu integrieren, das implementierte
    ///     Attribut wird von <see cref="CommandInterpreter" /> ausgewertet, um alle registrierten Kommandos anzuzeigen.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
    public sealed partial class CommandRegistrationAttribute : Attribute, INotifyPropertyChanged
    {
        private string _commandIconFilename;
        private ImageSource _imageSource;
        private string _toolTip;

        public CommandRegistrationAttribute(string commandstring, params Type[] commandTargetTypes)
        {
            CommandString = commandstring;
            MenuText = commandstring;
            Description = commandstring;
            Category = "Allgemein";
            CommandTargetTypes = commandTargetTypes;
        }

        /// <summary>
        ///     Zum Kommando gehörende Toolkategorie.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        ///     Wenn das Kommando ein Command-Adapter ist, muss der Typ des Adapters (muss von BaseCommandAdapter abgeleitet sein)
        ///     hier gesetzt werden.
        /// </summary>
        public Type CommandAdapterType { get; set; }

        public string CommandIconFilename
        {
            // Defaults to "<CommandString>.png" in the CommandIcons folder.
            get => _commandIconFilename ?? (CommandString + ".png");
            set => _commandIconFilename = value;
        }

        /// <summary>
        ///     Kommandotext, durch welche der Befehl in der Kommandozeile aufgerufen wird.
        /// </summary>
        public string CommandString { get; set; }

        /// <summary>
        ///     Typ der Objekte, auf welche das Kommando direkt angewendet werden kann
        ///     (Kommando steht dann im Kontextmenü dieser Objekte).
        /// </summary>
        public Type[] CommandTargetTypes { get; set; }

        /// <summary>
        ///     Typ des eigentlichen Kommandos
        /// </summary>
        public Type CommandType { get; set; }

        /// <summary>
        ///     Sprechende Beschreibung für das Kommando, welche in der Statuszeile angezeigt wird.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        ///     gibt an, dass das Kommando im Kommando-Manager versteckt wird (normale Kommandos sind z.B. im Menü "Extras" sichtbar)
        /// </summary>
        public bool Hidden { get; set; }

        public ImageSource ImageSource
        {
            get => _imageSource;
            set
            {
                _imageSource = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ImageSource)));
            }
        }

        /// <summary>
        ///     Das von der UI anzuzeigende Menü-Text für dieses Kommando.
        /// </summary>
        public string MenuText { get; set; }

        /// <summary>
        ///     Der von der UI anzuzeigende Tooltip-Text für dieses Kommando.
        /// </summary>
        public string ToolTip
        {
            // When no tooltip is set, one is generated from the menu text, description and command
            // string, e.g. "Paste:\nPaste\n(Befehlszeile: Paste)".
            get => _toolTip ?? (MenuText + ":\n" + Description + "\n(Befehlszeile: " + CommandString + ")");
            set => _toolTip = value;
        }

        public override string ToString()
        {
            return CommandString;
        }


        public event PropertyChangedEventHandler PropertyChanged;
    }
}
