/*
 * Shows a status panel whose content is taken from the active toolbar set of the ToolBarService
 * singleton. Setting ID or DisplayName runs InitializePanel, and so does every
 * ActiveToolbarSetChanged event while the panel is loaded. InitializePanel gets or creates the matching TalrovelStatusPanel
 * and publishes it as StatusPanelSource, with a PropertyChanged notification for bindings. A menu
 * item click opens the toolbar editor on that source.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;

namespace Talrovel.Common.WPF.ToolBars.Views {
    /// <summary>
    /// Interaction logic for StatusPanel.xaml
    /// </summary>
    public partial class StatusPanel : UserControl, INotifyPropertyChanged {
        /// <summary>
        /// Both properties share the PanelChanged callback, so changing either one looks the panel
        /// up again. When XAML sets both, the lookup runs once per property, and the later run sees
        /// both values.
        /// </summary>
        public static readonly DependencyProperty DisplayNameProperty = DependencyProperty.Register("DisplayName", typeof(string), typeof(StatusPanel), new PropertyMetadata((PanelChanged)));
        public static readonly DependencyProperty IDProperty = DependencyProperty.Register("ID", typeof(string), typeof(StatusPanel), new PropertyMetadata((PanelChanged)));

        /// <summary>
        /// Null until InitializePanel finds an active toolbar set.
        /// </summary>
        private TalrovelStatusPanel _statusPanelSource;
        
        public event PropertyChangedEventHandler? PropertyChanged;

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
        /// Gets or sets the status panel source.
        /// </summary>
        /// <value>The status panel source.</value>
        public TalrovelStatusPanel? StatusPanelSource {
            get { return _statusPanelSource; }
            private set {
                // Equal values return early, so bindings hear only of real changes.
                if (_statusPanelSource == value) {
                    return;
                }

                _statusPanelSource = value;
                OnPropertyChanged(nameof(this.StatusPanelSource));
            }
        }

        public StatusPanel() {
            InitializeComponent();

            // Keeps the panel in step when the application switches toolbar sets, while the panel is loaded.
            this.Loaded += (s, e) => {
                ToolBarService.Instance.ActiveToolbarSetChanged -= this.Instance_ActiveToolbarSetChanged;
                ToolBarService.Instance.ActiveToolbarSetChanged += this.Instance_ActiveToolbarSetChanged;
                this.InitializePanel();
            };
            this.Unloaded += (s, e) => ToolBarService.Instance.ActiveToolbarSetChanged -= this.Instance_ActiveToolbarSetChanged;

            // An empty property name tells listeners that every property may have changed.
            OnPropertyChanged(string.Empty);
        }

        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Panels the changed.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void PanelChanged(DependencyObject? d, DependencyPropertyChangedEventArgs e) {
            if (d == null) {
                return;
            }

            StatusPanel? _panel = d as StatusPanel;
            _panel?.InitializePanel();
        }

        /// <summary>
        /// Initializes the panel.
        /// </summary>
        private void InitializePanel() {
            // Without an active toolbar set the current source stays as it is; it is not cleared.
            if (ToolBarService.Instance.ActiveToolbarSet != null) {
                // The ID doubles as display name when none is given: ID "Status" with no
                // DisplayName requests panel "Status" named "Status".
                this.StatusPanelSource = ToolBarService.Instance.ActiveToolbarSet.GetOrCreateStatusPanel(this.ID, (this.DisplayName ?? this.ID));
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

        /// <summary>
        /// Handles the Click event of the MenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void MenuItem_Click(object? sender, RoutedEventArgs e) {
            // Passes the current source, which is null if no panel was ever loaded.
            ToolBarService.Instance.ShowToolBarEditor(this._statusPanelSource);
        }
    }
}
