/*
 * Code-behind that binds the control's layout root to the shared HaustechnikContext instance when
 * the control is constructed.
 */
using System.ComponentModel;
using System.Windows.Controls;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Contracts;

namespace Talrovel.Studio.Heizlast.Ui.Controls
{

    public partial class HeizlastAbgreifenControl : UserControl
    {

        public HeizlastAbgreifenControl()
        {
            InitializeComponent();
            // In the designer the binding is skipped, so design-time rendering does not touch the
            // shared instance.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                layoutRoot.DataContext = HaustechnikContext.Instance;
            }
        }
    }
}
