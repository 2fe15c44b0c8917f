/*
 * Exposes the color and layer optimization settings of a FarbeLayerOptimierungsOptionen model as
 * bindable properties, grouped by kind of drawing object: attributes, dimensions, blocks, layers,
 * lines, objects, polylines and hatches. Each property is a pass-through: the getter reads the
 * matching model member, and the setter writes it back and calls OnPropertyChanged only when the
 * new value differs from the stored one. The view model holds no state of its own, and everything
 * lives in the model behind base.Model. The base constructor fills the inherited AvailableColors
 * and AvailableLayers lists, but nothing here ties the Selected… values to them.
 */
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels
{
    // 086's older CadColor and CadLineType (Talrovel.Studio.CadApi) would hide 184's, which the options and CadColors hold.
    using CadColor = Talrovel.Core.CadApi.CadFormat.CadColor;

    /// <summary>
    /// Marks the class for the tree view editor with the group Zeichnungsoptimierung, the title
    /// Farbe/Layer, a description and priority 5; the sibling pages in this folder carry priorities
    /// 2, 4 and 6.
    /// </summary>
    [TreeViewEditorItem("Zeichnungsoptimierung", "Farbe/Layer",
        "Farbe und Layer Einstellungen bearbeiten", priority: 5)]
    public class FarbeLayerOptimierungsOptionenViewModel : OptimierungsOptionenViewModel
    {
        /// <summary>
        /// Re-types base.Model with a plain cast: a model of another type throws
        /// InvalidCastException on the first property read, and a null model casts to null, so
        /// every getter below throws NullReferenceException; the model has to be set before any of
        /// these properties is read.
        /// </summary>
        public new FarbeLayerOptimierungsOptionen Model => (FarbeLayerOptimierungsOptionen) base.Model;

        /// <summary>
        /// Adds nothing to the base constructor, which resolves the active drawing and fills the
        /// inherited option lists.
        /// </summary>
        public FarbeLayerOptimierungsOptionenViewModel(IProjectServices projectServices) : base(projectServices)
        {
        }
#region Attribute

        /// <summary>
        /// Writes go straight into the model, so a toggle takes effect there at once; this class
        /// keeps no copy to restore or apply later.
        /// </summary>
        public bool IsAlleAttributeAufFarbeEnabled
        {
            get => Model.IsAlleAttributeAufFarbeEnabled;
            set
            {
                // The equality guard stops a write of the unchanged value, such as a binding
                // echoing its own value back, from raising another notification; every property in
                // this file uses the same guard.
                if (Model.IsAlleAttributeAufFarbeEnabled == value)
                    return;
                Model.IsAlleAttributeAufFarbeEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Independent of the color flag above: both can be on at once, and neither setter touches
        /// the other's flag or target value.
        /// </summary>
        public bool IsAlleAttributeAufLayerEnabled
        {
            get => Model.IsAlleAttributeAufLayerEnabled;
            set
            {
                if (Model.IsAlleAttributeAufLayerEnabled == value)
                    return;
                Model.IsAlleAttributeAufLayerEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Compared with == before writing, so whether two CadColor values with the same color
        /// count as unchanged depends on CadColor's own equality; the value is stored even while
        /// IsAlleAttributeAufFarbeEnabled is off.
        /// </summary>
        public CadColor SelectedAttributeColor
        {
            get => Model.AttributeColor;
            set
            {
                if (Model.AttributeColor == value)
                    return;
                Model.AttributeColor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Layer names use string ==, which is ordinal and case-sensitive, so changing A1 to a1
        /// counts as a change and is written; null is stored as is, and nothing checks the name
        /// against AvailableLayers.
        /// </summary>
        public string SelectedAttributeLayerName
        {
            get => Model.AttributeLayerName;
            set
            {
                if (Model.AttributeLayerName == value)
                    return;
                Model.AttributeLayerName = value;
                OnPropertyChanged();
            }
        }

#endregion
#region Bemassungen
        /// <summary>
        /// Dimension section with the same four-member shape as the attribute section; the flags
        /// map to the model's IsAlleBemaßungen… members and the targets to its Dimension… members.
        /// </summary>
        public bool IsAlleBemaßungenAufFarbeEnabled
        {
            get => Model.IsAlleBemaßungenAufFarbeEnabled;
            set
            {
                if (Model.IsAlleBemaßungenAufFarbeEnabled == value)
                    return;
                Model.IsAlleBemaßungenAufFarbeEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAlleBemaßungenAufLayerEnabled
        {
            get => Model.IsAlleBemaßungenAufLayerEnabled;
            set
            {
                if (Model.IsAlleBemaßungenAufLayerEnabled == value)
                    return;
                Model.IsAlleBemaßungenAufLayerEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Kept in the model regardless of the flags above, so turning a flag off and on again
        /// keeps the chosen color.
        /// </summary>
        public CadColor SelectedDimensionColor
        {
            get => Model.DimensionColor;
            set
            {
                if (Model.DimensionColor == value)
                    return;
                Model.DimensionColor = value;
                OnPropertyChanged();
            }
        }

        public string SelectedDimensionLayerName
        {
            get => Model.DimensionLayerName;
            set
            {
                if (Model.DimensionLayerName == value)
                    return;
                Model.DimensionLayerName = value;
                OnPropertyChanged();
            }
        }
#endregion
#region Blöcke
        /// <summary>
        /// Block section, again two independent flags plus a color and a layer-name target, backed
        /// by the model's Block… members.
        /// </summary>
        public bool IsAlleBlöckeAufFarbeEnabled
        {
            get => Model.IsAlleBlöckeAufFarbeEnabled;
            set
            {
                if (Model.IsAlleBlöckeAufFarbeEnabled == value)
                    return;
                Model.IsAlleBlöckeAufFarbeEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAlleBlöckeAufLayerEnabled
        {
            get => Model.IsAlleBlöckeAufLayerEnabled;
            set
            {
                if (Model.IsAlleBlöckeAufLayerEnabled == value)
                    return;
                Model.IsAlleBlöckeAufLayerEnabled = value;
                OnPropertyChanged();
            }
        }

        public CadColor SelectedBlockColor
        {
            get => Model.BlockColor;
            set
            {
                if (Model.BlockColor == value)
                    return;
                Model.BlockColor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Same ordinal, case-sensitive comparison as the other layer names, with no existence
        /// check against the drawing's layers.
        /// </summary>
        public string SelectedBlockLayerName
        {
            get => Model.BlockLayerName;
            set
            {
                if (Model.BlockLayerName == value)
                    return;
                Model.BlockLayerName = value;
                OnPropertyChanged();
            }
        }
#endregion
#region Layer
       
        /// <summary>
        /// The layer section has a color target but no layer-name target, and its other two flags,
        /// IsAlleLayerEntsperrenRegelEnabled and IsAlleLayerSichtbarRegelEnabled, carry no value at
        /// all.
        /// </summary>
        public bool IsAlleLayerAufFarbeRegelEnabled
        {
            get => Model.IsAlleLayerAufFarbeRegelEnabled;
            set
            {
                if (Model.IsAlleLayerAufFarbeRegelEnabled == value)
                    return;
                Model.IsAlleLayerAufFarbeRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stored in Model.LayerColor whether or not IsAlleLayerAufFarbeRegelEnabled is set.
        /// </summary>
        public CadColor SelectedLayerColor
        {
            get => Model.LayerColor;
            set
            {
                if (Model.LayerColor == value)
                    return;
                Model.LayerColor = value;
                OnPropertyChanged();
            }
        }


        public bool IsAlleLayerEntsperrenRegelEnabled
        {
            get => Model.IsAlleLayerEntsperrenRegelEnabled;
            set
            {
                if (Model.IsAlleLayerEntsperrenRegelEnabled == value)
                    return;
                Model.IsAlleLayerEntsperrenRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAlleLayerSichtbarRegelEnabled
        {
            get => Model.IsAlleLayerSichtbarRegelEnabled;
            set
            {
                if (Model.IsAlleLayerSichtbarRegelEnabled == value)
                    return;
                Model.IsAlleLayerSichtbarRegelEnabled = value;
                OnPropertyChanged();
            }
        }


#endregion
#region Linien (CadLine)
        /// <summary>
        /// Line section with the four-member shape, backed by the model's IsAlleLinien… flags and
        /// Line… targets.
        /// </summary>
        public bool IsAlleLinienAufFarbeEnabled
        {
            get => Model.IsAlleLinienAufFarbeEnabled;
            set
            {
                if (Model.IsAlleLinienAufFarbeEnabled == value)
                    return;
                Model.IsAlleLinienAufFarbeEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAlleLinienAufLayerEnabled
        {
            get => Model.IsAlleLinienAufLayerEnabled;
            set
            {
                if (Model.IsAlleLinienAufLayerEnabled == value)
                    return;
                Model.IsAlleLinienAufLayerEnabled = value;
                OnPropertyChanged();
            }
        }

        public CadColor SelectedLineColor
        {
            get => Model.LineColor;
            set
            {
                if (Model.LineColor == value)
                    return;
                Model.LineColor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Like every name target here, the value is accepted as typed: an empty or unknown layer
        /// name is written to the model unchanged.
        /// </summary>
        public string SelectedLineLayerName
        {
            get => Model.LineLayerName;
            set
            {
                if (Model.LineLayerName == value)
                    return;
                Model.LineLayerName = value;
                OnPropertyChanged();
            }
        }
#endregion
#region Objekte (ITalrovelApiDrawObject)
        /// <summary>
        /// The object section offers a color only; it has no layer flag and no layer-name target.
        /// </summary>
        public bool IsAlleObjekteAufFarbeRegelEnabled
        {
            get => Model.IsAlleObjekteAufFarbeRegelEnabled;
            set
            {
                if (Model.IsAlleObjekteAufFarbeRegelEnabled == value)
                    return;
                Model.IsAlleObjekteAufFarbeRegelEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Backed by Model.ObjectColor, with the same guard and write-through as the other color
        /// targets.
        /// </summary>
        public CadColor SelectedObjectColor
        {
            get => Model.ObjectColor;
            set
            {
                if (Model.ObjectColor == value)
                    return;
                Model.ObjectColor = value;
                OnPropertyChanged();
            }
        }


#endregion
#region PolyLinien (CadPolyLine und CadPaperPolyLine)
        /// <summary>
        /// Polyline section with the four-member shape, backed by the model's IsAllePolyLinien…
        /// flags and PolyLine… targets.
        /// </summary>
        public bool IsAllePolyLinienAufFarbeEnabled
        {
            get => Model.IsAllePolyLinienAufFarbeEnabled;
            set
            {
                if (Model.IsAllePolyLinienAufFarbeEnabled == value)
                    return;
                Model.IsAllePolyLinienAufFarbeEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAllePolyLinienAufLayerEnabled
        {
            get => Model.IsAllePolyLinienAufLayerEnabled;
            set
            {
                if (Model.IsAllePolyLinienAufLayerEnabled == value)
                    return;
                Model.IsAllePolyLinienAufLayerEnabled = value;
                OnPropertyChanged();
            }
        }

        public CadColor SelectedPolyLineColor
        {
            get => Model.PolyLineColor;
            set
            {
                if (Model.PolyLineColor == value)
                    return;
                Model.PolyLineColor = value;
                OnPropertyChanged();
            }
        }

        public string SelectedPolyLineLayerName
        {
            get => Model.PolyLineLayerName;
            set
            {
                if (Model.PolyLineLayerName == value)
                    return;
                Model.PolyLineLayerName = value;
                OnPropertyChanged();
            }
        }
#endregion
#region Schraffuren (CadHatch)
        /// <summary>
        /// Hatch section, the last one with the four-member shape, backed by the model's
        /// IsAlleSchraffuren… flags and Hatch… targets.
        /// </summary>
        public bool IsAlleSchraffurenAufFarbeEnabled
        {
            get => Model.IsAlleSchraffurenAufFarbeEnabled;
            set
            {
                if (Model.IsAlleSchraffurenAufFarbeEnabled == value)
                    return;
                Model.IsAlleSchraffurenAufFarbeEnabled = value;
                OnPropertyChanged();
            }
        }

        public bool IsAlleSchraffurenAufLayerEnabled
        {
            get => Model.IsAlleSchraffurenAufLayerEnabled;
            set
            {
                if (Model.IsAlleSchraffurenAufLayerEnabled == value)
                    return;
                Model.IsAlleSchraffurenAufLayerEnabled = value;
                OnPropertyChanged();
            }
        }

        public CadColor SelectedHatchColor
        {
            get => Model.HatchColor;
            set
            {
                if (Model.HatchColor == value)
                    return;
                Model.HatchColor = value;
                OnPropertyChanged();
            }
        }

        public string SelectedHatchLayerName
        {
            get => Model.HatchLayerName;
            set
            {
                if (Model.HatchLayerName == value)
                    return;
                Model.HatchLayerName = value;
                OnPropertyChanged();
            }
        }
#endregion
    }
}
