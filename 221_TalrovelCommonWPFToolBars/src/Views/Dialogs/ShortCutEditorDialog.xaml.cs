/*
 * Dialog for editing keyboard shortcuts; the code-behind does nothing but load its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;

using Talrovel.Ui.Wpf.Dialogs;

using Talrovel.Common.WPF.ToolBars.Model;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.Commands;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;

namespace Talrovel.Common.WPF.ToolBars.Views.Dialogs {
    /// <summary>
    /// Interaction logic for ShortCutEditorDialog.xaml
    /// </summary>
    public partial class ShortCutEditorDialog : TalrovelWindow {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShortCutEditorDialog"/> class.
        /// </summary>
        public ShortCutEditorDialog() {
            // ToolBarEditorDialog creates a new instance for each click and shows it modally.
            InitializeComponent();
        }
    }
}
