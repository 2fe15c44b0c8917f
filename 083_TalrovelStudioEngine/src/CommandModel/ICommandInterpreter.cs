using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Media;

namespace Talrovel.Studio.Engine.CommandModel
{
    /// <summary>
    /// Schnittstelle zum Kommandointerpreter
    /// </summary>
    public interface ICommandInterpreter: INotifyPropertyChanged
    {
        /// <summary>
        /// Ruft das aktuell aktive Kommando ab bzw. legt dieses fest.
        /// </summary>
        StudioCommand ActiveCommand { get; set; }

        /// <summary>
        /// Ruft die Kommandoprotokolldatei ab bzw. legt diese fest.
        /// </summary>
        ObservableCollection<string> CommandLog { get; set; }

        /// <summary>
        /// Ruft alle registrierte Kommandos ab.
        /// </summary>
        IEnumerable<CommandRegistrationAttribute> CommandRegistrations { get; }

        /// <summary>
        /// Ruft einen Wert ab, der aussagt, ob ein Kommando aktiv ist oder nicht
        /// </summary>
        bool IsCommandActive { get; }
        /// <summary>
        /// Marks whether commands are currently being run from a script.
        /// </summary>
        bool IsExecutingScript { get; set; }

        /// <summary>
        /// Ruft die letzte Kommandozeile ab.
        /// </summary>
        StudioCommand LastCommand { get; }

        /// <summary>
        /// The task of the command currently running, if there is one.
        /// </summary>
        Task ActiveTask { get; set; }

        /// <summary>
        /// Fügt der Queue ein neues Kommando hinzu, das später ausgeführt werden soll
        /// </summary>
        /// <param name="cmd">Kommando, das hinzugefügt wird.</param>
        void AddToCommandQueue(StudioCommand cmd);

        /// <summary>
        /// Reports whether a command string is already waiting in the queue.
        /// </summary>
        bool IsInCommandQueue(string cmd);

        /// <summary>
        /// Fügt der Queue ein neues Kommando hinzu, das mit <paramref name="cmdText"/> formatiert wird
        /// </summary>
        /// <param name="cmdText">Kommandozeile</param>
        void AddToCommandQueue(string cmdText);

        /// <summary>
        /// Führt das angegebene Kommando aus
        /// </summary>
        /// <param name="cmd">Das Kommando</param>
        bool ExecuteCommand(StudioCommand cmd);

        /// <summary>
        /// Wiederholt das aktuelle Kommando.
        /// </summary>
        void RepeatLastCommand();

        /// <summary>
        /// Führt ein spezielles Kommando im Hintergrund aus. Dabei wird automatisch von der gegebenen
        /// Kommandozeile auf das entsprechende Kommando geschlossen. Ist eine Zuordnung auf mehrere Datentypen möglich,
        /// wird der niedrigste Datentyp gewählt. Ist dies zweckmäßig, dann sollte
        /// <see cref="CommandRegistrationAttribute.CommandTypesArray"/>
        /// </summary>
        /// <typeparam name="T">Zu verwendender Kommandodatentyp</typeparam>
        /// <param name="cmdArgs">Kommandozeilenargumente des auszuführenden Kommandos.</param>
        T ExecuteCommand<T>(params string[] cmdArgs) where T : StudioCommand;

        /// <summary>
        /// Führt das Kommando vom Typ <paramref name="cmdText"/> aus.
        /// </summary>
        /// <param name="cmdText">Führt ein spezielles Kommando im Hintergrund aus.</param>
        StudioCommand ExecuteCommand(string cmdText);

        /// <summary>
        /// Creates a command from a command line without executing it.
        /// </summary>
        StudioCommand ResolveCommand(string cmdText);

        T ResolveCommand<T>(params string[] cmdArgs) where T : StudioCommand;

        IEnumerable<StudioCommand> GetCommandsForObject(object obj);

        void RegisterCommandsFromXml();

        ImageSource GetCommandIcon(string iconFile, bool isHidden);

        void SaveCommandNames(string filename = null);

        CommandRegistrationAttribute GetCommandRegistration(string commandString);

        /// <summary>
        /// StudioCommand passes a line holding a timestamp and the command string, whether the
        /// command succeeded or failed.
        /// </summary>
        void UpdateCommandLog(string cmd);
    }
}
