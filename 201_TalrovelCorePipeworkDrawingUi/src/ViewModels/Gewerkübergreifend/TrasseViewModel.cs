using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Gewerkübergreifend
{
    /// <summary>
    /// The options of the trace functions as their options panel shows them: the stored trace options with the height level the
    /// trace is drawn on (chosen from the project's levels; a schema has none) and, for the magic trace, the connection options.
    /// </summary>
    public class TrasseViewModel : ViewModelBase
    {
        public TrasseViewModel(Levels levels, bool isSchema, TrassenOptionen trassenOptionen, BauteilAnbindungsOptionen anbindungsOptionen = null)
        {
            Levels = levels;
            IsSchema = isSchema;
            TrassenOptionen = trassenOptionen;
            AnbindungsOptionen = anbindungsOptionen;
        }

        public Levels Levels { get; }

        public bool IsSchema { get; }

        public TrassenOptionen TrassenOptionen { get; }

        public BauteilAnbindungsOptionen AnbindungsOptionen { get; }

        /// <summary>
        /// Raises "Level", on which the function takes the new drawing height.
        /// </summary>
        public Level Level
        {
            get => TrassenOptionen.Level;
            set
            {
                if (Equals(value, TrassenOptionen.Level))
                {
                    return;
                }

                TrassenOptionen.Level = value;
                OnPropertyChanged();
            }
        }
    }
}
