/*
 * Tree-view editor page for the file-related optimisation rule; its one property forwards to the
 * options model and raises PropertyChanged only when the value actually changes.
 */
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.DateiOptimierung;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels;

[TreeViewEditorItem("Zeichnungsoptimierung", "Datei", "Datei Einstellungen bearbeiten", 1)]
public class DateiOptimierungsRegelOptionenViewModel : OptimierungsOptionenViewModel
{
    /// <summary>
    /// The cast throws InvalidCastException if the base model has another type.
    /// </summary>
    public DateiOptimierungsRegelOptionen Model => (DateiOptimierungsRegelOptionen)base.Model;

    public bool IsBereinigungsRegelEnabled
    {
        get => Model.IsBereinigungsRegelEnabled;
        set
        {
            if (Model.IsBereinigungsRegelEnabled != value)
            {
                Model.IsBereinigungsRegelEnabled = value;
                OnPropertyChanged(nameof(IsBereinigungsRegelEnabled));
            }
        }
    }

    public DateiOptimierungsRegelOptionenViewModel(IProjectServices projectServices) : base(projectServices) { }
}
