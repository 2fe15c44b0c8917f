/*
 * Log pane docked at the bottom and hidden in the default and project perspectives. Each write
 * goes to the embedded log box control and then activates the pane so new output comes into view.
 * Printing is handed to the PrintLogView command. The pane never sets a view model type, so
 * document changes leave its DataContext alone.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Talrovel.Common.UiServices.LogBox;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.UI.WPF.Views.Intern;

namespace Talrovel.Studio.UI.WPF.Views.Intern
{
    [ToolViewBehaviorAttribute(PerspectiveId = "DefaultPerspective", IsForbidden = true)]
    [ToolViewBehaviorAttribute(PerspectiveId = "ProjectPerspective", IsForbidden = true)]
    public partial class LogBoxView : ILogBox
    {
        public LogBoxView() : base(ViewDockingLocation.ToolBottom, true)
        {
            InitializeComponent();
            LogBoxControl.LogBoxPrintService = new MyLogBoxPrintService();
        }

        #region ILogBox Members

        /// <summary>
        /// Clearing does not activate the pane, unlike the write methods.
        /// </summary>
        public void Clear()
        {
            LogBoxControl.Clear();
        }

        public void WriteLine(string line, Color c)
        {
            LogBoxControl.WriteLine(line, c);
            Activate();
        }

        public void WriteLine(string line)
        {
            LogBoxControl.WriteLine(line);
            Activate();
        }

        public void WriteLines(IEnumerable<string> lines)
        {
            LogBoxControl.WriteLines(lines);
            Activate();
        }

        public void WriteLines(IEnumerable<string> lines, Color c)
        {
            LogBoxControl.WriteLines(lines, c);
            Activate();
        }

        #endregion

        #region Nested type: MyLogBoxPrintService

        private class MyLogBoxPrintService : Common.WpfTelerik.Controls.LogBox.ILogBoxPrintService
        {
            #region ILogBoxPrintService Members

            public void Print(string text)
            {
                // The command is looked up by name on every print; if it is missing or is not a
                // PrintLogViewCommand, printing does nothing.
                var commandInterpreter = ServiceLocator.Resolve<Engine.CommandModel.ICommandInterpreter>();
                var cmd = commandInterpreter.ResolveCommand("PrintLogView") as Commands.PrintLogViewCommand;
                if (cmd == null)
                    return;

                // The text must be set before Execute, which receives no parameter.
                cmd.LogText = text;
                cmd.Execute(null);
            }

            #endregion
        }

        #endregion
    }
}
