/*
 * A WPF user control that lets the user pick an existing file, a folder or a save target through
 * standard dialogs, and stores the chosen path in the FullFileName dependency property. Its button
 * click goes to the save dialog when IsSaveFileDialog is set, and otherwise to the open path,
 * which switches to the Windows Forms folder browser when IsFolderSelectionOnly is set. Filter,
 * InitialDirectory, DefaultExtension and IsMultiSelect only configure the dialogs, and
 * FullFileName is the single result that callers read or bind to. Cancelling any dialog leaves
 * FullFileName as it was.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Talrovel.Common.WpfTelerik.Annotations;

namespace Talrovel.Common.WpfTelerik.Controls
{
    /// <summary>
    /// Interaction logic for FileSelectorControl.xaml
    /// </summary>
    public partial class FileSelectorControl : INotifyPropertyChanged
    {
        public FileSelectorControl()
        {
            InitializeComponent();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // The save check comes first, so when IsSaveFileDialog and IsFolderSelectionOnly are
            // both true, the save dialog is shown and the folder browser never appears.
            if (IsSaveFileDialog)
            {
                ShowSaveFileDialog();
                return;
            }

            ShowFileOpenDialog();
        }

        /// <summary>
        /// This is public, so callers can open the same dialog flow from code without the button.
        /// </summary>
        public void ShowFileOpenDialog()
        {
            if (IsFolderSelectionOnly)
            {
                // The Windows Forms dialog returns a DialogResult rather than a bool?, which is
                // why the result is compared with OK instead of being read through
                // GetValueOrDefault.
                using (var dlg = new System.Windows.Forms.FolderBrowserDialog())
                {
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        FullFileName = dlg.SelectedPath;
                    }
                }

                return;
            }

            // Configure open file dialog box 
            var fileName = new OpenFileDialog
            {
                Filter = Filter,
                FilterIndex = 1,
                Multiselect = IsMultiSelect,
                InitialDirectory = InitialDirectory
            };

            // Show open file dialog box 
            var result = fileName.ShowDialog();

            // Process open file dialog box results 
            if (result.GetValueOrDefault())
            {
                // Open document 
                FullFileName = fileName.FileName;
            }
        }

        /// <summary>
        /// FilterIndex is 1-based, so 1 preselects the first description/pattern pair in Filter. If
        /// the user types a name without an extension, the save dialog appends DefaultExt.
        /// </summary>
        private void ShowSaveFileDialog()
        {
            // Configure save file dialog box
            var dlg = new SaveFileDialog
            {
                Filter = Filter,
                FilterIndex = 1,
                DefaultExt = DefaultExtension,
                InitialDirectory = InitialDirectory
            };

            // Show save file dialog box
            var result = dlg.ShowDialog();

            // Process save file dialog box results
            if (result.GetValueOrDefault())
            {
                // ShowDialog returns null or false on cancel, and GetValueOrDefault maps both to
                // false, so FullFileName changes only on a confirmed choice.
                FullFileName = dlg.FileName;
            }
        }

        public string Title
        {
            get => (string) GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string InitialDirectory
        {
            get => (string) GetValue(InitialDirectoryProperty);
            set => SetValue(InitialDirectoryProperty, value);
        }

        public string DefaultExtension
        {
            get => (string) GetValue(DefaultExtensionProperty);
            set => SetValue(DefaultExtensionProperty, value);
        }

        public bool IsMultiSelect
        {
            get => (bool) GetValue(IsMultiSelectProperty);

            set => SetValue(IsMultiSelectProperty, value);
        }

        public bool IsSaveFileDialog
        {
            get => (bool) GetValue(IsSaveFileDialogProperty);

            set => SetValue(IsSaveFileDialogProperty, value);
        }

        public string Filter
        {
            get => (string) GetValue(FilterProperty);

            set => SetValue(FilterProperty, value);
        }

        /// <summary>
        /// This is the control's output. It stays null until a dialog is confirmed, and each
        /// confirmation overwrites it.
        /// </summary>
        public string FullFileName
        {
            get => (string) GetValue(FullFileNameProperty);
            set => SetValue(FullFileNameProperty, value);
        }

        public bool IsFolderSelectionOnly
        {
            get => (bool) GetValue(IsFolderSelectionOnlyProperty);
            set => SetValue(IsFolderSelectionOnlyProperty, value);
        }



        public bool ShowSelectedFileName
        {
            get => (bool) GetValue(ShowSelectedFileNameProperty);
            set => SetValue(ShowSelectedFileNameProperty, value);
        }

        #region dependency properties

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(string), typeof(FileSelectorControl), new UIPropertyMetadata(string.Empty));

        public static readonly DependencyProperty InitialDirectoryProperty = DependencyProperty.Register(
            "InitialDirectory", typeof(string), typeof(FileSelectorControl), new PropertyMetadata(null));

        /// <summary>
        /// Unlike the other properties, DefaultExtension binds two-way by default, so a plain
        /// binding to it writes back without Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty DefaultExtensionProperty = DependencyProperty.Register(
            "DefaultExtension", typeof(string), typeof(FileSelectorControl),
            new FrameworkPropertyMetadata { BindsTwoWayByDefault = true });

        public static readonly DependencyProperty IsMultiSelectProperty = DependencyProperty.Register(
            "IsMultiSelect", typeof(bool), typeof(FileSelectorControl), new PropertyMetadata(false));

        public static readonly DependencyProperty IsSaveFileDialogProperty = DependencyProperty.Register(
            "IsSaveFileDialog", typeof(bool), typeof(FileSelectorControl), new PropertyMetadata(false));

        public static readonly DependencyProperty FilterProperty =
            DependencyProperty.Register("Filter", typeof(string), typeof(FileSelectorControl), new PropertyMetadata(null));

        /// <summary>
        /// FullFileName uses plain PropertyMetadata, so bindings to it are one-way by default. A
        /// consumer that wants the picked path pushed into its view model must set Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty FullFileNameProperty = DependencyProperty.Register(
            "FullFileName", typeof(string), typeof(FileSelectorControl),
            new PropertyMetadata(null));

        public static readonly DependencyProperty IsFolderSelectionOnlyProperty = DependencyProperty.Register(
            "IsFolderSelectionOnly", typeof(bool), typeof(FileSelectorControl),
            new PropertyMetadata(false));

        public static readonly DependencyProperty ShowSelectedFileNameProperty = DependencyProperty.Register(
            "ShowSelectedFileName", typeof(bool), typeof(FileSelectorControl),
            new PropertyMetadata(true));

        #endregion


        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
