/*
 * Holds one selectable drainage system as a number plus the text the dialog's list shows through
 * DisplayMemberPath.
 */
namespace Talrovel.Core.Isometric.Ui.ViewModels
{
    public class AbwasserSystemViewModel
    {
        public AbwasserSystemViewModel(int number, string displaMame)
        {
            Number = number;
            DisplayName = displaMame;
        }

        public int Number { get; set; }
        public string DisplayName { get; set; }
    }
}
