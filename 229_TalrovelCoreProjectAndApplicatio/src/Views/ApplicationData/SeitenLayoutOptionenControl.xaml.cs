/*
 * Code-behind for this control; its constructor only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Views.ApplicationData;

public partial class SeitenLayoutOptionenControl
{
    public SeitenLayoutOptionenControl()
    {
        InitializeComponent();
    }
}
