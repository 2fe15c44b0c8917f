/*
 * Backs the material options panel of the options dialog. Most settings pass straight through to
 * the MaterialOptionen model. The length below which single connection lines are suppressed is
 * held instead in a separate nullable copy, which the UI edits as text through a length
 * globalizer. LoadModel and ResetModel fill that copy from the model without raising events. User
 * edits go through a change-checking setter, and SaveModel writes the copy back before the base
 * saves. The indexer adds a range check for that length on top of the base validation.
 */
using System;
using System.Text;
using System.ComponentModel.DataAnnotations;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;

using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using CommonResources = Talrovel.Core.Hydraulic.UI.Common.Properties.Resources;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor
{
    public class MaterialOptionenViewModel : HydraulikOptionenEditorPanelViewModel<MaterialOptionen>,
                                             ITrinkwasserOptionenPanelViewModel
    {
        public MaterialOptionenViewModel(IDocumentDataRepository serviceRuleRepository,
                                         DefaultHydraulicOptionen defaultHydraulicOptionen,
                                         IOptionsChangedHandler optionsChangedHandler)
            : base("E_Material.10",
                   CommonResources.OptionenViewModel_Material,
                   CommonResources.OptionenViewModel_Allgemein,
                   serviceRuleRepository,
                   defaultHydraulicOptionen)
        {
            _optionsChangedHandler = optionsChangedHandler;

            // The globalizer gets the nullable copy as its getter and the private setter as its
            // setter, so any value it sets goes through the change-checking setter rather than the
            // plain auto-property.
            _gUnterdrückungVonEinzelanschlussLeitungenWennKleinerAls =
                new LängeCmGlobalizer(() => UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls,
                                      l => SetUnterdrückungVonEinzelanschlussLeitungenWennKleinerAls(l));
        }

        #region HydraulikOptionenEditorPanelViewModel<MaterialOptionen> Members

        public override void LoadModel()
        {
            // Runs before the copy below, so the copy reads whatever state the base load leaves in
            // Model.
            base.LoadModel();
            // Assigning the auto-property directly raises no PropertyChanged and no
            // options-changed event, so loading does not count as a user change.
            UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls =
                new Länge?(Model.UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls);
        }
        
        /// <summary>
        /// Passes straight through to the model and raises no change notification.
        /// </summary>
        public bool MassenermittlungSanitäreEinrichtungsgegenstände
        {
            get { return Model.MassenermittlungSanitäreEinrichtungsgegenstände; }
            set { Model.MassenermittlungSanitäreEinrichtungsgegenstände = value; }
        }
        public override string this[string columnName]
        {
            get
            {
                #region Bereich für Fassung Leitungen
                // Accepts 1 cm to 50 cm inclusive. For example, 0.5 cm or 60 cm returns the
                // message formatted with both limits, while exactly 50 cm passes. A null value
                // also passes here, because lifted comparisons with null yield false; empty text
                // is left to the Required attribute on the string property.
                if (columnName == "UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls")
                {
                    Länge min = Länge.FromCm(1.0);
                    Länge max = Länge.FromCm(50);

                    if (UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls < min ||
                        UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls > max)
                    {
                        return String.Format(Resources.HydraulikOptEditorPanelVM_UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls_Validate,
                                             LängeCmGlobalizer.Global.GetDisplayString(min),
                                             LängeCmGlobalizer.Global.GetDisplayString(max));
                    }
                }
                #endregion

                // Any other column, and this column when in range, falls back to the base
                // validation.
                return base[columnName];
            }
        }

        /// <summary>
        /// Plain auto-property: setting it directly notifies nobody, and only the private setter
        /// method raises events.
        /// </summary>
        public Länge? UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls { get; set; }
        [Required(ErrorMessageResourceType = typeof(Resources),
                  ErrorMessageResourceName = "HydraulikOptEditorPanelVM_UnterdrückungVonEinzelanschlussLeitungenWennKleinerAlsAsString_Required")]
        public string UnterdrückungVonEinzelanschlussLeitungenWennKleinerAlsAsString
        {
            get { return _gUnterdrückungVonEinzelanschlussLeitungenWennKleinerAls.StringValue; }
            set { _gUnterdrückungVonEinzelanschlussLeitungenWennKleinerAls.StringValue = value; }
        }

        private void SetUnterdrückungVonEinzelanschlussLeitungenWennKleinerAls(Länge? value)
        {
            // Equal values, including null against null, return early, so an unchanged value
            // raises no notification.
            if (UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls == value)
            {
                return;
            }
            // Captured before the assignment, so it is true only when the previous value was null.
            // Since LoadModel and ResetModel fill the value, this normally happens only before the
            // first load.
            bool firstSet = !UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls.HasValue;

            UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls = value;

            // The notification names the string property, which is the one the UI binds; the
            // length property itself gets none.
            OnPropertyChanged("UnterdrückungVonEinzelanschlussLeitungenWennKleinerAlsAsString");

            // Nicht beim 1. Mal, da sich noch gar nichts geändert hat, aber die Eigenschft gesetzt wird.
            // Bzw. wenn der Benutzer einfach eine SystemVM umgeschaltet hat und es sich gar nicht geändert hat.
            if (!firstSet)
            {
                this._optionsChangedHandler.ErfassungsOptionenChangedHandler(new Core.Hydraulic.Services.Events.ErfassungsOptionenChangedEvent());
            }
        }
        public override void SaveModel()
        {
            // A null copy leaves the model's stored length untouched instead of overwriting it.
            if (UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls != null)
            {
                Model.UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls = UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls.Value;
            }

            // The base save runs after the write-back, so it sees the updated length.
            base.SaveModel();
        }

        public override void ResetModel(bool resetToCodeDefaults)
        {
            // The base reset runs first, then the copy is refreshed from the reset model, again
            // without events.
            base.ResetModel(resetToCodeDefaults);

            UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls =
                new Länge?(Model.UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls);
        }
        #endregion
        #region HydraulikOptionenEditorPanelViewModel<MaterialOptionenViewModel> Members

        protected override MaterialOptionen CreateViewModelFromCode()
        {
            // Code defaults come from the static drinking-water material defaults, converted into
            // a MaterialOptionen model.
            return TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.TrinkwasserMaterialOptionen);
        }
        #endregion

        #region Eigenschaften

        private readonly IOptionsChangedHandler _optionsChangedHandler;
        private readonly LängeCmGlobalizer _gUnterdrückungVonEinzelanschlussLeitungenWennKleinerAls;
        #endregion

    }
}
