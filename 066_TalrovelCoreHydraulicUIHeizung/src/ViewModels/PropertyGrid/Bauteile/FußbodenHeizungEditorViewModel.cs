/*
 * Edits a FußbodenHeizung in the property grid through three technical inputs: circuit length,
 * inner diameter and R value. Each input is written straight into the model's Merkmale. All three
 * are enabled and marked as user values only while IsThermischerVerbraucherEditingEnabled is true.
 * The manufacturer and article fields inherited from the surface-heating editor are overridden to
 * empty strings and hidden.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;
using Länge = Talrovel.Common.Domaintypes.Geometrie.Länge;
using Durchmesser = Talrovel.Common.Domaintypes.Geometrie.Durchmesser;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class FußbodenHeizungEditorViewModel : HeizflächeEditorViewModel
    {
        public new FußbodenHeizung Model => (FußbodenHeizung)base.Model;

        /// <summary>
        /// This is the same object as Model.Merkmale, which the properties below use directly.
        /// </summary>
        public FußbodenHeizungsMerkmale Merkmale => Model.Merkmale;

        [Display(Name = "FußbodenHeizungEditorViewModel_Heizkreislänge",
            ResourceType = typeof(Resources),
            GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten",
            Order = 10)]
        [IstEingabeErforderlich]
        public Länge? LängeInMeterCurrentValue
        {
            get => Model.Merkmale.Länge;
            set
            {
                // When editing is disabled the entry is ignored, but OnSetProperty still runs so
                // the grid shows the unchanged stored value. A null entry clears the length.
                if (LängeInMeterIsEnabled)
                {
                    Model.Merkmale.Länge = value;
                }

                OnSetProperty(nameof(LängeInMeterCurrentValue), false);
            }
        }

        /// <summary>
        /// Requiring editing to be enabled means a stored length is not flagged as a user value
        /// while the consumer is locked.
        /// </summary>
        public bool LängeInMeterIsUserValue => IsThermischerVerbraucherEditingEnabled && Model.Merkmale.Länge.HasValue;

        public bool LängeInMeterIsEnabled => IsThermischerVerbraucherEditingEnabled;

        [Display(Name = "FußbodenHeizungEditorViewModel_Innendurchmesser",
            ResourceType = typeof(Resources),
            GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten",
            Order = 11)]
        [IstEingabeOptional]
        public Durchmesser? InnendurchmesserInMilliMeterCurrentValue
        {
            get => Model.Merkmale.InnenDurchmesser;
            set
            {
                // Follows the same rule as the length: entries are ignored while editing is
                // disabled, and null clears the value.
                if (InnendurchmesserInMilliMeterIsEnabled)
                {
                    Model.Merkmale.InnenDurchmesser = value;
                }

                OnSetProperty(nameof(InnendurchmesserInMilliMeterCurrentValue), false);
            }
        }

        public bool InnendurchmesserInMilliMeterIsUserValue => IsThermischerVerbraucherEditingEnabled && Model.Merkmale.InnenDurchmesser.HasValue;

        public bool InnendurchmesserInMilliMeterIsEnabled => IsThermischerVerbraucherEditingEnabled;

        [Display(Name = "FußbodenHeizungEditorViewModel_RWert",
            ResourceType = typeof(Resources),
            GroupName = "PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten",
            Order = 12)]
        [IstEingabeErforderlich]
        public Talrovel.Common.Domaintypes.Hydraulik.RWert? RWertInHPaProMCurrentValue
        {
            get => Model.Merkmale.RWert;
            set
            {
                // Follows the same rule as the other inputs: entries are ignored while editing is
                // disabled, and null clears the value.
                if (RWertInHPaProMIsEnabled)
                {
                    Model.Merkmale.RWert = value;
                }

                OnSetProperty(nameof(RWertInHPaProMCurrentValue), false);
            }
        }

        public bool RWertInHPaProMIsUserValue => IsThermischerVerbraucherEditingEnabled && Model.Merkmale.RWert.HasValue;

        public bool RWertInHPaProMIsEnabled => IsThermischerVerbraucherEditingEnabled;

        /// <summary>
        /// Empty display names, empty values and Browsable(false) remove the four inherited product
        /// fields from this editor.
        /// </summary>
        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override string Hersteller => string.Empty;

        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override string Kurztext1 => string.Empty;

        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override string Kurztext2 => string.Empty;

        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override string Artikelnummer => string.Empty;
    }
}
