/*
 * Entry point for the process: it creates the application, points StartupUri at MainWindow.xaml
 * and runs the message loop.
 */
using System;
using System.Windows;

namespace Talrovel.VersionSelector
{
    /// <summary>
    /// Interaktionslogik für "App.xaml"
    /// </summary>
    public class App : Application
    {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "9.0.16.0")]
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
        }


        /// <summary>
        /// WPF requires an STA thread.
        /// </summary>
        [global::System.STAThreadAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "9.0.16.0")]
        public static void Main()
        {
            Talrovel.VersionSelector.App app = new Talrovel.VersionSelector.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
