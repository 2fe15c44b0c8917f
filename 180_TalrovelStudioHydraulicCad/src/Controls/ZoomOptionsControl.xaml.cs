/*
 * Code-behind for the zoom-settings panel: Unity injects the zoom model, which is stored as the
 * panel's DataContext so the markup's bindings resolve against it.
 */
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Talrovel.Studio.CadApi.Services;

namespace Talrovel.Studio.Hydraulic.Cad.Controls
{
    /// <summary>
    /// Interaction logic for ZoomOptionsControl.xaml
    /// </summary>
    public partial class ZoomOptionsControl : UserControl
    {
        public ZoomOptionsControl()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// Unity sets this only when it creates or builds up the control.
        /// </summary>
        [Dependency]
        public IZoomOptionsViewModel ZoomOptionsViewModel
        {
            // A DataContext of any other type makes this cast throw.
            get { return (IZoomOptionsViewModel)this.DataContext; }
            set { this.DataContext = value; }
        }
    }
}
