/*
 * Wraps a Windows Forms PropertyGrid in a tool pane, passing the selection straight through to the
 * grid. After each edit it warns when the edited object reports an object-level error through
 * IDataErrorInfo. It then re-raises the grid's events to its own subscribers.
 */
using System.Windows.Forms;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.UI.WPF.Views.Intern
{
    [ToolViewBehaviorAttribute]
    public partial class PropertyView
    {
        #region Properties

        public object[] SelectedObjects
        {
            get { return _propertyGrid.SelectedObjects; }
            set { _propertyGrid.SelectedObjects = value; }
        }

        public object SelectedObject
        {
            get { return _propertyGrid.SelectedObject; }
            set { _propertyGrid.SelectedObject = value; }
        }

        #endregion

        public PropertyView() : base(ViewDockingLocation.ToolRight, true)
        {
            InitializeComponent();
        }

        private void _propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Only SelectedObject is checked. The edit has already been applied when the warning
            // appears, and a null or empty Error shows nothing.
            var errorInfo = _propertyGrid.SelectedObject as System.ComponentModel.IDataErrorInfo;
            if (errorInfo != null)
            {
                string msg = errorInfo.Error;
                if (!string.IsNullOrEmpty(msg))
                    StudioDialogs.ShowMessageBox(msg, "Hinweis",
                        Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxButton.OK,
                        Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxImage.Warning);
            }
            // Passes on the grid as the sender, unlike SelectedObjectsChanged, which sends this
            // view.
            if (PropertyValueChanged != null)
                PropertyValueChanged(s, e);
        }

        public event PropertyValueChangedEventHandler PropertyValueChanged;

        private void _propertyGrid_SelectedObjectsChanged(object sender, System.EventArgs e)
        {
            if (SelectedObjectsChanged != null)
                SelectedObjectsChanged(this, e);
        }

        public event System.EventHandler SelectedObjectsChanged;
    }
}
