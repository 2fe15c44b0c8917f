/*
 * Lets the user enter ambient temperatures for four groups of drinking-water pipe sections, once
 * for the hot side (PWH/PWH-C) and once for the cold side (PWC/PWC-AB), and writes them as default
 * values into the pipe-section options model. Each of the eight string properties is backed by a
 * TemperaturGlobalizer that is wired to a nullable Temperatur property and to that property's Set
 * method. On activation the page loads the model through TeilstreckenOptionenEditorViewModel and
 * fills each string from the first matching option entry. The Required attributes and the indexer
 * check the entered text, and CanActivateNextPage allows moving on only while all properties
 * validate. On completion, hot and cold option entries of a handled section type receive the
 * matching typed value, and the model is saved once; GetSummaryText turns the chosen values into
 * text.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.WPF.Wizards.ViewModels;
using System.Linq;
using System.Text;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options
{
    /// <summary>
    /// Each temperature is held twice: as text bound to the input field, and as a nullable
    /// Temperatur that is used for the summary and for writing back to the model. The globalizer
    /// fields link the two.
    /// </summary>
    public class UmgebungstemperaturenKompaktViewModel : WizardPageViewModel
    {
        #region Felder
        /// <summary>
        /// There is one globalizer per section group and side. Each is created in the constructor
        /// and never replaced, so a string property reads and writes through the same instance for
        /// the life of the page.
        /// </summary>
        private readonly TemperaturGlobalizer _gVerteilungsleitungPwh;
        private readonly TemperaturGlobalizer _gVerteilungsleitungPwc;
        private readonly TemperaturGlobalizer _gSteigFallleitungPwh;
        private readonly TemperaturGlobalizer _gSteigFallleitungPwc;
        private readonly TemperaturGlobalizer _gStockwerksVerteilungsleitungPwh;
        private readonly TemperaturGlobalizer _gStockwerksVerteilungsleitungPwc;
        private readonly TemperaturGlobalizer _gStockwerksleitungPwh;
        private readonly TemperaturGlobalizer _gStockwerksleitungPwc;
        #endregion Felder

        #region Konstruktor

        /// <summary>
        /// The base constructor receives the localized page title. The globalizers are built here
        /// because their delegates capture this instance's typed properties and Set methods.
        /// </summary>
        public UmgebungstemperaturenKompaktViewModel()
            : base(Resources.UmgebungstemperaturenKompaktVM_Umgebungstemperaturen)
        {
            Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/thermometer_128.png");
            // The getter delegate reads the typed property. The setter delegate goes through
            // SetVerteilungsleitungPwh, so a value handed back by the globalizer also raises the
            // change notification for the string property. The seven lines below repeat this
            // pairing for the other sections and sides.
            _gVerteilungsleitungPwh = new TemperaturGlobalizer(() => VerteilungsleitungPwh, t => SetVerteilungsleitungPwh(t));
            _gVerteilungsleitungPwc = new TemperaturGlobalizer(() => VerteilungsleitungPwc, t => SetVerteilungsleitungPwc(t));
            _gSteigFallleitungPwh = new TemperaturGlobalizer(() => SteigFallleitungPwh, t => SetSteigFallleitungPwh(t));
            _gSteigFallleitungPwc = new TemperaturGlobalizer(() => SteigFallleitungPwc, t => SetSteigFallleitungPwc(t));
            _gStockwerksVerteilungsleitungPwh = new TemperaturGlobalizer(() => StockwerksVerteilungsleitungPwh,
                                                                         t => SetStockwerksVerteilungsleitungPwh(t));
            _gStockwerksVerteilungsleitungPwc = new TemperaturGlobalizer(() => StockwerksVerteilungsleitungPwc,
                                                                         t => SetStockwerksVerteilungsleitungPwc(t));
            _gStockwerksleitungPwh = new TemperaturGlobalizer(() => StockwerksleitungPwh, t => SetStockwerksleitungPwh(t));
            _gStockwerksleitungPwc = new TemperaturGlobalizer(() => StockwerksleitungPwc, t => SetStockwerksleitungPwc(t));
        }

        #endregion Konstruktor

        #region Properties

        /// <summary>
        /// Must be assigned before the page is activated or completed. OnActivatePage and
        /// OnWizardCompleted dereference it and its Model without a null check, and it supplies the
        /// option entries, LoadModel and SaveModel.
        /// </summary>
        public TeilstreckenOptionenEditorViewModel TeilstreckenOptionenEditorViewModel { get; set; }

        #region VerteilungsleitungPwhString



        /// <summary>
        /// Empty or missing input fails this attribute with the localized message. Whether the text
        /// is a number is checked separately in the indexer.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName = "UmgebungstemperaturenKompaktVM_VerteilungsleitungPwh_Required")]
        public string VerteilungsleitungPwhString
        {
            // The page keeps no text of its own. Both accessors go to the globalizer, so the field
            // shows whatever the globalizer holds.
            set { _gVerteilungsleitungPwh.StringValue = value; }
            get { return _gVerteilungsleitungPwh.StringValue; }
        }

        /// <summary>
        /// Plain auto-property that raises no notification. In the code here it is written through
        /// SetVerteilungsleitungPwh and read by GetSummaryText and
        /// SetDefaultUmgebungstemperaturPwhPwh_c.
        /// </summary>
        public Temperatur? VerteilungsleitungPwh { get; set; }

        public void SetVerteilungsleitungPwh(Temperatur? value)
        {
            // This is a lifted nullable comparison: two nulls count as equal. Setting null on an
            // empty value, or setting the same temperature again, therefore returns before any
            // notification.
            if (VerteilungsleitungPwh == value) return;
            VerteilungsleitungPwh = value;
            // The notification names the string property, since that is what the view binds to.
            // The typed property itself raises nothing.
            OnPropertyChanged("VerteilungsleitungPwhString");
        }

        #endregion VerteilungsleitungPwhString

        #region VerteilungsleitungPwcString



        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName = "UmgebungstemperaturenKompaktVM_VerteilungsleitungPwc_Required")]
        public string VerteilungsleitungPwcString
        {
            set { _gVerteilungsleitungPwc.StringValue = value; }
            get { return _gVerteilungsleitungPwc.StringValue; }
        }

        /// <summary>
        /// Cold-side counterpart of VerteilungsleitungPwh, read on completion by
        /// SetDefaultUmgebungstemperaturPwcPwc_Ab.
        /// </summary>
        public Temperatur? VerteilungsleitungPwc { get; set; }

        public void SetVerteilungsleitungPwc(Temperatur? value)
        {
            if (VerteilungsleitungPwc == value) return;
            VerteilungsleitungPwc = value;
            OnPropertyChanged("VerteilungsleitungPwcString");
        }

        #endregion VerteilungsleitungPwcString

        #region SteigFallleitungPwhString



        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName = "UmgebungstemperaturenKompaktVM_SteigFallleitungPwh_Required")]
        public string SteigFallleitungPwhString
        {
            set { _gSteigFallleitungPwh.StringValue = value; }
            get { return _gSteigFallleitungPwh.StringValue; }
        }

        public Temperatur? SteigFallleitungPwh { get; set; }

        public void SetSteigFallleitungPwh(Temperatur? value)
        {
            if (SteigFallleitungPwh == value) return;
            SteigFallleitungPwh = value;
            OnPropertyChanged("SteigFallleitungPwhString");
        }

        #endregion SteigFallleitungPwhString

        #region SteigFallleitungPwcString



        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName = "UmgebungstemperaturenKompaktVM_SteigFallleitungPwc_Required")]
        public string SteigFallleitungPwcString
        {
            set { _gSteigFallleitungPwc.StringValue = value; }
            get { return _gSteigFallleitungPwc.StringValue; }
        }

        public Temperatur? SteigFallleitungPwc { get; set; }

        public void SetSteigFallleitungPwc(Temperatur? value)
        {
            if (SteigFallleitungPwc == value) return;
            SteigFallleitungPwc = value;
            OnPropertyChanged("SteigFallleitungPwcString");
        }

        #endregion SteigFallleitungPwcString

        #region StockwerksVerteilungsleitungPwhString



        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName = "UmgebungstemperaturenKompaktVM_StockwerksVerteilungsleitungPwh_Required")]
        public string StockwerksVerteilungsleitungPwhString
        {
            set { _gStockwerksVerteilungsleitungPwh.StringValue = value; }
            get { return _gStockwerksVerteilungsleitungPwh.StringValue; }
        }

        public Temperatur? StockwerksVerteilungsleitungPwh { get; set; }

        public void SetStockwerksVerteilungsleitungPwh(Temperatur? value)
        {
            if (StockwerksVerteilungsleitungPwh == value) return;
            StockwerksVerteilungsleitungPwh = value;
            OnPropertyChanged("StockwerksVerteilungsleitungPwhString");
        }

        #endregion StockwerksVerteilungsleitungPwhString

        #region StockwerksVerteilungsleitungPwcString



        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName = "UmgebungstemperaturenKompaktVM_StockwerksVerteilungsleitungPwc_Required")]
        public string StockwerksVerteilungsleitungPwcString
        {
            set { _gStockwerksVerteilungsleitungPwc.StringValue = value; }
            get { return _gStockwerksVerteilungsleitungPwc.StringValue; }
        }

        public Temperatur? StockwerksVerteilungsleitungPwc { get; set; }

        public void SetStockwerksVerteilungsleitungPwc(Temperatur? value)
        {
            if (StockwerksVerteilungsleitungPwc == value) return;
            StockwerksVerteilungsleitungPwc = value;
            OnPropertyChanged("StockwerksVerteilungsleitungPwcString");
        }

        #endregion StockwerksVerteilungsleitungPwcString

        #region StockwerksleitungPwhString



        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName = "UmgebungstemperaturenKompaktVM_VerteilungsleitungPwh_Required")]
        public string StockwerksleitungPwhString
        {
            set { _gStockwerksleitungPwh.StringValue = value; }
            get { return _gStockwerksleitungPwh.StringValue; }
        }

        /// <summary>
        /// On completion this hot-side value goes to entries of type StockwerksLeitung,
        /// StockwerksRingleitung and EinzelZuleitung alike.
        /// </summary>
        public Temperatur? StockwerksleitungPwh { get; set; }

        public void SetStockwerksleitungPwh(Temperatur? value)
        {
            if (StockwerksleitungPwh == value) return;
            StockwerksleitungPwh = value;
            OnPropertyChanged("StockwerksleitungPwhString");
        }

        #endregion StockwerksleitungPwhString

        #region StockwerksleitungPwcString



        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName = "UmgebungstemperaturenKompaktVM_StockwerksleitungPwc_Required")]
        public string StockwerksleitungPwcString
        {
            set { _gStockwerksleitungPwc.StringValue = value; }
            get { return _gStockwerksleitungPwc.StringValue; }
        }


        /// <summary>
        /// Cold-side value shared on completion by the StockwerksLeitung, StockwerksRingleitung and
        /// EinzelZuleitung entries.
        /// </summary>
        public Temperatur? StockwerksleitungPwc { get; set; }

        public void SetStockwerksleitungPwc(Temperatur? value)
        {
            if (StockwerksleitungPwc == value) return;
            StockwerksleitungPwc = value;
            OnPropertyChanged("StockwerksleitungPwcString");
        }

        #endregion StockwerksleitungPwcString

        #endregion Properties

        #region Methoden

        #region Protected

        /// <summary>
        /// Builds the summary line by line, hot before cold for each group: distribution, riser or
        /// downpipe, floor distribution, then the floor-level pipes.
        /// </summary>
        protected override string GetSummaryText()
        {
            // Einheit
            var einheit = TemperaturGlobalizer.Global.Unit;

            var sb = new StringBuilder();

            sb.AppendLine(Resources.UmgebungstemperaturenKompaktVM_UmgebungstemperaturenFestgelegt + "\u2028");
            sb.AppendLine("\u2028");

            // .Value throws InvalidOperationException while a typed value is null, so this summary
            // relies on every temperature having been set before it is requested.
            sb.AppendFormat(Resources.UmgebungstemperaturenKompaktVM_Verteilungsleitung + " PWH/PWH-C: {0}\u2028",
                            TemperaturGlobalizer.Global.GetDisplayString(VerteilungsleitungPwh.Value));
            sb.AppendFormat(" " + Resources.UmgebungstemperaturenKompaktVM_Verteilungsleitung + " PWC/PWC-AB: {0}\u2028",
                            TemperaturGlobalizer.Global.GetDisplayString(VerteilungsleitungPwc.Value));

            sb.AppendLine("\u2028");
            sb.AppendFormat(Resources.UmgebungstemperaturenKompaktVM_SteigFallleitung + " PWH/PWH-C: {0}\u2028",
                            TemperaturGlobalizer.Global.GetDisplayString(SteigFallleitungPwh.Value));
            sb.AppendFormat(" " + Resources.UmgebungstemperaturenKompaktVM_SteigFallleitung + " PWC/PWC-AB: {0}\u2028",
                            TemperaturGlobalizer.Global.GetDisplayString(SteigFallleitungPwc.Value));
            sb.AppendLine("\u2028");

            sb.AppendFormat(" " + Resources.UmgebungstemperaturenKompaktVM_Stockwerksverteilleitung + " PWH/PWH-C: {0}\u2028",
                            TemperaturGlobalizer.Global.GetDisplayString(StockwerksVerteilungsleitungPwh.Value));
            sb.AppendFormat(" " + Resources.UmgebungstemperaturenKompaktVM_Stockwerksverteilleitung + " PWC/PWC-AB: {0}\u2028",
                            TemperaturGlobalizer.Global.GetDisplayString(StockwerksVerteilungsleitungPwc.Value));
            sb.AppendLine("\u2028");
            // The last two lines are built from the entered strings, not from the typed values.
            // double.Parse reads the text in the current culture, FromGradC takes the number as
            // degrees Celsius, and GetStringValue formats it, with the unit from above appended.
            // For example, "20" gives FromGradC(20), whose formatted value is followed by the
            // unit. Text that does not parse makes double.Parse throw FormatException.
            sb.AppendFormat(Resources.UmgebungstemperaturenKompaktVM_StockwerksleitungStockwerksringleitungEinzelzuleitung +
                            " PWH/PWH-C: {0} {1}\u2028",
                            TemperaturGlobalizer.Global.GetStringValue(Temperatur.FromGradC(double.Parse(StockwerksleitungPwhString))), einheit);
            sb.AppendFormat(" " + Resources.UmgebungstemperaturenKompaktVM_StockwerksleitungStockwerksringleitungEinzelzuleitung +
                            " PWC/PWC-AB: {0} {1}\u2028",
                            TemperaturGlobalizer.Global.GetStringValue(Temperatur.FromGradC(double.Parse(StockwerksleitungPwcString))), einheit);

            return sb.ToString();
        }


        /// <summary>
        /// Delegates entirely to PropertyValidator.ValidateAllProperties; the page adds no checks
        /// of its own here.
        /// </summary>
        protected override bool IsPageValid()
        {
            return PropertyValidator.ValidateAllProperties();
        }

        public override bool CanActivateNextPage()
        {
            // IsPageValid runs first. If it returns false, && skips the base check.
            return IsPageValid() && base.CanActivateNextPage();
        }

        /// <summary>
        /// Deklariert die Zulässigen Eingaben für bestimmte Simulationsparameter
        /// </summary>
        public override string this[string columnName]
        {
            // Only the eight string properties get an extra check: each must parse with
            // double.TryParse in the current culture, or the localized numeric-input message is
            // returned. For example, "abc" or a null string yields the message, while "21" falls
            // through. Parseable text and any other column name end at the base indexer.
            get
            {
                // Serves only as the out target; the parsed number is discarded.
                double doubleValue;

                switch (columnName)
                {
                    case "VerteilungsleitungPwcString":
                        if (!double.TryParse(VerteilungsleitungPwcString, out doubleValue))
                            return Resources.UmgebungstemperaturenKompaktViewModel_NumerischeEingabeErwartet;
                        break;
                    case "VerteilungsleitungPwhString":
                        if (!double.TryParse(VerteilungsleitungPwhString, out doubleValue))
                            return Resources.UmgebungstemperaturenKompaktViewModel_NumerischeEingabeErwartet;
                        break;

                    case "SteigFallleitungPwcString":
                        if (!double.TryParse(SteigFallleitungPwcString, out doubleValue))
                            return Resources.UmgebungstemperaturenKompaktViewModel_NumerischeEingabeErwartet;
                        break;
                    case "SteigFallleitungPwhString":
                        if (!double.TryParse(SteigFallleitungPwhString, out doubleValue))
                            return Resources.UmgebungstemperaturenKompaktViewModel_NumerischeEingabeErwartet;
                        break;

                    case "StockwerksVerteilungsleitungPwcString":
                        if (!double.TryParse(StockwerksVerteilungsleitungPwcString, out doubleValue))
                            return Resources.UmgebungstemperaturenKompaktViewModel_NumerischeEingabeErwartet;
                        break;
                    case "StockwerksVerteilungsleitungPwhString":
                        if (!double.TryParse(StockwerksVerteilungsleitungPwhString, out doubleValue))
                            return Resources.UmgebungstemperaturenKompaktViewModel_NumerischeEingabeErwartet;
                        break;

                    case "StockwerksleitungPwcString":
                        if (!double.TryParse(StockwerksleitungPwcString, out doubleValue))
                            return Resources.UmgebungstemperaturenKompaktViewModel_NumerischeEingabeErwartet;
                        break;
                    case "StockwerksleitungPwhString":
                        if (!double.TryParse(StockwerksleitungPwhString, out doubleValue))
                            return Resources.UmgebungstemperaturenKompaktViewModel_NumerischeEingabeErwartet;
                        break;
                }

                return base[columnName];
            }
        }

        /// <summary>
        /// Base completion runs first. Each option entry in the model then gets its default ambient
        /// temperature from this page, and the model is saved only after the loop, so one save
        /// covers all changes.
        /// </summary>
        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();
            foreach (var item in TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen)
            {
                SetDefaultUmgebungstemperatur(item);
            }

            TeilstreckenOptionenEditorViewModel.SaveModel();
        }

        #endregion Protected

        /// <summary>
        /// The model is reloaded on every activation. Text typed on an earlier visit but never
        /// completed is replaced by the stored values when the page is shown again.
        /// </summary>
        protected override void OnActivatePage()
        {
            base.OnActivatePage();

            // Must run before the reads below; otherwise the strings would be filled from the
            // model's earlier contents.
            TeilstreckenOptionenEditorViewModel.LoadModel();

            // The first entry with medium PWH or PWH_C and section type VerteilungsLeitung
            // supplies the text: the value of GetGlobalValueInGradC as a string in the current
            // culture. If no entry matches, or its default is null, the null-conditional chain and
            // FirstOrDefault give null. The field then stays empty, and the Required attribute
            // rejects it.
            VerteilungsleitungPwhString =
                    TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen.Where(
                        t => (t.Medium == Medium.PWH || t.Medium == Medium.PWH_C) &&
                             t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.VerteilungsLeitung).Select(t => t.DefaultUmgebungsTemperatur?.GetGlobalValueInGradC().ToString()).FirstOrDefault();

            // The cold side reads PWC and its circulation, the hot side PWH and PWH_C: the media
            // that SetDefaultUmgebungstemperatur writes back.
            VerteilungsleitungPwcString = TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen.Where(
                t => (t.Medium == Medium.PWC || t.Medium == Medium.KaltwasserZirkulation) &&
                     t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.VerteilungsLeitung).Select(t => t.DefaultUmgebungsTemperatur?.GetGlobalValueInGradC().ToString()).FirstOrDefault();

            // Same lookup for SteigOderFallLeitung on the hot side; the next lines repeat it per
            // section type and side.
            SteigFallleitungPwhString = TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen.Where(
                t => (t.Medium == Medium.PWH || t.Medium == Medium.PWH_C) &&
                     t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung).Select(t => t.DefaultUmgebungsTemperatur?.GetGlobalValueInGradC().ToString()).FirstOrDefault();

            SteigFallleitungPwcString = TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen.Where(
                t => (t.Medium == Medium.PWC || t.Medium == Medium.KaltwasserZirkulation) &&
                     t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung).Select(t=> t.DefaultUmgebungsTemperatur?.GetGlobalValueInGradC().ToString()).FirstOrDefault();

            StockwerksVerteilungsleitungPwhString = TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen
                                                                                          .Where(
                                                                                                t =>
                                                                                                (t.Medium == Medium.PWH ||
                                                                                                 t.Medium == Medium.PWH_C) &&
                                                                                                t.TeilstreckenTyp ==
                                                                                                TeilstreckenTyp.Trinkwasser.StockwerksVerteilungsLeitung).Select(t => t.DefaultUmgebungsTemperatur?.GetGlobalValueInGradC().ToString()).FirstOrDefault();

            StockwerksVerteilungsleitungPwcString = TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen
                                                                                          .Where(
                                                                                              t =>
                                                                                              (t.Medium == Medium.PWC || t.Medium == Medium.KaltwasserZirkulation) &&
                                                                                              t.TeilstreckenTyp ==
                                                                                              TeilstreckenTyp.Trinkwasser.StockwerksVerteilungsLeitung).Select(t => t.DefaultUmgebungsTemperatur?.GetGlobalValueInGradC().ToString()).FirstOrDefault();

            // Only entries of type StockwerksLeitung are read here, although on completion this
            // value is also written to StockwerksRingleitung and EinzelZuleitung entries. If those
            // differ in the model, the page shows the StockwerksLeitung value.
            StockwerksleitungPwhString = TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen.Where(
                t => (t.Medium == Medium.PWH || t.Medium == Medium.PWH_C) &&
                     t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksLeitung).Select(t => t.DefaultUmgebungsTemperatur?.GetGlobalValueInGradC().ToString()).FirstOrDefault();

            StockwerksleitungPwcString = TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen.Where(
                t => (t.Medium == Medium.PWC || t.Medium == Medium.KaltwasserZirkulation) &&
                     t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksLeitung).Select(t => t.DefaultUmgebungsTemperatur?.GetGlobalValueInGradC().ToString()).FirstOrDefault();
        }

        #endregion Methoden

        /// <summary>
        /// Called once per option entry from OnWizardCompleted. It picks the cold or hot set of
        /// values by medium, and the helper then picks the value by section type.
        /// </summary>
        private void SetDefaultUmgebungstemperatur(ITeilstreckenTypSpezifischeOption item)
        {
            switch (item.Medium)
            {
                case Medium.PWC:
                case Medium.KaltwasserZirkulation:
                    SetDefaultUmgebungstemperaturPwcPwc_Ab(item);
                    // Cold-water media (PWC and its circulation) draw on the PWC values; hot media
                    // on the PWH values. Any other medium falls through the switch, so its stored
                    // default temperature is left untouched.
                    break;
                case Medium.PWH:
                case Medium.PWH_C:
                    SetDefaultUmgebungstemperaturPwhPwh_c(item);
                    break;
            }
        }



        /// <summary>
        /// Maps the section type, read through AsTrinkwasser, to a cold-side value;
        /// StockwerksLeitung, StockwerksRingleitung and EinzelZuleitung share one value. Any other
        /// type leaves the entry unchanged. A null typed value is assigned as it stands.
        /// </summary>
        private void SetDefaultUmgebungstemperaturPwcPwc_Ab(
            ITeilstreckenTypSpezifischeOption teilstreckenTypSpezifischeOption)
        {
            switch (teilstreckenTypSpezifischeOption.TeilstreckenTyp.AsTrinkwasser())
            {
                case TeilstreckenTyp.Trinkwasser.VerteilungsLeitung:
                    // For example, a PWC or KaltwasserZirkulation entry of type VerteilungsLeitung
                    // receives VerteilungsleitungPwc here.
                    teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur = VerteilungsleitungPwc;
                    break;
                case TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung:
                    teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur = SteigFallleitungPwc;
                    break;
                case TeilstreckenTyp.Trinkwasser.StockwerksVerteilungsLeitung:
                    teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur = StockwerksVerteilungsleitungPwc;
                    break;
                case TeilstreckenTyp.Trinkwasser.StockwerksLeitung:
                case TeilstreckenTyp.Trinkwasser.StockwerksRingleitung:
                case TeilstreckenTyp.Trinkwasser.EinzelZuleitung:
                    teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur = StockwerksleitungPwc;
                    break;
            }
        }

        /// <summary>
        /// Hot-side twin of the cold mapping. It uses the same type groups and takes the Pwh
        /// values, and other types again leave the entry unchanged.
        /// </summary>
        private void SetDefaultUmgebungstemperaturPwhPwh_c(
            ITeilstreckenTypSpezifischeOption teilstreckenTypSpezifischeOption)
        {
            switch (teilstreckenTypSpezifischeOption.TeilstreckenTyp.AsTrinkwasser())
            {
                case TeilstreckenTyp.Trinkwasser.VerteilungsLeitung:
                    teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur = VerteilungsleitungPwh;
                    break;
                case TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung:
                    teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur = SteigFallleitungPwh;
                    break;
                case TeilstreckenTyp.Trinkwasser.StockwerksVerteilungsLeitung:
                    teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur = StockwerksVerteilungsleitungPwh;
                    break;
                case TeilstreckenTyp.Trinkwasser.StockwerksLeitung:
                case TeilstreckenTyp.Trinkwasser.StockwerksRingleitung:
                case TeilstreckenTyp.Trinkwasser.EinzelZuleitung:
                    // The three floor-level types all receive StockwerksleitungPwh, the value the
                    // page read back from the StockwerksLeitung entry.
                    teilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur = StockwerksleitungPwh;
                    break;
            }
        }
    }
}
