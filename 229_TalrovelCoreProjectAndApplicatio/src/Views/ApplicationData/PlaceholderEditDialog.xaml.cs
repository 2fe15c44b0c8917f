/*
 * Code-behind of the dialog shown by PlaceHolderEditButton; it only loads its XAML markup.
 */
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Views.ApplicationData;

public partial class PlaceholderEditDialog
{
    public PlaceholderEditDialog()
    {
        InitializeComponent();
    }
}
