/*
 * Backs the minimum pressure panel of the capture section. It covers supply pressure, maximum
 * static pressure, pressure loss from section components, water hardness, and a flag that leaves
 * the minimum supply pressure to the pressure-boosting rules. Each setter writes straight into the
 * model and raises PropertyChanged only when the value changed. Validation uses fixed hPa limits
 * in two places: the indexer reports per-field messages, and HasValidProperties checks all three
 * pressures at once. While the flag is set, the supply pressure is disabled in the UI and skipped
 * by the indexer.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;

using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using CommonResources = Talrovel.Core.Hydraulic.UI.Common.Properties.Resources;


namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor
{
    public class MindestdruckOptionenEditorPanelViewModel : HydraulikOptionenEditorPanelViewModel<MindestdruckOptionenViewModel>,
                                                            ITrinkwasserOptionenPanelViewModel
    {
        public MindestdruckOptionenEditorPanelViewModel(IDocumentDataRepository serviceRuleRepository,
                                                        DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base("A_Erfassen.05",
                   CommonResources.OptionenViewModel_Erfassung,
                   Resources.MindestdruckOptEditorPanelVM_Versorgungsdruck,
                   serviceRuleRepository,
                   defaultHydraulicOptionen)
        {
        }

        #region Properties

        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName="Required_DruckverlustTeilstreckenbauteile")]
        public Druck DruckverlustDurchTeilstreckenbauteile
        {
            get { return Model.DruckverlustDurchTeilstreckenbauteile; }
            set
            {
                // The equal-value early return here, and in the other setters, keeps a binding
                // that writes back the same value from raising PropertyChanged.
                if (Model.DruckverlustDurchTeilstreckenbauteile == value) return;
                Model.DruckverlustDurchTeilstreckenbauteile = value;
                OnPropertyChanged("DruckverlustDurchTeilstreckenbauteile");
            }
        }
        
        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName="Required_MaximalerRuhedruck")]
        public Druck MaximalerRuheDruck
        {
            get { return Model.MaximalerRuheDruck; }
            set
            {
                if (Model.MaximalerRuheDruck == value) return;
                Model.MaximalerRuheDruck = value;
                OnPropertyChanged("MaximalerRuheDruck");
            }
        }

        /// <summary>
        /// True while the flag is off, so the supply pressure is editable only when it is entered
        /// by hand.
        /// </summary>
        public bool MindestdruckIsEnabled
        {
            get { return !Model.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln; }
        }

        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName="Required_Mindestversorgungsdruck")]
        public Druck? MindestVersorgungsDruck
        {
            get {return Model.MindestVersorgungsDruck;}
            set
            {
                if (Model.MindestVersorgungsDruck != value)
                {
                    // A null entry is stored as zero, which then fails the 1 hPa minimum while the
                    // flag is off.
                    Model.MindestVersorgungsDruck = value ?? Druck.Zero;
                    OnPropertyChanged("MindestVersorgungsDruck");
                }
            }
        }

        public bool MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln
        {
            get { return Model.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln; }
            set
            {
                if (value == Model.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln) return;
                Model.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln = value;
                // Both names are raised because the supply pressure's enabled state and its
                // validation result depend on this flag.
                OnPropertyChanged("MindestVersorgungsDruck");
                OnPropertyChanged("MindestdruckIsEnabled");
            }
        }

        /// <summary>
        /// Water hardness has no range check, neither in the indexer nor in HasValidProperties.
        /// </summary>
        public Wasserhärte? Wasserhärte
        {
            get { return Model.Wasserhärte; }
            set
            {
                if(value == Model.Wasserhärte) return;
                Model.Wasserhärte = value;
                OnPropertyChanged("Wasserhärte");
            }
        }

        #endregion
        /// <summary>
        /// Limits in hPa, bounds inclusive: the supply pressure must lie between 1 and 10000, and
        /// the static pressure and the component pressure loss between 1 and 99999.
        /// </summary>
        private readonly Druck _maxDruck1 = Druck.FromHPa(10000f);
        private readonly Druck _minDruck1 = Druck.FromHPa(1);
        private readonly Druck _maxDruck2 = Druck.FromHPa(99999);
        private readonly Druck _minDruck2 = Druck.FromHPa(1);
        
        #region Validierung

        public bool HasValidProperties()
        {
            // Each bound is a negated comparison, so a value exactly on a limit is valid. Unlike
            // the indexer, this checks the supply pressure whether or not the flag is set.
            return !(Model.MindestVersorgungsDruck > _maxDruck1) &&
                   !(Model.MindestVersorgungsDruck < _minDruck1) &&
                   !(Model.MaximalerRuheDruck < _minDruck2) &&
                   !(Model.MaximalerRuheDruck > _maxDruck2) &&
                   !(Model.DruckverlustDurchTeilstreckenbauteile < _minDruck2) &&
                   !(Model.DruckverlustDurchTeilstreckenbauteile > _maxDruck2);
        }

        public override string this[string columnName]
        {
            get
            {

                // Each case returns a message on failure or breaks to the base check; an unknown
                // column goes straight to the base.
                switch (columnName)
                {
                    case "MindestVersorgungsDruck":
	                    // With the flag set, the entered value is not checked; for example, 20000
	                    // hPa then gives no message.
	                    if (!Model.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln)
	                    {
	                        // 10001 hPa fails the maximum, while 10000 hPa passes.
	                        if (Model.MindestVersorgungsDruck > _maxDruck1)
	                        {
	                            return String.Format(Resources.Validate_MindestVersorgungsDruckMax, DruckHPaGlobalizer.Global.GetDisplayString(_maxDruck1));
	                        }
	                        if (Model.MindestVersorgungsDruck < _minDruck1)
	                        {
	                            return String.Format(Resources.Validate_MindestVersorgungsDruckMin, DruckHPaGlobalizer.Global.GetDisplayString(_minDruck1));
	                        }
	                    }
                    	break;
                    case "MaximalerRuheDruck":
                        // For example, 0 or 100000 hPa return the message, while 1 and 99999 hPa
                        // pass; the same range applies to the pressure loss case below.
                        if (Model.MaximalerRuheDruck < _minDruck2 || Model.MaximalerRuheDruck > _maxDruck2)
                        {
                            return String.Format(Resources.Validate_MaximalerRuheDruckMin, DruckHPaGlobalizer.Global.GetDisplayString(_minDruck2));
                        }
                        break;
                    case "DruckverlustDurchTeilstreckenbauteile":
                        if (Model.DruckverlustDurchTeilstreckenbauteile < _minDruck2 || Model.DruckverlustDurchTeilstreckenbauteile > _maxDruck2)
                        {
                            return String.Format(Resources.Validate_DruckverlustDurchTeilstreckenbauteile, DruckHPaGlobalizer.Global.GetDisplayString(_minDruck2));
                        }
                        break;
                }
                // Also reached after any break, so the base validation still applies to these
                // fields when they are in range.
                return base[columnName];
            }
        }

        #endregion
    }
}
