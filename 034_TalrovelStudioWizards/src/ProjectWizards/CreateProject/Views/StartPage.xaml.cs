using System.Windows.Controls;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.Views;

/// <summary>
///     Interaction logic for StartPage.xaml
/// </summary>
public partial class StartPage : UserControl
{
    /// <summary>
    /// Page markup only; the logic lives in the view model.
    /// </summary>
    public StartPage()
    {
        InitializeComponent();
    }
}
