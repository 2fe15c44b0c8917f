/*
 * Backs the wizard page where the user sets flow velocities and mean pressure gradients for the
 * generator, distribution and consumer sections, plus valve authorities for thermostatic valves
 * and riser fittings. The page shares two option panel view models with the rest of the editor. On
 * activation it loads both panels, fills any unset page value from them and takes over their item
 * lists. On wizard completion it writes every page value back into the panels and saves them.
 * Velocity and gradient values are held as typed nullable fields and reach the UI as text through
 * one globalizer per field; a required check and the indexer gate page validity.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor.Auslegung;
using Talrovel.Ui.Wpf.Graphics;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using Properties = Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Dialoge.Wizards.DimensionierungsOptionen
{
    public class BerechnungsVorgabenWizardPageViewModel : WizardPageViewModel
    {
        #region CTOR.

        /// <summary>
        /// Both panels are kept for the page's lifetime: they supply defaults in OnActivatePage and
        /// receive the results in OnWizardCompleted, so the same instances must be the ones the
        /// rest of the options editor saves from.
        /// </summary>
        public BerechnungsVorgabenWizardPageViewModel(
            HydraulischerAbgleichOptionenEditorPanelViewModel hydraulischerAbgleichOptionenEditorPanelViewModel,
            HeizungsFließgeschwindigkeitenOptionenEditorPanelViewModel heizungsFließgeschwindigkeitenOptionenEditorPanelViewModel
        ) : base(Properties.Resources.BerechnungsVorgabenWizardPageVM_Berechnungsvorgaben)
        {
            this._hydraulischerAbgleichOptionenEditorPanelViewModel = hydraulischerAbgleichOptionenEditorPanelViewModel;
            this._heizungsFließgeschwindigkeitenOptionenEditorPanelViewModel = heizungsFließgeschwindigkeitenOptionenEditorPanelViewModel;

            this.Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/thermometer_128.png");

            // Each globalizer gets a getter over one backing field and the matching Set method as
            // its setter, so text written to a bound string property goes through the globalizer
            // and lands in the field via that Set method, and the conversion between text and
            // value is left to the globalizer.
            this._gThermischererzeugerAbschnittVs = new StrömungsgeschwindigkeitMsGlobalizer(() => this.thermischererzeugerAbschnittVs, (v) => this.SetThermischererzeugerAbschnittVs(v));
            this._gVerteilerAbschnittVs = new StrömungsgeschwindigkeitMsGlobalizer(() => this.verteilerAbschnittVs, (v) => this.SetVerteilerAbschnittVs(v));
            this._gVerbraucherAbschnittVs = new StrömungsgeschwindigkeitMsGlobalizer(() => this.verbraucherAbschnittVs, (v) => this.SetVerbraucherAbschnittVs(v));
            // The three gradient globalizers follow the same pattern as the velocity ones above,
            // using the RWert type and its own globalizer class.
            this._gThermischererzeugerAbschnittRm = new RWertHpaProMGlobalizer(() => this.thermischererzeugerAbschnittRm, (r) => this.SetThermischererzeugerAbschnittRm(r));
            this._gVerteilerAbschnittRm = new RWertHpaProMGlobalizer(() => this.verteilerAbschnittRm, (r) => this.SetVerteilerAbschnittRm(r));
            this._gVerbraucherAbschnittRm = new RWertHpaProMGlobalizer(() => this.verbraucherAbschnittRm, (r) => this.SetVerbraucherAbschnittRm(r));
        }
        #endregion CTOR.

        #region BINDABLE.

        /// <summary>
        /// Typed velocity per network section; null means no value yet, which OnActivatePage fills
        /// in and the indexer reports as missing.
        /// </summary>
        private StrömungsGeschwindigkeit? thermischererzeugerAbschnittVs;
        private StrömungsGeschwindigkeit? verteilerAbschnittVs;
        private StrömungsGeschwindigkeit? verbraucherAbschnittVs;

        private StrömungsgeschwindigkeitMsGlobalizer
            _gThermischererzeugerAbschnittVs,
            _gVerteilerAbschnittVs,
            _gVerbraucherAbschnittVs;

        /// <summary>
        /// The UI binds to this text property, not to the typed field; Required flags it when the
        /// text is empty, while the indexer separately flags the field when it is null.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public string ThermischererzeugerAbschnittVsString
        {
            get => _gThermischererzeugerAbschnittVs.StringValue;
            set => _gThermischererzeugerAbschnittVs.StringValue = value;
        }

        /// <summary>
        /// Called by the globalizer's setter; the equality guard skips redundant notifications, and
        /// the notification names the string property because that is what the view binds to.
        /// </summary>
        private void SetThermischererzeugerAbschnittVs(StrömungsGeschwindigkeit? value)
        {
            if (this.thermischererzeugerAbschnittVs == value)
            {
                return;
            }

            this.thermischererzeugerAbschnittVs = value;
            OnPropertyChanged(nameof(ThermischererzeugerAbschnittVsString));
        }

        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public string VerteilerAbschnittVsString
        {
            get => _gVerteilerAbschnittVs.StringValue;
            set => _gVerteilerAbschnittVs.StringValue = value;
        }

        private void SetVerteilerAbschnittVs(StrömungsGeschwindigkeit? value)
        {
            if (this.verteilerAbschnittVs == value)
            {
                return;
            }

            this.verteilerAbschnittVs = value;
            OnPropertyChanged(nameof(VerteilerAbschnittVsString));
        }

        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public string VerbraucherAbschnittVsString
        {
            get => _gVerbraucherAbschnittVs.StringValue;
            set => _gVerbraucherAbschnittVs.StringValue = value;
        }

        private void SetVerbraucherAbschnittVs(StrömungsGeschwindigkeit? value)
        {
            if (this.verbraucherAbschnittVs == value)
            {
                return;
            }

            this.verbraucherAbschnittVs = value;
            OnPropertyChanged(nameof(VerbraucherAbschnittVsString));
        }

        /// <summary>
        /// Typed mean pressure gradient per network section, handled exactly like the velocity
        /// fields: null until set by activation or by the user.
        /// </summary>
        private RWert?
            thermischererzeugerAbschnittRm,
            verteilerAbschnittRm,
            verbraucherAbschnittRm;

        private RWertHpaProMGlobalizer
            _gThermischererzeugerAbschnittRm,
            _gVerteilerAbschnittRm,
            _gVerbraucherAbschnittRm;


        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public string ThermischererzeugerAbschnittRmString
        {
            get => _gThermischererzeugerAbschnittRm.StringValue;
            set => _gThermischererzeugerAbschnittRm.StringValue = value;
        }

        /// <summary>
        /// Same pattern as the velocity setters: store only on change and notify the bound string
        /// property.
        /// </summary>
        private void SetThermischererzeugerAbschnittRm(RWert? value)
        {

            if (this.thermischererzeugerAbschnittRm == value)
            {
                return;
            }

            this.thermischererzeugerAbschnittRm = value;
            OnPropertyChanged(nameof(ThermischererzeugerAbschnittRmString));
        }

        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public string VerteilerAbschnittRmString
        {
            get => _gVerteilerAbschnittRm.StringValue;
            set => _gVerteilerAbschnittRm.StringValue = value;
        }

        private void SetVerteilerAbschnittRm(RWert? value)
        {
            if (this.verteilerAbschnittRm == value)
            {
                return;
            }

            this.verteilerAbschnittRm = value;
            OnPropertyChanged(nameof(VerteilerAbschnittRmString));
        }

        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public string VerbraucherAbschnittRmString
        {
            get => _gVerbraucherAbschnittRm.StringValue;
            set => _gVerbraucherAbschnittRm.StringValue = value;
        }

        private void SetVerbraucherAbschnittRm(RWert? value)
        {
            if (this.verbraucherAbschnittRm == value)
            {
                return;
            }

            this.verbraucherAbschnittRm = value;
            OnPropertyChanged(nameof(VerbraucherAbschnittRmString));
        }

        /// <summary>
        /// Valve authority values are plain auto-properties with no change notification; Required
        /// fails while a value is null, and OnActivatePage fills nulls from the hydraulic balancing
        /// panel.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public double? ThermostatVentilautorität { get; set; }

        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public double? ThermostatVentilautoritätMin { get; set; }

        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public double? ThermostatVentilautoritätMax { get; set; }

        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public double? StrangarmarturenVentilautorität { get; set; }

        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public double? StrangarmarturenVentilautoritätMax { get; set; }

        [Required(ErrorMessageResourceType = typeof(Properties.Resources), ErrorMessageResourceName = nameof(Properties.Resources.BerechnungsVorgabenWizardPageVM_WirdBenötigt))]
        public double? StrangarmarturenVentilautoritätMin { get; set; }

        /// <summary>
        /// Choice lists for the authority values; OnActivatePage assigns the panel's own list
        /// instances, so the page and the panel share the same lists rather than copies.
        /// </summary>
        public List<double> ThermostatVentilautoritätMinItems { get;  set; }
        public List<double> ThermostatVentilautoritätMaxItems { get;  set; }
        public List<double> ThermostatVentilautoritätItems { get;  set; }
        public List<double> StrangarmarturenVentilautoritätMinItems { get;  set; }
        public List<double> StrangarmarturenVentilautoritätMaxItems { get;  set; }
        public List<double> StrangarmarturenVentilautoritätItems { get;  set; }

        #endregion

        #region METHODS.

        /// <summary>
        /// Builds the page summary as one string whose lines are separated by U+2028 line
        /// separators rather than newlines; sections appear in the order generator, distribution,
        /// consumer, then thermostatic valves and riser fittings, each block closed by an empty
        /// line.
        /// </summary>
        protected override string GetSummaryText()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendFormat($"{Properties.Resources.BerechnungsVorgabenWizardPageVM_FließgeschwindigkeitenDruckgefälle__}\u2028");

            // Unit labels come from the shared Global globalizer instances, so the summary shows
            // the same units as the input fields format with.
            string m_s_string = StrömungsgeschwindigkeitMsGlobalizer.Global.Unit;
            string hpa_m_kelvin_string = RWertHpaProMGlobalizer.Global.Unit;

            stringBuilder.AppendFormat($"{Properties.Resources.BerechnungsVorgabenWizardPageVM_Erzeugerabschnitt}\u2028");
            // Produces a line of the form "label: value unit", with the value formatted by the
            // global globalizer; the .Value read needs the field to hold a value when the summary
            // is built.
            stringBuilder.AppendFormat("{0}: {1} " + m_s_string + "\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_Fließgeschwindigkeit, StrömungsgeschwindigkeitMsGlobalizer.Global.GetStringValue(this.thermischererzeugerAbschnittVs.Value));
            stringBuilder.AppendFormat("{0}: {1} " + hpa_m_kelvin_string + "\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_MittleresDruckgefälle, RWertHpaProMGlobalizer.Global.GetStringValue(this.thermischererzeugerAbschnittRm.Value));

            stringBuilder.AppendFormat($"\u2028");

            stringBuilder.AppendFormat($"{Properties.Resources.BerechnungsVorgabenWizardPageVM_Verteilabschnitt}\u2028");
            stringBuilder.AppendFormat("{0}: {1} " + m_s_string + "\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_Fließgeschwindigkeit, StrömungsgeschwindigkeitMsGlobalizer.Global.GetStringValue(this.verteilerAbschnittVs.Value));
            stringBuilder.AppendFormat("{0}: {1} " + hpa_m_kelvin_string + "\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_MittleresDruckgefälle, RWertHpaProMGlobalizer.Global.GetStringValue(this.verteilerAbschnittRm.Value));

            stringBuilder.AppendFormat($"\u2028");

            stringBuilder.AppendFormat($"{Properties.Resources.BerechnungsVorgabenWizardPageVM_Verbraucherabschnitt}\u2028");
            stringBuilder.AppendFormat("{0}: {1} " + m_s_string + "\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_Fließgeschwindigkeit, StrömungsgeschwindigkeitMsGlobalizer.Global.GetStringValue(this.verbraucherAbschnittVs.Value));
            stringBuilder.AppendFormat("{0}: {1} " + hpa_m_kelvin_string + "\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_MittleresDruckgefälle, RWertHpaProMGlobalizer.Global.GetStringValue(this.verbraucherAbschnittRm.Value));

            stringBuilder.AppendFormat($"\u2028");
            stringBuilder.AppendFormat($"{Properties.Resources.BerechnungsVorgabenWizardPageVM_VentilautoritätenFestgelegt}\u2028");

            stringBuilder.AppendFormat($"{Properties.Resources.BerechnungsVorgabenWizardPageVM_Thermostatventile}\u2028");
            // The nullable authority values are formatted with default formatting, so a line reads
            // as the "from" label, a space and the number, for example the label followed by 0.3.
            stringBuilder.AppendFormat("{0} {1}\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_Von, ThermostatVentilautoritätMin);
            stringBuilder.AppendFormat("{0} {1}\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_Bis, ThermostatVentilautoritätMax);
            stringBuilder.AppendFormat("{0} {1}\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_Ungünstig, ThermostatVentilautorität);

            stringBuilder.AppendFormat($"\u2028");

            stringBuilder.AppendFormat($"{Properties.Resources.BerechnungsVorgabenWizardPageVM_Strangarmaturen}\u2028");
            stringBuilder.AppendFormat("{0} {1}\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_Von, StrangarmarturenVentilautoritätMin);
            stringBuilder.AppendFormat("{0} {1}\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_Bis, StrangarmarturenVentilautoritätMax);
            stringBuilder.AppendFormat("{0} {1}\u2028", Properties.Resources.BerechnungsVorgabenWizardPageVM_Ungünstig, StrangarmarturenVentilautorität);

            stringBuilder.AppendFormat($"\u2028");

            return stringBuilder.ToString();
        }

        private readonly HydraulischerAbgleichOptionenEditorPanelViewModel _hydraulischerAbgleichOptionenEditorPanelViewModel ;
        private readonly HeizungsFließgeschwindigkeitenOptionenEditorPanelViewModel _heizungsFließgeschwindigkeitenOptionenEditorPanelViewModel ;

        /// <summary>
        /// Order matters here: the base activation runs first, then both panels reload their
        /// models, and only afterwards are their lists and values read, so the page sees the
        /// freshly loaded state.
        /// </summary>
        protected override void OnActivatePage()
        {
            base.OnActivatePage();

            _heizungsFließgeschwindigkeitenOptionenEditorPanelViewModel.LoadModel();
            _hydraulischerAbgleichOptionenEditorPanelViewModel.LoadModel();

            // Item lists are replaced on every activation; since these properties raise no change
            // notification, a view that already bound the old lists is not told about the swap.
            this.ThermostatVentilautoritätItems = _hydraulischerAbgleichOptionenEditorPanelViewModel.ThermostatVentilautoritätItems;
            this.ThermostatVentilautoritätMaxItems = _hydraulischerAbgleichOptionenEditorPanelViewModel.ThermostatVentilautoritätMaxItems;
            this.ThermostatVentilautoritätMinItems = _hydraulischerAbgleichOptionenEditorPanelViewModel.ThermostatVentilautoritätMinItems;
            this.StrangarmarturenVentilautoritätItems = _hydraulischerAbgleichOptionenEditorPanelViewModel.StrangarmarturenVentilautoritätItems;
            this.StrangarmarturenVentilautoritätMaxItems = _hydraulischerAbgleichOptionenEditorPanelViewModel.StrangarmarturenVentilautoritätMaxItems;
            this.StrangarmarturenVentilautoritätMinItems = _hydraulischerAbgleichOptionenEditorPanelViewModel.StrangarmarturenVentilautoritätMinItems;

            // The ?? keeps anything the page already holds and takes the panel value only when the
            // page value is null; for example, if the user set 0.4 earlier and returns to this
            // page, 0.4 survives even though the panel was just reloaded.
            this.ThermostatVentilautorität = this.ThermostatVentilautorität ?? _hydraulischerAbgleichOptionenEditorPanelViewModel.ThermostatVentilautorität;
            this.ThermostatVentilautoritätMax = this.ThermostatVentilautoritätMax ?? _hydraulischerAbgleichOptionenEditorPanelViewModel.ThermostatVentilautoritätMax;
            this.ThermostatVentilautoritätMin = this.ThermostatVentilautoritätMin ?? _hydraulischerAbgleichOptionenEditorPanelViewModel.ThermostatVentilautoritätMin;

            this.StrangarmarturenVentilautorität = this.StrangarmarturenVentilautorität ?? _hydraulischerAbgleichOptionenEditorPanelViewModel.StrangarmarturenVentilautorität;
            this.StrangarmarturenVentilautoritätMax = this.StrangarmarturenVentilautoritätMax ?? _hydraulischerAbgleichOptionenEditorPanelViewModel.StrangarmarturenVentilautoritätMax;
            this.StrangarmarturenVentilautoritätMin = this.StrangarmarturenVentilautoritätMin ?? _hydraulischerAbgleichOptionenEditorPanelViewModel.StrangarmarturenVentilautoritätMin;

            // Section options from the flow velocity panel; each section's defaults come from the
            // first entry whose HeizungsNetzabschnitt matches that section.
            IEnumerable<NetzabschnittOptionenViewModel> netzabschnittOptionenViewModels = _heizungsFließgeschwindigkeitenOptionenEditorPanelViewModel.HeizungsNetzabschnittViewModel.Model;

            // Writes the backing fields directly instead of calling the Set methods, so no
            // PropertyChanged is raised for the string properties here; the globalizers read the
            // fields through their getters when the text is next requested.
            this.verbraucherAbschnittVs = this.verbraucherAbschnittVs ?? netzabschnittOptionenViewModels.FirstOrDefault(v => v.HeizungsNetzabschnitt == HeizungsNetzabschnitt.Verbraucherabschnitt).MaxFließgeschwindigkeit;
            this.verbraucherAbschnittRm = this.verbraucherAbschnittRm ?? netzabschnittOptionenViewModels.FirstOrDefault(v => v.HeizungsNetzabschnitt == HeizungsNetzabschnitt.Verbraucherabschnitt).RWert;

            this.verteilerAbschnittVs = this.verteilerAbschnittVs ?? netzabschnittOptionenViewModels.FirstOrDefault(v => v.HeizungsNetzabschnitt == HeizungsNetzabschnitt.Verteilabschnitt).MaxFließgeschwindigkeit;
            this.verteilerAbschnittRm = this.verteilerAbschnittRm ?? netzabschnittOptionenViewModels.FirstOrDefault(v => v.HeizungsNetzabschnitt == HeizungsNetzabschnitt.Verteilabschnitt).RWert;

            this.thermischererzeugerAbschnittVs = this.thermischererzeugerAbschnittVs ?? netzabschnittOptionenViewModels.FirstOrDefault(v => v.HeizungsNetzabschnitt == HeizungsNetzabschnitt.Erzeugerabschnitt).MaxFließgeschwindigkeit;
            this.thermischererzeugerAbschnittRm = this.thermischererzeugerAbschnittRm ?? netzabschnittOptionenViewModels.FirstOrDefault(v => v.HeizungsNetzabschnitt == HeizungsNetzabschnitt.Erzeugerabschnitt).RWert;
        }

        /// <summary>
        /// Writes the page state into the panels and then saves both; the values must all be
        /// assigned before either SaveModel call, or the saved models would miss them.
        /// </summary>
        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();

            // Matches each section option by its name against the enum member names via nameof; an
            // entry whose name matches none of the three cases is left unchanged.
            foreach (var hna in _heizungsFließgeschwindigkeitenOptionenEditorPanelViewModel.HeizungsNetzabschnittViewModel.HeizungsNetzabschnittOptionen)
            {
                switch (hna.HeizungsNetzabschnittName)
                {
                    case nameof(HeizungsNetzabschnitt.Verbraucherabschnitt):
                        // .Value requires the field to be set; page validation is what reports a
                        // null field before the wizard can move on.
                        hna.SetMaxFließgeschwindigkeit(this.verbraucherAbschnittVs.Value);
                        hna.SetRWert(this.verbraucherAbschnittRm.Value);
                        break;
                    case nameof(HeizungsNetzabschnitt.Verteilabschnitt):
                        hna.SetMaxFließgeschwindigkeit(this.verteilerAbschnittVs.Value);
                        hna.SetRWert(this.verteilerAbschnittRm.Value);
                        break;

                    case nameof(HeizungsNetzabschnitt.Erzeugerabschnitt):
                        hna.SetMaxFließgeschwindigkeit(this.thermischererzeugerAbschnittVs.Value);
                        hna.SetRWert(this.thermischererzeugerAbschnittRm.Value);
                        break;
                }
            }
            
             // Authority values are copied back unconditionally, again reading .Value, so every
             // authority property must be non-null at this point.
             _hydraulischerAbgleichOptionenEditorPanelViewModel.StrangarmarturenVentilautorität = this.StrangarmarturenVentilautorität.Value;
             _hydraulischerAbgleichOptionenEditorPanelViewModel.StrangarmarturenVentilautoritätMax = this.StrangarmarturenVentilautoritätMax.Value;
             _hydraulischerAbgleichOptionenEditorPanelViewModel.StrangarmarturenVentilautoritätMin = this.StrangarmarturenVentilautoritätMin.Value;

             _hydraulischerAbgleichOptionenEditorPanelViewModel.ThermostatVentilautorität = this.ThermostatVentilautorität.Value;
             _hydraulischerAbgleichOptionenEditorPanelViewModel.ThermostatVentilautoritätMax = this.ThermostatVentilautoritätMax.Value;
             _hydraulischerAbgleichOptionenEditorPanelViewModel.ThermostatVentilautoritätMin = this.ThermostatVentilautoritätMin.Value;
            
            // The flow velocity panel is saved before the hydraulic balancing panel, mirroring the
            // load order in OnActivatePage.
            _heizungsFließgeschwindigkeitenOptionenEditorPanelViewModel.SaveModel();
            _hydraulischerAbgleichOptionenEditorPanelViewModel.SaveModel();
        }

        /// <summary>
        /// The validator returns its findings as one string; the page counts as valid when that
        /// string is null or has no characters, so any non-empty message blocks it.
        /// </summary>
        protected override bool IsPageValid()
        {
            string validationErrors = this.PropertyValidator.ValidateAllPropertiesAndIndexer();
            return validationErrors == null || !validationErrors.Any();
        }

        /// <summary>
        /// Page validity is checked first so an invalid page blocks navigation regardless of what
        /// the base class would allow.
        /// </summary>
        public override bool CanActivateNextPage()
        {
            if (!this.IsPageValid())
            {
                return false;
            }

            return base.CanActivateNextPage();
        }

        /// <summary>
        /// Error lookup per property name: for the six bound text properties it returns a
        /// "required" message when the typed backing field is null, and null (no error) for every
        /// other name or when the field holds a value.
        /// </summary>
        public override string this[string propertyName]
        {
            get
            {
                switch (propertyName)
                {
                    case nameof(ThermischererzeugerAbschnittVsString):
                        // The check looks at the typed field rather than the text, so what counts
                        // is whether the globalizer ended up storing a value through the Set
                        // method.
                        if (this.thermischererzeugerAbschnittVs == null)
                        {
                            return this.StrömungsgeschwindigkeitBenötigt;
                        }
                        break;
                    case nameof(VerbraucherAbschnittVsString):
                        if (this.verbraucherAbschnittVs == null)
                        {
                            return this.StrömungsgeschwindigkeitBenötigt;
                        }
                        break;
                    case nameof(VerteilerAbschnittVsString):
                        if (this.verteilerAbschnittVs == null)
                        {
                            return this.StrömungsgeschwindigkeitBenötigt;
                        }
                        break;
                    case nameof(ThermischererzeugerAbschnittRmString):
                        if (this.thermischererzeugerAbschnittRm == null)
                        {
                            return this.RwertBenötigt;
                        }
                        break;
                    case nameof(VerbraucherAbschnittRmString):
                        if (this.verbraucherAbschnittRm == null)
                        {
                            return this.RwertBenötigt;
                        }
                        break;
                    case nameof(VerteilerAbschnittRmString):
                        if (this.verteilerAbschnittRm == null)
                        {
                            return this.RwertBenötigt;
                        }
                        break;
                }
                // Reached both for names outside the switch and for covered names whose field is
                // set.
                return null;
            }
        }

        #endregion

        #region FIELDS.
        private string StrömungsGeschwindigkeitGrösser0 = Properties.Resources.BerechnungsVorgabenWizardPageVM_StrömungsGeschwindigkeitGrösser0;
        private string RwertGrösser0 = Properties.Resources.BerechnungsVorgabenWizardPageVM_RwertGrösser0;

        /// <summary>
        /// Messages returned by the indexer, read once from the resources when the instance is
        /// created.
        /// </summary>
        private string StrömungsgeschwindigkeitBenötigt = Properties.Resources.BerechnungsVorgabenWizardPageVM_StrömungsgeschwindigkeitBenötigt;
        private string RwertBenötigt = Properties.Resources.BerechnungsVorgabenWizardPageVM_RwertBenötigt;
        #endregion
    }
}
