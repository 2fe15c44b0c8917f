using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.GewerkModel;
using Talrovel.Studio.Heizlast.ViewModels;

namespace Talrovel.Studio.Heizlast.Contracts
{
    /// <summary>
    /// Gives access to the active document, toolbar and active trade view model.
    /// </summary>
    public interface IHaustechnikContext
    {
        /// <summary>
        /// Gets the active document.
        /// </summary>
        /// <value>
        /// The active document.
        /// </value>
        CadDocument ActiveDocument { get; }
        
        HaustechnikToolbarViewModel HaustechnikToolbarViewModel { get; }

        /// <summary>
        /// The current trade's view model.
        /// </summary>
        GewerkViewModelAlt AktivesGewerkViewModelAlt { get; }
    }
}
