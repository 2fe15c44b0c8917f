/*
 * Shows a tool panel filled from the active toolbar set of the ToolBarService singleton.
 * InitializePanel gets or creates the TalrovelToolPanel for the panel's ID and display name and
 * publishes it as ToolPanelSource. It runs whenever ID or DisplayName changes and whenever the
 * active toolbar set changes while the panel is loaded. PropertyChanged lets bindings follow ToolPanelSource, and a menu
 * item click hands it to the toolbar editor.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;
using Talrovel.Common.WPF.ToolBars.Services;

namespace Talrovel.Common.WPF.ToolBars.Views {
    /// <summary>
    /// Interaction logic for ToolPanel.xaml
    /// </summary>
    public partial class ToolPanel : UserControl, INotifyPropertyChanged {
        /// <summary>
        /// Both properties call PanelChanged, so a change to either reloads the panel. With both
        /// set in XAML, the later change is the one that sees both values.
        /// </summary>
        public static readonly DependencyProperty DisplayNameProperty = DependencyProperty.Register("DisplayName", typeof(string), typeof(ToolPanel), new PropertyMetadata((PanelChanged)));
        public static readonly DependencyProperty IDProperty = DependencyProperty.Register("ID", typeof(string), typeof(ToolPanel), new PropertyMetadata((PanelChanged)));

        /// <summary>
        /// Stays null until InitializePanel finds an active toolbar set.
        /// </summary>
        private TalrovelToolPanel _toolPanelSource;

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string? DisplayName {
            get { return (string)GetValue(DisplayNameProperty); }
            set { SetValue(DisplayNameProperty, value); }
        }
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public string? ID {
            get { return (string)GetValue(IDProperty); }
            set { SetValue(IDProperty, value); }
        }

        /// <summary>
        /// Gets or sets the tool panel source.
        /// </summary>
        /// <value>The tool panel source.</value>
        public TalrovelToolPanel? ToolPanelSource {
            get { return _toolPanelSource; }
            private set {
                // Skips equal values so no redundant PropertyChanged is raised.
                if (_toolPanelSource == value) {
                    return;
                }

                _toolPanelSource = value;
                this.OnPropertyChanged(nameof(this.ToolPanelSource));
            }
        }

        public ToolPanel() {
            this.InitializeComponent();

            // While loaded, each switch of active toolbar set re-runs InitializePanel, so the panel
            // shows the same ID in the new set.
            this.Loaded += this.ToolPanel_Loaded;
            this.Unloaded += this.ToolPanel_Unloaded;

            // An empty name marks all properties as changed.
            this.OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Panels the changed.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void PanelChanged(DependencyObject? d, DependencyPropertyChangedEventArgs e) {
            ToolPanel? _panel = d as ToolPanel;
            if (d == null) { 
                return; 
            }

            // Reloads the tool panel for the current ID and display name.
            _panel.InitializePanel();
        }

        /// <summary>
        /// Initializes the panel.
        /// </summary>
        private void InitializePanel() {
            // With no active toolbar set the old source is kept, not cleared.
            if (ToolBarService.Instance.ActiveToolbarSet != null) {
                // DisplayName falls back to ID: ID "Tools" and no DisplayName ask for panel
                // "Tools" with the name "Tools".
                this.ToolPanelSource = ToolBarService.Instance.ActiveToolbarSet.GetOrCreateToolPanel(this.ID, (this.DisplayName ?? this.ID));
            }
        }

        /// <summary>
        /// Handles the ActiveToolbarSetChanged event of the Instance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Instance_ActiveToolbarSetChanged(object? sender, System.EventArgs e) {
            this.InitializePanel();
        }

        private void ToolPanel_Loaded(object sender, RoutedEventArgs e) {
            ToolBarService.Instance.ActiveToolbarSetChanged -= this.Instance_ActiveToolbarSetChanged;
            ToolBarService.Instance.ActiveToolbarSetChanged += this.Instance_ActiveToolbarSetChanged;
            this.InitializePanel();
        }

        private void ToolPanel_Unloaded(object sender, RoutedEventArgs e) {
            ToolBarService.Instance.ActiveToolbarSetChanged -= this.Instance_ActiveToolbarSetChanged;
        }

        /// <summary>
        /// Handles the Click event of the MenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void MenuItem_Click(object sender, RoutedEventArgs e) {
            // Hands the current source to the editor; it is null if no panel was loaded yet.
            ToolBarService.Instance.ShowToolBarEditor(this._toolPanelSource);
        }

        /// <summary>
        /// CallerMemberName fills in the calling member's name when no name is given.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null) {
            if (this.PropertyChanged != null) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
