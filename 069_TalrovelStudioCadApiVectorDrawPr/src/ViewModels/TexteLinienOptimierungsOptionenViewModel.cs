/*
 * Binds the Texte/Linien page to a TexteLinienOptimierungsOptionen model: seven on/off flags and
 * one text style name, each read from and written straight to the model. Setters compare against
 * the stored value first and call OnPropertyChanged only on a real change, so there is no apply
 * step between view and model. The style name is a plain string, while the inherited
 * AvailableStyles list holds CadTextStyle objects, and nothing here converts between the two or
 * checks that the name exists in the document.
 */
using Talrovel.Common.ViewModels;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels
{
    [TreeViewEditorItem("Zeichnungsoptimierung", "Texte/Linien",
        "Texte und Linien Einstellungen bearbeiten", priority: 6)]
    public class TexteLinienOptimierungsOptionenViewModel : OptimierungsOptionenViewModel
    {
        /// <summary>
        /// Plain cast of base.Model: another model type throws InvalidCastException on first
        /// access, and a null model makes every getter throw NullReferenceException.
        /// </summary>
        public new TexteLinienOptimierungsOptionen Model => (TexteLinienOptimierungsOptionen) base.Model;


        public TexteLinienOptimierungsOptionenViewModel(IProjectServices projectServices) : base(projectServices)
        {
         
        }

        /// <summary>
        /// Each flag writes straight into the model, and the guard suppresses notification for an
        /// unchanged value.
        /// </summary>
        public bool IsAusgezogenZuContinuousRegelEnabled
        {
            get => Model.IsAusgezogenZuContinuousRegelEnabled;
            set
            {
                if (Model.IsAusgezogenZuContinuousRegelEnabled == value)
                    return;
                Model.IsAusgezogenZuContinuousRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsDoppelteLinienEntfernenRegelEnabled
        {
            get => Model.IsDoppelteLinienEntfernenRegelEnabled;
            set
            {
                if (Model.IsDoppelteLinienEntfernenRegelEnabled == value)
                    return;
                Model.IsDoppelteLinienEntfernenRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAlleLinienStärkenAufVonLayerRegelEnabled
        {
            get => Model.IsAlleLinienStärkenAufVonLayerRegelEnabled;
            set
            {
                if (Model.IsAlleLinienStärkenAufVonLayerRegelEnabled == value)
                    return;
                Model.IsAlleLinienStärkenAufVonLayerRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsPolyLinienBreitenRegelEnabled
        {
            get => Model.IsPolyLinienBreitenRegelEnabled;
            set
            {
                if (Model.IsPolyLinienBreitenRegelEnabled == value)
                    return;
                Model.IsPolyLinienBreitenRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsNullLinienRegelEnabled
        {
            get => Model.IsNullLinienRegelEnabled;
            set
            {
                if (Model.IsNullLinienRegelEnabled == value)
                    return;
                Model.IsNullLinienRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsTexteImFordergrundRegelEnabled
        {
            get => Model.IsTexteImFordergrundRegelEnabled;
            set
            {
                if (Model.IsTexteImFordergrundRegelEnabled == value)
                    return;
                Model.IsTexteImFordergrundRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The name in TextStileId is kept in the model apart from this flag; setting or clearing
        /// the flag neither checks nor clears it.
        /// </summary>
        public bool IsTextStileUmstellenRegelEnabled
        {
            get => Model.IsTextStileUmstellenRegelEnabled;
            set
            {
                if (Model.IsTextStileUmstellenRegelEnabled == value)
                    return;
                Model.IsTextStileUmstellenRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Exposed as TextStileId but backed by Model.TextStilName, so whatever is bound here is
        /// stored as the style name; the comparison is ordinal and case-sensitive, and null is
        /// stored as is.
        /// </summary>
        public string TextStileId
        {
            get => Model.TextStilName;
            set
            {
                if (value == Model.TextStilName)
                    return;
                Model.TextStilName = value;
                OnPropertyChanged();
            }
        }
    }
}
