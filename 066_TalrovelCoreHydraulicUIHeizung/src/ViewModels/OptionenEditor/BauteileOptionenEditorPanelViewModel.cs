/*
 * Options panel view model that shows two numeric limits from the component options model as
 * editable text, plus one boolean. Each numeric value goes through a globalizer built in the
 * constructor. The globalizer reads the model through a getter lambda. Setting its StringValue
 * hands a typed value to the private setter, which writes Model and raises change notification for
 * the matching string property. The boolean reads and writes Model directly. Model itself comes
 * from the base class, which the constructor also gives the group key, captions, repository and
 * default options.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Fluid.Properties;
using Talrovel.Ui.Wpf.ViewModels;
using Resources = Talrovel.Core.Hydraulic.UI.Common.Properties.Resources;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
    public class BauteileOptionenEditorPanelViewModel : HydraulikOptionenEditorPanelViewModel<HeizungsBauteileOptionenViewModel>, IHeizungsOptionenPanelViewModel
    {
        // ReSharper disable InconsistentNaming
        private DruckverlustHPaGlobalizer _gMaxDruckverlustWärmemengenzähler;
        private Talrovel.Common.DomainTypes.Globalization.StrömungsgeschwindigkeitMsGlobalizer _gMaxFließgeschwindigkeitHeizungsVerteiler;
        // ReSharper restore InconsistentNaming



        public BauteileOptionenEditorPanelViewModel(IDocumentDataRepository serviceRuleRepository,
                                                                                DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base("G_Berechnung", Resources.OptionenViewModel_Berechnung, Talrovel.Core.Hydraulic.UI.Fluid.Properties.Resources.BauteileOptionenEditorPanelVM_Bauteile,
                   serviceRuleRepository, defaultHydraulicOptionen)
        {
            // The getter lambdas read Model each time they run, not once at construction, so the
            // globalizers follow whatever model the base currently holds.
            _gMaxDruckverlustWärmemengenzähler = new DruckverlustHPaGlobalizer(() => Model.MaxDruckverlustWärmemengenzähler, p =>
            {
                SetMaxDruckverlustWärmemengenzähler(p);
            });

            _gMaxFließgeschwindigkeitHeizungsVerteiler = new Talrovel.Common.DomainTypes.Globalization.StrömungsgeschwindigkeitMsGlobalizer(() => Model.MaxFließgeschwindigkeitHeizungsVerteiler, v =>
            {
                SetMaxFließgeschwindigkeitHeizungsVerteiler(v);
            });

        }

        #region properties



        /// <summary>
        /// Reads and writes go only through the globalizer. The model changes through the callback
        /// passed in the constructor.
        /// </summary>
        public string MaxDruckverlustWärmemengenzählerString
        {
            get { return _gMaxDruckverlustWärmemengenzähler.StringValue; }
            set { _gMaxDruckverlustWärmemengenzähler.StringValue = value; }
        }



        private void SetMaxDruckverlustWärmemengenzähler(DruckVerlust value)
        {

            // When the value is unchanged, this skips both the write and the notification, so
            // setting the same text again raises no extra PropertyChanged.
            if (Model.MaxDruckverlustWärmemengenzähler == value)
                return;
            Model.MaxDruckverlustWärmemengenzähler = value;
            // The notification names the string property because that is what this class exposes
            // for the value, not the model property.
            OnPropertyChanged(nameof(MaxDruckverlustWärmemengenzählerString));
        }



        public string MaxFließgeschwindigkeitHeizungsVerteilerString
        {
            get { return _gMaxFließgeschwindigkeitHeizungsVerteiler.StringValue; }
            set { _gMaxFließgeschwindigkeitHeizungsVerteiler.StringValue = value; }
        }



        private void SetMaxFließgeschwindigkeitHeizungsVerteiler(StrömungsGeschwindigkeit value)
        {


            if (Model.MaxFließgeschwindigkeitHeizungsVerteiler == value)
                return;
            Model.MaxFließgeschwindigkeitHeizungsVerteiler = value;
            OnPropertyChanged(nameof(MaxFließgeschwindigkeitHeizungsVerteilerString));
        }
        /// <summary>
        /// Passes straight through to Model and notifies only when the value actually changes.
        /// </summary>
        public bool MaterialauszugMitÜbermessenenLängen
        {
            get
            {
                return Model.MaterialauszugMitÜbermessenenLängen;
            }
            set
            {
                if (Model.MaterialauszugMitÜbermessenenLängen != value)
                {
                    Model.MaterialauszugMitÜbermessenenLängen = value;
                    OnPropertyChanged(nameof(this.MaterialauszugMitÜbermessenenLängen));
                }
            }
        }
        #endregion properties
    }
}
