/*
 * Holds two commands for the UI: a routed SwitchFullScreen command, whose handling is left to
 * whatever binds it, and OpenRecentProject, a delegate command that takes a project file path.
 * OpenRecentProject checks that the file exists before it passes the path to the command
 * interpreter.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

using System.IO;
using System.Windows.Input;


namespace Talrovel.Studio.UI.WPF.Commands
{
    /// <summary>
    /// Für die Hochsprache nicht definierte, sondern nur assoziierte Kommandos
    /// </summary>
    public static class StudioCommands
    {
        private static readonly ICommand _switchFullScreen = new RoutedCommand( "SwitchFullScreen", typeof( StudioCommands ) );

        public static ICommand OpenRecentProject { get; private set; }
        public static ICommand SwitchFullScreen { get { return _switchFullScreen; } }


        static StudioCommands()
        {
            // Created in the static constructor, so the command exists before any member of the
            // class is first used.
            OpenRecentProject = new Ui.Wpf.Commands.DelegateCommand<string>( openRecentProject );
        }

        /// <summary>
        /// A missing file only prompts to remove it from the recent list, with No as the default,
        /// and then stops. An existing file is handed to the interpreter, which runs an
        /// OpenProjectCommand with the path as its argument.
        /// </summary>
        static void openRecentProject( string filename )
        {
            // Projekt noch vorhanden?
            var projectExists = File.Exists( filename );
            if ( !projectExists )
            {
                if ( StudioDialogs.ShowMessageBox( string.Format( "Das Projekt '{0}' wurde nicht gefunden. Soll es aus der Liste entfernt werden?", filename ), "Achtung", TalrovelMessageBoxButton.YesNo, TalrovelMessageBoxImage.Question, TalrovelMessageBoxResult.No )
                    == TalrovelMessageBoxResult.Yes )
                {
                    StudioEngine.Projects.RecentProjects.RemoveRecentProject( filename );
                }
                return;
            }

            // Open-Kommando durch den Interpreter ausführen
            ServiceLocator.Resolve<ICommandInterpreter>().ExecuteCommand<OpenProjectCommand>( filename );
        }
    }
}
