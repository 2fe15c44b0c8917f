/*
 * Adapts the pressure regulation editor for separation stations by reading through Model cast to
 * ITrennstationBauteil. Two inherited entries are hidden by overrides marked read-only and not
 * browsable. Three entries are added: the supply pressure read from StartBauteil, the station's
 * delivery flow, and a picker for the flow calculation type. OnSetModel builds that picker bound
 * to the single consumer in the station's characteristics.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class TrennstationEditorViewModel : DruckRegulierungsEinheitEditorViewModel
    {
        #region PropertyGetters

        /// <summary>
        /// The cast throws if Model is not an ITrennstationBauteil.
        /// </summary>
        private ITrennstationBauteil Trennstation => (ITrennstationBauteil)Model;

        private DruckRegulierungsEinheitMerkmale Merkmale => Trennstation.Merkmale;

        #endregion PropertyGetters

        #region MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln, BerechneterFließdruck

        /// <summary>
        /// The empty name and Browsable(false) keep this inherited entry out of the grid. The
        /// override is a plain auto-property, so values set here stay in the view model and do not
        /// reach the model.
        /// </summary>
        [Display(Name = "")]
        [ReadOnly(true), Browsable(false)]
        public override bool? MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmittelnCurrentValue { get; set; }

        /// <summary>
        /// Always null, so the inherited calculated flow pressure never carries a value for
        /// separation stations.
        /// </summary>
        [Display(Name = "")]
        [ReadOnly(true), Browsable(false)]
        public override Druck? BerechneterFließdruck => null;

        #endregion MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln, BerechneterFließdruck

        #region BerechneterMindestVersorgungsdruckStartFläche

        [IstErgebnisProperty]
        [Display(Name = "TrennstationEditorViewModel_BerechneterMindestVersorgungsdruck_Förderdruck",
                    ResourceType = typeof(Resources),
                    GroupName = nameof(Resources.SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten),
                    Order = 99)]
        [Description("Berechneter Förderdruck")]
        public override Druck? BerechneterMindestVersorgungsdruck => StartBauteil.BerechneterMindestVersorgungsdruck;

        #endregion BerechneterMindestVersorgungsdruckStartFläche

        #region Förderstrom

        [IstErgebnisProperty]
        [Display(Name = "TrennstationEditorViewModel_Förderstrom_Förderstrom",
                    ResourceType = typeof(Resources),
                    GroupName = nameof(Resources.SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten),
                    Order = 100)]
        [Description("Berechneter Förderstrom")]
        public global::Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom? Förderstrom => Trennstation.Förderstrom;

        #endregion Förderstrom

        #region Durchflussberechnung

        [Display(Name = nameof(Resources.VerbraucherEditorViewModel_Durchflussberechnung_Durchflussberechnung), ResourceType = typeof(Resources), GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten), Order = 3)]
        public virtual EnumPickerViewModel<DurchflussBerechnungsTyp?> Durchflussberechnung { get; set; }

        protected override void OnSetModel()
        {
            // The base setup runs first, then the picker is created for the new model.
            base.OnSetModel();
            // The lambdas read Merkmale at call time, so they follow whatever Model currently
            // holds. With no stored type, the getter shows DurchflussBerechnungsTypDefault.
            // Setting null clears the entry, and getIsUserValue then reports false.
            Durchflussberechnung = new EnumPickerViewModel<DurchflussBerechnungsTyp?>(
                getProperty: () => Merkmale.EinzelVerbraucher.DurchflussBerechnungsTyp ?? Merkmale.EinzelVerbraucher.DurchflussBerechnungsTypDefault,
                setProperty: (value) => Merkmale.EinzelVerbraucher.DurchflussBerechnungsTyp = value,
                getIsUserValue: () => Merkmale.EinzelVerbraucher?.DurchflussBerechnungsTyp != null);
        }
        #endregion Durchflussberechnung
    }
}
