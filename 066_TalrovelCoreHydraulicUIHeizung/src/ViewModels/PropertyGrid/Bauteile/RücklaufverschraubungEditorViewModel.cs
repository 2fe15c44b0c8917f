/*
 * Property-grid editor for a return-line fitting built on the regulating valve editor. It lets the
 * user fix whether the fitting must be preset; while no value is fixed, the answer falls back to
 * the global hydraulic-balancing option. The inherited maximum pressure row is suppressed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class RücklaufverschraubungEditorViewModel : RegulierventilEditorViewModel
    {
        #region Properties

        /// <summary>
        /// When no fixed value exists, the getter invokes this delegate. It must therefore be
        /// assigned by then, or invoking a null delegate throws `NullReferenceException`.
        /// </summary>
        [TalrovelPropertyGridDependency] protected Func<HeizungsHydraulischerAbgleichOptionenViewModel> GetHeizungsHydraulischerAbgleichOptionenFunc { get; set; }
        private Rücklaufverschraubung Rücklaufverschraubung => (Rücklaufverschraubung)Model;

        [Display(Name = nameof(Resources.RücklaufverschraubungEditorViewModel_IstVoreinzustellen),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
            Order = 105
        )]
        public bool? IstVoreinzustellenCurrentValue
        {
            // The user value wins. If it is null and the global option is true, the row shows
            // true.
            get => this.Rücklaufverschraubung.Merkmale.FestgelegtIstVoreinzustellen ?? this.GetHeizungsHydraulischerAbgleichOptionenFunc().SindRücklaufverschraubungenVoreinstellbar;
            set
            {
                // Assigning null clears the override, so the getter falls back to the global
                // option and `IstVoreinzustellenIsUserValue` becomes false.
                this.Rücklaufverschraubung.Merkmale.FestgelegtIstVoreinzustellen = value;
                OnSetProperty(nameof(IstVoreinzustellenCurrentValue), false);
            }
        }

        public bool IstVoreinzustellenIsUserValue => this.Rücklaufverschraubung.Merkmale.FestgelegtIstVoreinzustellen.HasValue;


        /// <summary>
        /// Always null and hidden from the grid for this component.
        /// </summary>
        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override DruckVerlust? DruckVerlustMax => null;
        #endregion
    }
}
