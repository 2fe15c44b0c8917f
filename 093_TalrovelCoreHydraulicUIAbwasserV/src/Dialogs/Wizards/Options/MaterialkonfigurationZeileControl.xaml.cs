/*
 * Code-behind of a single material configuration row. It holds no logic: the constructor only
 * calls InitializeComponent, which creates the elements declared in the markup.
 */
using Talrovel.Common.UiServices.AbstractIntrfacesV3.Commands;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs.Wizards.Options;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.Wizards.Options
{
    /// <summary>
    /// Interaction logic for MaterialkonfigurationZeileControl.xaml
    /// </summary>
    public partial class MaterialkonfigurationZeileControl : UserControl
    {
        public MaterialkonfigurationZeileControl()
        {
            InitializeComponent();
        }
    }
}
