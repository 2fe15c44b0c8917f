/*
 * Binds the Zeichnungseinstellungen page to a ZeichnungsEinstellungenOptimierungsOptionen model:
 * values for layer, line type, pen color, text style and decimal places, each paired with an
 * Is…RegelEnabled flag. Every property passes through to the model and calls OnPropertyChanged
 * only when the stored value changes. The line type is the only property that converts: the model
 * keeps a name string, and the property maps it to and from a CadLineType. The layer name also
 * carries a DataAnnotations pattern that only matters where a caller runs validation.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.ViewModels;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Common.WpfTelerik.Extensions;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.ZeichnungsEinstellungenOptimierung;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels
{
    // 086's older CadColor and CadLineType (Talrovel.Studio.CadApi) would hide 184's, which the options and CadColors hold.
    using CadColor = Talrovel.Core.CadApi.CadFormat.CadColor;
    using CadLineType = Talrovel.Core.CadApi.CadFormat.CadLineType;

     [TreeViewEditorItem("Zeichnungsoptimierung", "Zeichnungseinstellungen",
        "Zeichnungs Einstellungen bearbeiten", priority: 2)]
    public class ZeichnungsEinstellungenOptimierungsOptionenViewModel : OptimierungsOptionenViewModel
    {
        /// <summary>
        /// Adds nothing to the base constructor, which needs the active document to be an
        /// IDwgDocument.
        /// </summary>
        public ZeichnungsEinstellungenOptimierungsOptionenViewModel(IProjectServices projectServices)
            : base(projectServices)
        {
           
        }

        /// <summary>
        /// The pattern accepts one or more ASCII letters, decimal digits or underscores, so a name
        /// with a space, hyphen or umlaut fails; in .NET, \d also matches non-ASCII digits, and
        /// RegularExpressionAttribute treats null and empty strings as valid. The setter below
        /// never consults the attribute and writes any value.
        /// </summary>
        [RegularExpression("^[A-Za-z\\d_]+$", ErrorMessage = "Layername darf nur Buchstaben und Unterstrich _ enthalten")]

        public string ActiveLayerName
        {
            get => Model.ActivelayerName;
            set
            {
                if (Model.ActivelayerName == value)
                    return;
                Model.ActivelayerName = value;
                OnPropertyChanged();
            }
        }

        public CadLineType ActiveLineType
        {
            // Rebuilt on every read from the stored name via CadLineTypes.FromLineTypeName, so the
            // returned object comes from that lookup rather than being the one last assigned.
            get => CadLineTypes.FromLineTypeName(Model.ActiveLineTypeName);
            set
            {
                // Only the linetypeID is kept: the setter compares and stores that string, so
                // assigning another CadLineType object with the same ID counts as no change.
                if (Model.ActiveLineTypeName == value.linetypeID)
                    return;
                Model.ActiveLineTypeName = value.linetypeID;
                OnPropertyChanged();
            }
        }

        public CadColor ActivePenColor
        {
            get => Model.ActivePenColor;
            set
            {
                if (Model.ActivePenColor == value)
                    return;
                Model.ActivePenColor = value;
                OnPropertyChanged();
            }
        }

        public string ActiveTextStyleName
        {
            get => Model.ActiveTextStyleName;
            set
            {
                if (Model.ActiveTextStyleName == value)
                    return;
                Model.ActiveTextStyleName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// There is no range check, so any int, including zero or a negative number, is written to
        /// the model.
        /// </summary>
        public int AnzahlDezimalStellen
        {
            get => Model.AnzahlDezimalstellen;
            set
            {
                if (Model.AnzahlDezimalstellen == value)
                    return;
                Model.AnzahlDezimalstellen = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The five flags are stored apart from their values; turning one off leaves the matching
        /// value in the model.
        /// </summary>
        public bool IsAktuelleFarbeRegelEnabled
        {
            get => Model.IsAktuelleFarbeRegelEnabled;
            set
            {
                if (Model.IsAktuelleFarbeRegelEnabled == value)
                    return;
                Model.IsAktuelleFarbeRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAktuellerLayerRegelEnabled
        {
            get => Model.IsAktuellerLayerRegelEnabled;
            set
            {
                if (Model.IsAktuellerLayerRegelEnabled == value)
                    return;
                Model.IsAktuellerLayerRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAktuellerLinienTypRegelEnabled
        {
            get => Model.IsAktuellerLinienTypRegelEnabled;
            set
            {
                if (Model.IsAktuellerLinienTypRegelEnabled == value)
                    return;
                Model.IsAktuellerLinienTypRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAktuellerTextStilRegelEnabled
        {
            get => Model.IsAktuellerTextStilRegelEnabled;
            set
            {
                if (Model.IsAktuellerTextStilRegelEnabled == value)
                    return;
                Model.IsAktuellerTextStilRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAnzahlDezimalstellenRegelEnabled
        {
            get => Model.IsAnzahlDezimalstellenRegelEnabled;
            set
            {
                if (Model.IsAnzahlDezimalstellenRegelEnabled == value)
                    return;
                Model.IsAnzahlDezimalstellenRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Declared last but used by every property above; the plain cast throws
        /// InvalidCastException for another model type, and a null model makes each getter throw
        /// NullReferenceException.
        /// </summary>
        public new ZeichnungsEinstellungenOptimierungsOptionen Model =>
            (ZeichnungsEinstellungenOptimierungsOptionen) base.Model;
    }
}
