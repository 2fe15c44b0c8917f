/*
 * Edits the options for gravity drainage (Freispiegel) as a view model over the base class's
 * Model, with child view models for five media. LoadModel records the original backflow level,
 * slope-from-drawing flag and frost-free depth. SaveModel compares the current values with those
 * records and notifies the options-changed handler. The two length globalizers read from Model and
 * write back through the private setters, so unchanged values raise no PropertyChanged. ResetModel
 * and LoadModel both refresh the per-medium children, and SaveModelBack copies the edited values
 * into the model it is given.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Services.Events;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Common.Services.Contracts.Persistence;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
    public class FreispiegelOptionenPanelViewModel : AbwasserOptionenPanelViewModel
    {
        /// <summary>
        /// Receives one ErfassungsOptionenChangedEvent for each watched value that SaveModel finds
        /// changed.
        /// </summary>
        readonly IOptionsChangedHandler _optionsChangedHandler;
		/// <summary>
		/// Values recorded in LoadModel, compared in SaveModel to decide whether to notify the
		/// handler.
		/// </summary>
		private Länge? _höheRückstauEbeneAlterWert;
        private bool _gefälleAusZeichnungAlterWert;
        private Länge? _frostfreieTiefeAlterWert;
        /// <summary>
        /// Built in the constructor over Model, with writes routed through SetHöheRückstauEbene and
        /// SetFrostfreieTiefe.
        /// </summary>
        private LängeMGlobalizer _gHöheRückstauEbeneGlobalizer;
        private LängeMGlobalizer _gFrostfreieTiefeGlobalizer;

        /// <summary>
        /// Each of the five children is built with this panel as its parent and refreshed together
        /// in UpdateViewModels.
        /// </summary>
        public AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel SchmutzwasserViewModel { get; set; }
        public AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel FettLeitungsViewModel { get; set; }
        public AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel RegenwasserViewModel { get; set; }
        public AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel NeViewModel { get; set; }
        public AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel MischwasserViewModel { get; set; }

        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "MinimalerFüllungsgrad":
                        // The fill ratio must lie in 0 % to 100 % inclusive; for example, 120 %
                        // returns the message, while 0 % and 100 % fall through to the base
                        // validation.
                        if ((MinimalerFüllungsgrad < Verhältnis.Zero) || (MinimalerFüllungsgrad > Verhältnis.FromProzent(100)))
							return Resources.DruckentwässerungOptPanelVM_MinimalerFüllungsgrad_Validate;
						return base[columnName];

                    case "HöheRückstauEbene":
						// Bounds are inclusive; 0.05 m or 150 m fail, while 0.1 m passes, and the
						// message shows both bounds formatted by the global length globalizer.
						Länge minimalHöheRückstauebene = Länge.FromMeter(0.1);
						Länge maximalHöheRückstauebene = Länge.FromMeter(100);

						if ((GetHöheRückstauEbene() < minimalHöheRückstauebene) || (GetHöheRückstauEbene() > maximalHöheRückstauebene))
							return string.Format(Resources.FreispiegelOptPanelVM_HöheRückstauEbene_Validate, LängeMGlobalizer.Global.GetDisplayString(minimalHöheRückstauebene),
							LängeMGlobalizer.Global.GetDisplayString(maximalHöheRückstauebene));
						return base[columnName];

					default:
                        return base[columnName];
                }
            }
        }

        public Verhältnis MinimalerFüllungsgrad
        {
            get => Model.MinimalerFüllungsgrad;
            set => Model.MinimalerFüllungsgrad = value;
        }

        [Required]
        public Länge HöheRückstauEbene
        {
            get => Model.DefaultRückstauEbenenHöhe;
            set => Model.DefaultRückstauEbenenHöhe = value;
        }

        /// <summary>
		/// Deprecated: bitte HöheRückstauEbene-Property (GetterSetter-Property) verwenden. Wird bei GetterSetter-Property._Änderter zB von globalizer benötigt und ist hier äquivalent mit HöheRückstauEbene.
		/// </summary>
		private void SetHöheRückstauEbene(Länge value)
        {
            // The equality check means writing the current value again raises no PropertyChanged
            // event for HöheRückstauEbene.
            if (Model.DefaultRückstauEbenenHöhe == value)
                return;

            Model.DefaultRückstauEbenenHöhe = value;
            OnPropertyChanged("HöheRückstauEbene");
        }

        /// <summary>
        /// Deprecated: bitte HöheRückstauEbene-Property (GetterSetter-Property) verwenden. Wird bei neuen GetterSetter-Property benötigt.
        /// </summary>
        public Länge GetHöheRückstauEbene() => Model.DefaultRückstauEbenenHöhe;

        public bool GefälleAusZeichnung
		{
            get => Model.GefälleAusZeichnung;
            set => Model.GefälleAusZeichnung = value;
        }

		[Required]
		public Länge FrostfreieTiefe
		{
            get => Model.FrostfreieTiefe;
            set => Model.FrostfreieTiefe = value;
        }

		/// <summary>
		/// Deprecated: bitte FrostfreieTiefe-Property (GetterSetter-Property) verwenden. Wird bei GetterSetter-Property._Änderter zB von globalizer benötigt und ist hier äquivalent mit FrostfreieTiefe.
		/// </summary>
		private void SetFrostfreieTiefe(Länge value)
        {
            if (Model.FrostfreieTiefe == value)
                return;

            Model.FrostfreieTiefe = value;
            OnPropertyChanged("FrostfreieTiefe");
        }

        /// <summary>
		/// Deprecated: bitte FrostfreieTiefe-Property (GetterSetter-Property) verwenden. Wird bei neuen GetterSetter-Property benötigt.
		/// </summary>
		private Länge GetFrostfreieTiefe() => Model.FrostfreieTiefe;

        /// <summary>
        /// The base class receives a key, the section title, the panel title, the repository and
        /// the default options.
        /// </summary>
        public FreispiegelOptionenPanelViewModel(IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen, IOptionsChangedHandler optionsChangedHandler) 
            : base("D_Berechnen.20", 
            UI.Common.Properties.Resources.OptionenViewModel_Berechnung, 
            Resources.OptionenViewModel_Freispiegelentwässerung, 
            serviceRuleRepository, 
            defaultHydraulicOptionen)
        {
            _optionsChangedHandler = optionsChangedHandler;
            SchmutzwasserViewModel = new AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel(Medium.Schmutzwasser, this);
            FettLeitungsViewModel = new AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel(Medium.Fett, this);
            RegenwasserViewModel = new AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel(Medium.Regenwasser, this);
            NeViewModel = new AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel(Medium.NotEntwässerung, this);
            MischwasserViewModel = new AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel(Medium.Mischwasser, this);

            // The getter reads Model directly, and the setter goes through the equality-checked
            // setter so that bindings are notified.
            _gHöheRückstauEbeneGlobalizer = new LängeMGlobalizer(() => Model.DefaultRückstauEbenenHöhe, h => SetHöheRückstauEbene(h));
            _gFrostfreieTiefeGlobalizer = new LängeMGlobalizer(() => Model.FrostfreieTiefe, f => SetFrostfreieTiefe(f));
        }
        /// <summary>
        /// base.LoadModel must run first, because every following line reads Model.
        /// </summary>
        public override void LoadModel()
        {
            base.LoadModel();
            // Points TeilstreckenOptionenViewModel at the loaded Model, which ResetModel later
            // uses to recreate the defaults.
            TeilstreckenOptionenViewModel = Model;
            // This snapshot is the baseline for SaveModel; editing after a load and before a save
            // is what counts as a change.
            _höheRückstauEbeneAlterWert = Model.DefaultRückstauEbenenHöhe;
            _gefälleAusZeichnungAlterWert = Model.GefälleAusZeichnung;
            _frostfreieTiefeAlterWert = Model.FrostfreieTiefe;
            UpdateViewModels();
        }

        /// <summary>
        /// MinimalerFüllungsgrad is not compared here, so changing only the fill ratio raises no
        /// event.
        /// </summary>
        public override void SaveModel()
        {
            base.SaveModel();
			var höheRückstauEbeneNeuerWert = Model.DefaultRückstauEbenenHöhe;
			var frostfreieTiefeNeuerWert = Model.FrostfreieTiefe;
			// The checks are independent: if both the level and the depth changed, the handler
			// receives two separate events.
			if (_höheRückstauEbeneAlterWert != höheRückstauEbeneNeuerWert)
				_optionsChangedHandler.ErfassungsOptionenChangedHandler(new ErfassungsOptionenChangedEvent());
			if (_gefälleAusZeichnungAlterWert != Model.GefälleAusZeichnung)
				_optionsChangedHandler.ErfassungsOptionenChangedHandler(new ErfassungsOptionenChangedEvent());
			if (_frostfreieTiefeAlterWert != frostfreieTiefeNeuerWert)
				_optionsChangedHandler.ErfassungsOptionenChangedHandler(new ErfassungsOptionenChangedEvent());
        }

        public override void ResetModel(bool resetToCodeDefaults)
        {
            base.ResetModel(resetToCodeDefaults);
            // Recreates the gravity-specific section options after the base reset, and then
            // reloads the children from them.
            TeilstreckenOptionenViewModel.CreateDefaultFreispiegelTeilstreckenOptionen();
            UpdateViewModels();
        }

        /// <summary>
        /// Calls Update on all five per-medium children so they reflect the current model after a
        /// load or reset.
        /// </summary>
        internal void UpdateViewModels()
        {
            SchmutzwasserViewModel.Update();
            FettLeitungsViewModel.Update();
            RegenwasserViewModel.Update();
            NeViewModel.Update();
            MischwasserViewModel.Update();
        }

        /// <summary>
        /// The two length values are read through the getter methods; they return the same Model
        /// values as the properties.
        /// </summary>
        protected override void SaveModelBack(AbwasserTeilstreckenOptionenViewModel originalModel)
        {
			originalModel.DefaultRückstauEbenenHöhe = GetHöheRückstauEbene();
            originalModel.MinimalerFüllungsgrad = MinimalerFüllungsgrad;
			originalModel.GefälleAusZeichnung = GefälleAusZeichnung;
			originalModel.FrostfreieTiefe = GetFrostfreieTiefe();
            // Only the media listed in FreispiegelMedien are copied back to the target model.
            SaveMedienBack(originalModel, DefaultAbwasserTeilstreckenOptions.FreispiegelMedien);
        }
    }
}
