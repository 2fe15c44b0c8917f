using Talrovel.Common.Commands;
using Talrovel.Common.UiServices;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Studio.Engine.Properties;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Engine.ViewModels;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using Talrovel.Common.UiServices.StandardDialogs;

namespace Talrovel.Studio.Engine.CommandModel
{
    /// <summary>
    /// Grundlegendes Ausführungselement anstehender Anwendungsaufgaben.
    /// </summary>
    public abstract class StudioCommand : Command, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the handle returned by ProgressIndicator.Show; HideProgressIndicator disposes it
        /// and sets it back to null, so calling it a second time does nothing.
        /// </summary>
        private IDisposable _progressDisposable;
        private object _commandOptions;
        protected ImageSource _Image;
        private bool _areCommandOptionsEnabled; 
        
        //--------------------------------------------
        // Konstruktoren/Destruktoren
        //--------------------------------------------
        #region Konstruktoren/Destruktoren

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Command"/> Klasse.
        /// </summary>
        protected StudioCommand() : this(null) {}

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Command"/> Klasse.
        /// </summary>
        /// <param name="id">The id.</param>
        protected StudioCommand(string id) : base(id)
        {
            // The ID passed in is replaced right away by the registration string. This reads the
            // class's CommandRegistrationAttribute through reflection, so every concrete command
            // type needs that attribute or construction fails.
            PreventsProjectClosing = true;
            ID = CommandRegistration.CommandString;
            // The argument list always starts with the command string itself, so user arguments
            // begin at index 1 in GetCommandArgs.
            CommandArgs = new[] { CommandRegistration.CommandString };
            AreCommandOptionsEnabled = true;
        }

        #endregion

        //--------------------------------------------
        // Member
        //--------------------------------------------
        #region Member

        /// <summary>
        /// Gets the command registration string.
        /// </summary>
        /// <value>
        /// The command registration string.
        /// </value>
        public string CommandRegistrationString
        {
            // Reads the backing field rather than the lazy property, so this returns the
            // registration string only after CommandRegistration has been read or set. The
            // constructor always does that.
            get { return _commandRegistration.CommandString; }
        }
        
        /// <summary>
        /// Ruft den UIThreadScheduler ab.
        /// </summary>
        /// <value>
        /// Der <see cref="TaskScheduler"/> mit dem der Prozess im Progressindikator <see cref="IUiServices.ProgressIndicator"./> eingehängt wird.
        /// </value>
        /// <remarks>
        /// Daraus ergeben sich Nachteile:
        /// * Prozesse laufen nicht asynchron, sind also wenig performant
        /// * Beim Progresseingriff tritt ein Fehler auf, da die Exception sich nicht auf den Thread auswirkt, da das Resultat nicht abgerufen wird.
        /// </remarks>
        public static TaskScheduler UiThreadScheduler
        {
            // The scheduler is captured from the synchronization context of the first thread that
            // reads it. That first read must happen on the UI thread, or GetUserInput will later
            // run on the wrong context.
            get { return LazyUiThreadScheduler.Value; }
        }

        /// <summary>
        /// Ruft den Kommandointerpreter ab oder legt diesen fest
        /// </summary>
        [Microsoft.Practices.Unity.Dependency]
        public ICommandInterpreter CommandInterpreter { get; set; }


        /// <summary>
        /// Gibt an oder legt fest, dass ein Kommando das Schließen des Projekts verhindert
        /// </summary>
        public bool PreventsProjectClosing
        {
            get; protected set;
        }

        /// <summary>
        /// Ruft eine Einstellung ab, die aussagt, ob das Kommando vorzeitig abgebrochen wurde.
        /// </summary>
        public bool Canceled
        {
            get; protected set;
        }

        /// <summary>
        /// Ruft die dem Befehl zugeordneten Kommandoargumente ab.
        /// </summary>
        public string[] CommandArgs { get; protected internal set; }

        /// <summary>
        /// Ruft die dem Befehl zugeordneten Kommandoargumente als Kommandozeile ab.
        /// </summary>
        public string CommandLine
        {
            get
            {
                // Throws if CommandArgs has been set to null, unlike ToCommandString, which
                // returns an empty string in that case.
                return string.Join(" ", CommandArgs);
            }
        }

        /// <summary>
        /// Ruft die aktuelle CommandOptions ab oder legt diese fest
        /// </summary>
        public virtual object CommandOptions
        {
            get
            {
                return _commandOptions;
            }
            set
            {
                // Compares by reference, so assigning an equal but different options object still
                // raises PropertyChanged.
                if (_commandOptions != value)
                {
                    _commandOptions = value;
                    OnPropertyChanged(nameof(CommandOptions));
                }
            }
        }

        /// <summary>
        /// Legt fest, dass die gleichnamige Eigenschaft im CommandExecutionDialog als editierbar oder statisch dargestellt wird
        /// </summary>
        public bool AreCommandOptionsEnabled
        {
            get
            {
                return _areCommandOptionsEnabled;
            }
            set
            {
                if (_areCommandOptionsEnabled != value)
                {
                    _areCommandOptionsEnabled = value;
                    OnPropertyChanged(nameof(AreCommandOptionsEnabled));
                }
            }
        }

        private CommandRegistrationAttribute _commandRegistration;
        /// <summary>
        /// Gets or sets command registration
        /// </summary>
        public CommandRegistrationAttribute CommandRegistration 
        {
            get
            {
                // Aus Performancegründen erst beim Abruf des Attributes ausführen
                return _commandRegistration ?? (_commandRegistration = GetCommandRegistration()); 
            }
            set { _commandRegistration = value; }
        }

        /// <summary>
        /// Gets or sets the command target.
        /// </summary>
        /// <value>
        /// The command target.
        /// </value>
        public object CommandTarget { get; set; }

        public override ImageSource Image
        {
            get
            {
                // Loads the icon once through the interpreter and caches it. CommandInterpreter
                // must already be injected when this is first read.
                return _Image ?? (_Image = CommandInterpreter.GetCommandIcon(CommandRegistration.CommandIconFilename, false));
            }
            set
            {
                _Image = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is executed async.
        /// </summary>
        /// <value>
        ///   <c>true</c> des Kommando wird asynchron ausgeführt ansonsten <c>false</c>.
        /// </value>
        public bool? IsExecutedAsync { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is executed async.
        /// </summary>
        /// <value>
        ///   <c>true</c> Bestimmt, ob das Kommando asynchron ausgeführt werden kann.
        /// </value>
        public bool CanExecuteNonInteractiveAsync { get; set; }

        /// <summary>
        /// When true, ExecuteAsync loops through input and execution again until the user cancels
        /// input.
        /// </summary>
        public bool IsAutoRepeatCommand { get; set; }

        /// <summary>
        /// Ruft den Fortschrittsindikator für lang dauernde Prozesse ab oder legt diesen fest.
        /// </summary>
        [Microsoft.Practices.Unity.Dependency]
        public IExceptionalProgressIndicator ProgressIndicator { get; set; }


        /// <summary>
        /// Ruft die Statusleiste ab oder legt diese fest.
        /// </summary>
        [Microsoft.Practices.Unity.Dependency]
        public IStatusBar StatusBar { get; set; }

        /// <summary>
        /// Nimmt das Kommando in ein Makro auf, solange eine Aufnahme läuft.
        /// </summary>
        [Microsoft.Practices.Unity.Dependency]
        public Macro.MacroRecorder MacroRecorder { get; set; }

        /// <summary>
        /// Einstellung, die aussagt, dass ein Offizieller Busyindikator angezeigt wird.
        /// </summary>
        public bool ShowProgressIndicator { get; set; }
        
        /// <summary>
        /// Ruft eine Aktion ab, die bei Ende des Commands ausgeführt werden kann
        /// </summary>
        public Action TerminationAction { get; set; }

        /// <summary>
        /// Ruft eine Nachricht ab, die bei Abbruch des Command angezeigt wird
        /// </summary>
        public string TerminationMessage { get; set; }

        /// <summary>
        /// Gets or sets the ui services.
        /// </summary>
        /// <value>
        /// The ui services.
        /// </value>
        [Microsoft.Practices.Unity.Dependency]
        public IUiServices UiServices { get; set; }

        #endregion

        //--------------------------------------------
        // Methoden
        //--------------------------------------------

        #region Methoden

        /// <summary>
        /// Führt die eigentliche Befehlslogik ohne Benutzerinteraktion aus.
        /// </summary>
        public abstract void ExecuteNonInteractive();

        /// <summary>
        /// Fügt ein Kommandoargument zu den vorhandenen Kommands hinzu
        /// </summary>
        /// <param name="newArg">Neue Argument</param>
        public void AddToCommandArgs(string newArg)
        {
            // Copies the array so that arrays handed out earlier are not changed.
            var args = CommandArgs.ToList();
            args.Add(newArg);
            CommandArgs = args.ToArray();
        }

        /// <summary>
        /// Ruft einen Wert ab, der angibt, ob "commandParameter" für das Kommando <see cref="StudioCommand"/> die Ausführung zulässig ist.
        /// </summary>
        /// <param name="parameter">Parameter, die das Kommando auswertet, um zu ermitteln, ob es ausgeführt werden soll.</param>
        /// <returns>
        /// TRUE, wenn das Kommando ausgeführt werden kann, andernfalls FALSE
        /// </returns>
        public override bool CanExecute(object parameter)
        {
            // Because the constructor always fills CommandRegistration, the fallback check on the
            // project and active command below only runs if the registration is set to null
            // afterwards.
            if (this.CommandRegistration != null)
            {
                var adapterType = CommandRegistration.CommandAdapterType ??
                                  typeof(Adapter.CommandAdapter);
                // Each call creates a new adapter through reflection. The adapter type must have a
                // public constructor that takes a single string, and it must derive from
                // CommandAdapter, or the cast yields null and the next line throws.
                var adapter = Activator.CreateInstance(adapterType, CommandRegistration.CommandString) as Adapter.CommandAdapter;

                return adapter.CanExecute(parameter);
            }

            return StudioEngine.Projects.ActiveProject != null && CommandInterpreter.ActiveCommand == null;
        }

        /// <summary>
        /// Methode zum Ausführen der Befehlslogik.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override async void Execute(object parameter)
        {
            // Being async void, this has no caller that can observe exceptions. ExecuteAsync
            // catches them itself through HandleException.
            await ExecuteAsync(parameter);
        }

        /// <summary>
        /// Methode zum asynchronen Ausführen der Befehlslogik.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        protected virtual async Task<bool> ExecuteAsync(object parameter)
        {
            if (!this.CanExecute(parameter))
            {
                // The status message stays visible for 3000, in whatever units StatusBar.ShowInfo
                // uses.
                StatusBar.ShowInfo(string.Format(Resources.Status_CannotExecuteCommand, Name), 3000);
                return false;
            }

            try
            {
                var iRepeats = 0;
                do
                {
                    // The first pass calls OnStartingCommand. Each auto-repeat pass after that
                    // calls OnRestartingCommand instead.
                    if (iRepeats++ == 0)
                        OnStartingCommand();
                    else
                        OnRestartingCommand();
                    // Input is always collected on the UI scheduler, even when the caller's
                    // continuation runs on another thread.
                    var userInteract = await Task.Factory.StartNew(GetUserInput, CancellationToken.None, TaskCreationOptions.None, UiThreadScheduler);
                    Canceled = userInteract == false;
                    // With Canceled set to true, continue jumps to the loop condition, and that
                    // condition ends the loop.
                    if (Canceled)
                        continue;

                    ProgressIndicator.Description = string.Format(Resources.Progress_CommandBeingBusy, ID);
                    using (StatusBar.CreateMessage(ProgressIndicator.Description, true))
                    {
                        try
                        {
                            if (ShowProgressIndicator)
                            {
                                _progressDisposable = ProgressIndicator.Show(Resources.Progress_BeingBusy);
                            }

                            using (var transaction = CreateTransaction())
                            {
                                // The first matching branch wins. CanExecuteNonInteractiveAsync
                                // takes precedence over IsExecutedAsync, and if neither is set,
                                // execution runs synchronously on the current thread.
                                if (CanExecuteNonInteractiveAsync)
                                {
                                    await ExecuteNonInteractiveAsync();
                                }
                                else if (IsExecutedAsync == true)
                                {
                                    await Task.Run(ExecuteNonInteractive);
                                }
                                else
                                {
                                    ExecuteNonInteractive();
                                }

                                // Commit is reached only if execution did not throw. Otherwise the
                                // transaction is just disposed.
                                transaction.CommitTransaction();
                                // Only commands that ran through are recorded into a macro.
                                MacroRecorder?.Record(this);
                            }
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        finally
                        {
                            // Kommando muss identifizierbar sein 
                            CommandInterpreter.UpdateCommandLog($"{DateTime.Now} {ToCommandString()}");
                            // The log entry and the hiding of progress happen on both success and
                            // failure. The entry is written before the exception reaches
                            // HandleException.
                            HideProgressIndicator();
                        }
                    }

                    // Results are shown only after the transaction has been disposed, and only
                    // when execution succeeded.
                    ShowResults();
                } while (IsAutoRepeatCommand && !Canceled);
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
            finally
            {
                // Runs whether the command was cancelled, completed or failed. The cleanup that
                // follows repeats parts of OnTerminatingCommand, so an override that skips base
                // still releases the active command.
                OnTerminatingCommand();

                // Aufräumen.
                // Wenn eine Implementierung von Command auch IDisposable implementiert, dann wird dies bei
                // Finalisierter Ausführung automatisch aufgerufen.
                (this as IDisposable)?.Dispose();

                if (CommandInterpreter.ActiveCommand == this)
                {
                    CommandInterpreter.ActiveCommand = null;
                }

                HideProgressIndicator();
            }

            // Returns true even after an exception or a cancellation. Only a failed CanExecute
            // returns false.
            return true;
        }

        protected virtual void OnRestartingCommand()
        {}

        protected virtual ITransaction CreateTransaction()
        {
            // By default no real transaction is used. Override this to give the command a
            // transaction that can commit or roll back.
            return new FakeTransaction();
        }

        protected virtual async Task<bool> ExecuteNonInteractiveAsync()
        {
            return await Task.Run(() => true);
        }

        /// <summary>
        /// Ruft das in zugewiesene Argument an der entsprechenden Stelle ab
        /// oder fragt dieses per Inputbox vom Benutzer ab. Wenn keine InputBox
        /// Fragestring angegeben wird, wird null zurückgegeben und die InputBox
        /// nicht eingeblendet. Das vor- und nachgelagerte Trimmen der Eingabe erfolgt
        /// automatisch.
        /// </summary>
        /// <param name="index">Argumentenindex des Kommandos</param>
        /// <param name="inputboxPrompt">Prompt der InputBox. Ist der leer wird null zurückgegeben</param>
        /// <param name="defaultText">Vorgabetext des Inputbox-Textes</param>
        /// <returns>Kommandozusatz vom Index oder vom Benutzer per Inputbox ermittelt</returns>
        public string GetCommandArgs(int index, string inputboxPrompt = null, string defaultText = null)
        {
            string result = null;
            if (CommandArgs != null && index >= 0 && index < CommandArgs.Length)
            {
                // A stored argument wins over the prompt. Index 0 is the command string.
                result = CommandArgs[index].Trim();
            }
            else if (!string.IsNullOrEmpty(inputboxPrompt))
            {
                var inputBox = Resolver.ServiceLocator.Resolve<IInputBoxDialog>();

                result = inputBox.GetString(inputboxPrompt, null, defaultText);
                result = result?.Trim();

                // The answer is appended to the end of CommandArgs, not stored at the requested
                // index, so it only matches that index when the arguments are requested in order.
                // If the dialog returns null, null is appended.
                AddToCommandArgs(result);
            }
            return result;
        }

        /// <summary>
        /// Mit dieser Methode kann man die Benutzereingabe zum Ausführen des Kommandos abfragen.
        /// </summary>
        /// <returns>True wenn die Benutzereingabe gültig ist; ansonsten false</returns>
        public virtual bool GetUserInput()
        {
            return true;
        }

        protected void HideProgressIndicator()
        {
            if (_progressDisposable != null)
            {
                _progressDisposable.Dispose();
                _progressDisposable = null;
            }
        }

        /// <summary>
        /// Methode zur Manipulation am <see cref="ICommandInterpreter" /> vor dem Kommando 
        /// </summary>
        public virtual void OnStartingCommand()
        {
            // The progress indicator is started with 0, in the units StartWork uses.
            ProgressIndicator.StartWork(string.Format(Resources.Progress_CommandBeingBusy, Name), 0);
            Debug.WriteLine($"Command Start: {CommandLine}");
            StatusBar.ShowInfo(string.Format(Resources.Status_StartedCommand, CommandLine), 0);

            // Does not replace a command that is already active, so a command nested inside
            // another leaves the outer one as the active command.
            if (CommandInterpreter.ActiveCommand == null)
            {
                CommandInterpreter.ActiveCommand = this;
            }
        }

        /// <summary>
        /// Virtuelle Methode, die einen Hook für die Kommandos ermöglicht, indem Nachbearbeitung möglich für den Hintergrund ist
        /// 
        /// </summary>
        public virtual void OnTerminatingCommand()
        {
            
            if (TerminationAction != null)
            {
                TerminationAction();
            }
            // Throws if CommandArgs is null.
            Debug.WriteLine($@"Command Stop : {string.Join(" ", CommandArgs)}");
            StatusBar.ShowInfo(TerminationMessage ?? (Canceled
                ? string.Format(Resources.Status_CancelledCommand, CommandLine)
                : string.Format(Resources.Status_FinishedCommand, CommandLine)), 3000);

            if (CommandInterpreter.ActiveCommand == this)
            {
                CommandInterpreter.ActiveCommand = null;
            }

            HideProgressIndicator();

            // Asks WPF to re-evaluate CanExecute, so buttons that were disabled while this command
            // was active become available again.
            CommandManager.InvalidateRequerySuggested();
        }
        #endregion

        //--------------------------------------------
        // Properties
        //--------------------------------------------

        #region Properties
        #endregion

        //--------------------------------------------
        // Felder
        //--------------------------------------------

        #region Felder

        /// <summary>
        /// Definiert den Scheduler des UI-Threads zum Ausführen von Tasks im Progress-Controls.
        /// </summary>
        private static readonly Lazy<TaskScheduler> LazyUiThreadScheduler = new Lazy<TaskScheduler>(TaskScheduler.FromCurrentSynchronizationContext);

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Liefert das aktive Kommando als String, wobei ggf. seine Argumente als "Namenloser Parameter" mit übergeben werden.
        /// </summary>
        public virtual string ToCommandString()
        {
            if (CommandArgs == null)
            {
                return "";
            }

            return string.Join(" ", CommandArgs);
        }

        /// <summary>
        /// Führt bei Bedarf das Kommando rückgängig
        /// </summary>
        public virtual void Undo()
        {
            
        }

        private CommandRegistrationAttribute GetCommandRegistration()
        {
            // First() throws InvalidOperationException when the type has no
            // CommandRegistrationAttribute. Attributes inherited from a base class also count.
            var registrationAttrib = GetType().GetCustomAttributes<CommandRegistrationAttribute>().First();
            // Writes this command's type into the attribute object that was returned, so the
            // registration knows the concrete type.
            registrationAttrib.CommandType = GetType();

            return registrationAttrib;
        }



        /// <summary>
        /// Zeigt die Fehlermeldung an
        /// </summary>
        /// <param name="ex">Zu behandelnde Ausnahme</param>
        protected virtual void HandleException(Exception ex)
        {
            // Marks the command as cancelled so that the termination status shows the cancelled
            // message.
            Canceled = true;
            StudioEngine.HandleException(ex);
        }

        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string Description
        {
            get
            {
                if (string.IsNullOrEmpty(base.Description) && CommandInterpreter!=null)
                {
                    // Fills an empty description from the tooltip of the registration once. If
                    // CommandInterpreter is null, it stays empty.
                    Description = CommandInterpreter.GetCommandRegistration(CommandRegistration.CommandString).ToolTip;
                }
                return base.Description;
            }
            set { base.Description = value; }
        }

        public override string Name
        {
            // Filled once from the menu text of the registration. CommandInterpreter must already
            // be injected.
            get { return base.Name ?? (Name = CommandInterpreter.GetCommandRegistration(CommandRegistration.CommandString).MenuText); }
            set { base.Name = value; }
        }

        public virtual void ShowResults()
        {
            
        }
    }
}
