using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views;

public partial class PresetsDialog : TalrovelDialog
{
}
