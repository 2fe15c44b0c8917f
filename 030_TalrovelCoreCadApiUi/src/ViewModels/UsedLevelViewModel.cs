/*
 * Immutable pairing of a level with a flag telling whether it is in use, for a level list.
 */
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.CadApi.Ui.ViewModels
{
    public class UsedLevelViewModel : ViewModelBase
    {
        public UsedLevelViewModel(Level level, bool isUsed)
        {
            Level = level;
            IsUsed = isUsed;
        }

        public bool IsUsed { get; }

        public Level Level { get; }
    }
}
