using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend
{
    /// <summary>
    /// The options of the SmartPipe function as its options panel shows them: the stored options, the height level the pipes are
    /// drawn on (chosen from the project's levels; a schema has none) and the connection options.
    /// </summary>
    public class SmartPipeViewModel : ViewModelBase
    {
        public SmartPipeViewModel(SmartPipeOptions options, Levels levels, bool isSchema)
        {
            Options = options;
            Levels = levels;
            IsSchema = isSchema;
        }

        public SmartPipeOptions Options { get; }

        public Levels Levels { get; }

        public bool IsSchema { get; }

        /// <summary>
        /// Raises "Level", on which the function takes the new drawing height.
        /// </summary>
        public Level Level
        {
            get => Options.Level;
            set
            {
                if (Equals(value, Options.Level))
                {
                    return;
                }

                Options.Level = value;
                OnPropertyChanged();
            }
        }
    }
}
