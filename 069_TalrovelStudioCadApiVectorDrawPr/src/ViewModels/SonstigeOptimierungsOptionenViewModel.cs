/*
 * Exposes the four switches of a SonstigeOptimierungsOptionen model as bindable booleans for the
 * Sonstiges page. Each getter reads the model member of the same name, and each setter writes it
 * and calls OnPropertyChanged only when the value changes. There are no value fields, only on/off
 * flags, and nothing in this class reads the option lists the base constructor builds.
 */
using Talrovel.Common.ViewModels;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.SonstigeOptimierung;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels
{
    [TreeViewEditorItem("Zeichnungsoptimierung", "Sonstiges",
        "Sonstige Einstellungen bearbeiten", priority: 4)]
    public class SonstigeOptimierungsOptionenViewModel : OptimierungsOptionenViewModel
    {
        /// <summary>
        /// Plain cast of base.Model: a wrong model type throws InvalidCastException on first
        /// access, and a null model makes every getter throw NullReferenceException.
        /// </summary>
        public new SonstigeOptimierungsOptionen Model => (SonstigeOptimierungsOptionen) base.Model;


        public bool IsAlleGruppenAuflösenRegelEnabled
        {
            get => Model.IsAlleGruppenAuflösenRegelEnabled;
            set
            {
                // Skips the write and the notification when the value is unchanged; the other
                // three properties repeat this guard.
                if (Model.IsAlleGruppenAuflösenRegelEnabled == value)
                    return;
                Model.IsAlleGruppenAuflösenRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAllesAufZKoordinateNullRegelEnabled
        {
            get => Model.IsAllesAufZKoordinateNullRegelEnabled;
            set
            {
                if (Model.IsAllesAufZKoordinateNullRegelEnabled == value)
                    return;
                Model.IsAllesAufZKoordinateNullRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAlleSchraffurenLöschenRegelEnabled
        {
            get => Model.IsAlleSchraffurenLöschenRegelEnabled;
            set
            {
                if (Model.IsAlleSchraffurenLöschenRegelEnabled == value)
                    return;
                Model.IsAlleSchraffurenLöschenRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsSchraffurenInDenHintergrundRegelEnabled
        {
            get => Model.IsSchraffurenInDenHintergrundRegelEnabled;
            set
            {
                if (Model.IsSchraffurenInDenHintergrundRegelEnabled == value)
                    return;
                Model.IsSchraffurenInDenHintergrundRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// All set-up happens in the base constructor, which needs the active document to be an
        /// IDwgDocument.
        /// </summary>
        public SonstigeOptimierungsOptionenViewModel(IProjectServices projectServices) : base(projectServices)
        {
           
        }
    }
}
