/*
 * Connects the main window to a MainWindowViewModel. It opens the first command-line argument that
 * is not a language switch, keeps the title in step with the file name and modified flag, and
 * turns unhandled UI-thread exceptions into messages. It also evaluates the condition text against
 * the selected record. Property-grid edits mark the view model modified, Return in the search box
 * runs the find command, and double-clicking a result selects its record.
 */
using Talrovel.Vdi3805.Editor.WpfApp.Dialogs;
using Talrovel.Vdi3805.Editor.WpfApp.ViewModels;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Records;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Talrovel.Vdi3805.Editor.WpfApp
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // Marking the exception handled keeps the application running, and the error appears
            // in the message list instead.
            Application.Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;

            this.PropertyGrid.PropertyChanged += PropertyGrid_PropertyChanged;
            // This assignment must come before any use of ViewModel, because ViewModel is only a
            // cast of DataContext.
            this.DataContext = new MainWindowViewModel();

            this.ViewModel.PropertyChanged += MainWindow_PropertyChanged;
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            SetTitle();
            TalrovelUpdater2.UpdateManager.CheckForUpdate(true, null);

            var args = Environment.GetCommandLineArgs().Skip(1).ToArray();
            if (args.Length > 0)
            {
                string filename = TryGetStartupFile(args);
                if (!string.IsNullOrEmpty(filename))
                {
                    ViewModel.LoadFromFile(filename);
                    SetTitle();
                }
            }
        }

        public MainWindowViewModel ViewModel => DataContext as MainWindowViewModel;

        public object SolveExpression(Vdi3805Record record, string expression)
        {
            return record.SolveExpression(expression);
        }

        private void AboutMenuItem_OnClick(object sender, RoutedEventArgs e)
        {
            var dlgAbout = new DlgAbout(ViewModel.Vdi3805Library);
            dlgAbout.ShowDialog();
        }

        private void CheckForUpdates_OnClick(object sender, RoutedEventArgs e)
        {
            TalrovelUpdater2.UpdateManager.CheckForUpdate(false, null);
        }

        /// <summary>
        /// Shows the condition's value for the selected record. Any exception thrown during
        /// evaluation, such as one from a malformed expression, is shown as its message text
        /// instead. With no selected record, the label keeps its previous content.
        /// </summary>
        private void CheckRecord()
        {
            try
            {
                if (ViewModel.RecordHistory.SelectedRecord != null)
                    LbResult.Content = SolveExpression(ViewModel.RecordHistory.SelectedRecord, tbCondition.Text);
            }
            catch (Exception e)
            {
                LbResult.Content = e.Message;
            }
        }

        private void Close_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Current_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // A RecordStructureException carries its record, so its message can lead back to that
            // record. Other exceptions get a message with no record.
            var exception = e.Exception as RecordStructureException;
            if (exception != null)
            {
                this.ViewModel.AddMessage(new Vdi3805Message(exception.Message, exception.Record), false);
            }
            else
            {
                this.ViewModel.AddMessage(new Vdi3805Message(e.Exception.Message, null), false);
            }

            e.Handled = true;
        }

        private void MainWindow_OnClosing(object sender, CancelEventArgs e)
        {
            e.Cancel = !ViewModel.CheckForModifications();
        }

        private void MainWindow_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Filename" || e.PropertyName == "IsModified")
                SetTitle();
        }

        private void OnConditionTextChanged(object sender, TextChangedEventArgs e)
        {
            CheckRecord();
        }

        private void PropertyGrid_PropertyChanged(object sender, EventArgs e)
        {
            ViewModel.Modified();
        }

        private void SearchResult_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var message = lvSearchResult.SelectedItem as Vdi3805Message;
            if (message != null)
                ViewModel.RecordHistory.SelectedRecord = message.Record;
        }

        private void SetTitle()
        {
            string filename = ViewModel.Filename;
            // For example, a modified file named a.txt gives the title "VDI 3805 Editor -
            // [a.txt]*".
            Title = string.IsNullOrEmpty(filename) ?
                "VDI 3805 Editor" :
                "VDI 3805 Editor - [" + filename + "]";
            if (ViewModel.IsModified)
                Title += "*";
        }

        private void TbSearchString_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                ViewModel.FindRecordCommand.Execute(tbSearchString.Text);
            }
        }

        private string TryGetStartupFile(string[] args)
        {
            foreach (var arg in args)
            {
                // Returns the first argument that is not a language switch, so {"/language=en",
                // "a.txt"} gives "a.txt". If every argument is a language switch, it returns null
                // and nothing loads.
                if (!App.IsLanguageArgument(arg))
                    return arg;
            }
            return null;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every view-model property change re-evaluates the condition, so the result follows
            // the selected record. A change to Messages brings the Search tab forward.
            CheckRecord();
            if (e.PropertyName == "Messages")
                this.TabControl.SelectedItem = this.TabItemSearch;
        }
    }
}
