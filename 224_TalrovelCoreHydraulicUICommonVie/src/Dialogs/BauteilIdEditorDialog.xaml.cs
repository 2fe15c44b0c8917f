/*
 * Code-behind for a TalrovelDialog subclass whose only logic is loading its XAML-defined content
 * in the constructor.
 */
using System.Windows;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for BauteilIdEditorDialog.xaml
    /// </summary>
    public partial class BauteilIdEditorDialog : Talrovel.Ui.Wpf.Dialogs.TalrovelDialog
    {
        public BauteilIdEditorDialog()
        {
            InitializeComponent();
        }
    }
}
