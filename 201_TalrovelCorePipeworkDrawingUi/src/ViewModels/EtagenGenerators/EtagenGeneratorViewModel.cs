using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators
{
    /// <summary>
    /// View model of the floor section generator dialog; the floors are edited on the
    /// MainFloorViewModel, which the caller reads back after OK.
    /// </summary>
    public class EtagenGeneratorViewModel : TalrovelDialogViewModel
    {
        public EtagenGeneratorViewModel(MainFloorViewModel mainFloorViewModel)
        {
            MainFloorViewModel = mainFloorViewModel;
        }

        public MainFloorViewModel MainFloorViewModel { get; }
    }
}
