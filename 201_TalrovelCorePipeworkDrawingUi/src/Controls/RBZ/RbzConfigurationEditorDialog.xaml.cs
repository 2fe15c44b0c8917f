/*
 * Dialog that hosts the configuration editor control. The constructor passes the configuration to
 * the embedded control, adopts the view model the control built as its own DataContext, and raises
 * change notifications for Header and Image, which are read from that view model.
 */
using System.Windows;
using System.Windows.Media;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ
{
    /// <summary>
    ///     Dialog zur Darstellung und zum Bearbeiten der Konfiguration für die raumbasierte Zuordnung.
    /// </summary>
    public partial class RbzConfigurationEditorDialog : TalrovelDialog
    {
        public RbzConfigurationEditorDialog(RbzConfigurationData rbzConfigurationData)
        {
            InitializeComponent();

            Title = "Raumbasiertes Zeichnen: Konfiguration bearbeiten";

            RbzConfigurationEditorControl2.RbzConfigurationData = rbzConfigurationData;
            // Must follow the assignment above, because the control builds its DataContext in that
            // property's change callback.
            DataContext = RbzConfigurationEditorControl2.DataContext;

            OnPropertyChanged(nameof(Header));
            OnPropertyChanged(nameof(Image));
        }

        public string Header => ViewModel?.Header;

        public ImageSource Image => ViewModel?.Image;

        /// <summary>
        /// Null when the DataContext is not a TreeViewDialogViewModel, and then Header and Image
        /// are null too.
        /// </summary>
        private TreeViewDialogViewModel ViewModel => DataContext as TreeViewDialogViewModel;
    }
}
