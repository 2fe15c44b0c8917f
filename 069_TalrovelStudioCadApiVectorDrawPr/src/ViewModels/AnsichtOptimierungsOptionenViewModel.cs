/*
 * Tree-view editor page for the view-related drawing optimisation rules. Each bool property
 * switches one rule on or off and stores nothing itself; it reads and writes the matching flag on
 * the options model. The setter writes the model and raises PropertyChanged only when the new
 * value differs from the stored one, so an unchanged assignment from a binding causes no
 * notification.
 */
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.AnsichtOptimierung;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels;

[TreeViewEditorItem("Zeichnungsoptimierung", "Ansicht", "Ansicht Einstellungen bearbeiten", 3)]
public class AnsichtOptimierungsOptionenViewModel : OptimierungsOptionenViewModel
{
    /// <summary>
    /// The cast throws InvalidCastException if the base model is not an
    /// AnsichtOptimierungsOptionen, and every property below goes through this cast on each access.
    /// </summary>
    public AnsichtOptimierungsOptionen Model => (AnsichtOptimierungsOptionen)base.Model;

    public bool IsEntferneUnsichtbareElementeRegelEnabled
    {
        get => Model.IsEntferneUnsichtbareElementeRegelEnabled;
        set
        {
            // Comparing with the model first avoids a redundant PropertyChanged when the binding
            // writes back the same value.
            if (Model.IsEntferneUnsichtbareElementeRegelEnabled != value)
            {
                Model.IsEntferneUnsichtbareElementeRegelEnabled = value;
                OnPropertyChanged(nameof(IsEntferneUnsichtbareElementeRegelEnabled));
            }
        }
    }

    public bool IsAnsichtVonObenRegelEnabled
    {
        get => Model.IsAnsichtVonObenRegelEnabled;
        set
        {
            if (Model.IsAnsichtVonObenRegelEnabled != value)
            {
                Model.IsAnsichtVonObenRegelEnabled = value;
                OnPropertyChanged(nameof(IsAnsichtVonObenRegelEnabled));
            }
        }
    }

    public bool IsWeltBenutzerKoordinatenSystemRegelEnabled
    {
        get => Model.IsWeltBenutzerKoordinatenSystemRegelEnabled;
        set
        {
            if (Model.IsWeltBenutzerKoordinatenSystemRegelEnabled != value)
            {
                Model.IsWeltBenutzerKoordinatenSystemRegelEnabled = value;
                OnPropertyChanged(nameof(IsWeltBenutzerKoordinatenSystemRegelEnabled));
            }
        }
    }

    public bool IsZoomGrenzenOptimierungsRegelEnabled
    {
        get => Model.IsZoomGrenzenOptimierungsRegelEnabled;
        set
        {
            if (Model.IsZoomGrenzenOptimierungsRegelEnabled != value)
            {
                Model.IsZoomGrenzenOptimierungsRegelEnabled = value;
                OnPropertyChanged(nameof(IsZoomGrenzenOptimierungsRegelEnabled));
            }
        }
    }

    public bool IsZweiDimensionalerDrahtKöperOptimierungsRegelEnabled
    {
        get => Model.IsZweiDimensionalerDrahtKöperOptimierungsRegelEnabled;
        set
        {
            if (Model.IsZweiDimensionalerDrahtKöperOptimierungsRegelEnabled != value)
            {
                Model.IsZweiDimensionalerDrahtKöperOptimierungsRegelEnabled = value;
                OnPropertyChanged(nameof(IsZweiDimensionalerDrahtKöperOptimierungsRegelEnabled));
            }
        }
    }

    /// <summary>
    /// The constructor only forwards the project services to the base view model; the model is
    /// supplied through the base class.
    /// </summary>
    public AnsichtOptimierungsOptionenViewModel(IProjectServices projectServices) : base(projectServices) { }
}
