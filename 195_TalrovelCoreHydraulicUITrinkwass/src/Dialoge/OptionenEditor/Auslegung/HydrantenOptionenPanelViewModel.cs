/*
 * Edits hydrant options for two hydrant types, S and F, plus a supply-security duration in
 * minutes, on top of the shared hydraulic options panel base. The integer fields read and write
 * Model directly. Each of the four pressure fields goes through its own DruckHPaGlobalizer: the
 * view binds to the globalizer's string value, and the globalizer's setter lambda sends a new
 * pressure into the matching private Set method. Validation runs in the column indexer, which
 * checks ranges against the current model values and hands anything it does not reject to the base
 * indexer.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using System;
using System.ComponentModel.DataAnnotations;
using AutoMapper;


namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
	public class HydrantenOptionenPanelViewModel : HydraulikOptionenEditorPanelViewModel<HydrantenOptionenViewModel>,
		ITrinkwasserOptionenPanelViewModel
	{
		private readonly DruckHPaGlobalizer _gTypFMaxFließDruck;
		private readonly DruckHPaGlobalizer _gTypFMaxRuheDruck;
		private readonly DruckHPaGlobalizer _gTypSMaxFließDruck;
		private readonly DruckHPaGlobalizer _gTypSMaxRuheDruck;

		/// <summary>
		/// The lambdas read Model when they are invoked, not at construction, so the globalizers
		/// keep following whatever model the base class loads or resets later.
		/// </summary>
		public HydrantenOptionenPanelViewModel(IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen) : base("D_Berechnen.40", Talrovel.Core.Hydraulic.UI.Common.Properties.Resources.OptionenViewModel_Berechnung, Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties.Resources.OptionenViewModel_Hydranten, serviceRuleRepository, defaultHydraulicOptionen)
		{
			_gTypSMaxRuheDruck =
				new DruckHPaGlobalizer(() => Model.TypS.MaxRuheDruck, p => SetTypSMaxRuheDruck(p));
			_gTypSMaxFließDruck =
				new DruckHPaGlobalizer(() => Model.TypS.MaxFließDruck, p => SetTypSMaxFließDruck(p));

			_gTypFMaxRuheDruck =
				new DruckHPaGlobalizer(() => Model.TypF.MaxRuheDruck, p => SetTypFMaxRuheDruck(p));
			_gTypFMaxFließDruck =
				new DruckHPaGlobalizer(() => Model.TypF.MaxFließDruck, p => SetTypFMaxFließDruck(p));
		}
		/// <summary>
		/// Returns the first error for the named column, otherwise falls through to
		/// base[columnName]. A column that passes here still gets the base checks, and names not
		/// listed go straight to the base.
		/// </summary>
		public override string this[string columnName]
		{
			get
			{
				// Pressure bounds are inclusive: 1 hPa and 99999 hPa pass, while 0.5 hPa or 100000
				// hPa fail. The limits are rebuilt on every lookup.
				Druck minDruck = Druck.FromHPa(1);
				Druck maxDruck = Druck.FromHPa(99999);
				switch (columnName)
				{
					case "TypSAnzahlGrößteVerbraucher":
						// Accepts 1 through 10: 0 or 11 returns the message, while 10 passes on to
						// the base check.
						if (TypSAnzahlGrößteVerbraucher < 1 || TypSAnzahlGrößteVerbraucher > 10)
						{
							return Resources.HydrantenOptPanelVM_TypSAnzahlGrößteVerbraucher_Validate;
						}

						break;

					case "TypSMaxRuheDruck":
						// Compares the stored Druck rather than the text, so the check sees
						// whatever the globalizer last wrote to the model. The message is
						// formatted with the lower bound as display text.
						if (GetTypSMaxRuheDruck() < minDruck || GetTypSMaxRuheDruck() > maxDruck)
						{
							return string.Format(Resources.HydrantenOptPanelVM_MaxRuheDruck_Validate, _gTypSMaxRuheDruck.GetDisplayString(minDruck));
						}

						break;
					case "TypSMaxFließDruck":
						if (GetTypSMaxFließDruck() < minDruck || GetTypSMaxFließDruck() > maxDruck)
						{
							return string.Format(Resources.HydrantenOptPanelVM_MaxFließDruck_Validate, _gTypSMaxFließDruck.GetDisplayString(minDruck));
						}

						break;

					case "TypFAnzahlGrößteVerbraucher":
						if (TypFAnzahlGrößteVerbraucher < 1 || TypFAnzahlGrößteVerbraucher > 10)
						{
							return Resources.HydrantenOptPanelVM_TypSAnzahlGrößteVerbraucher_Validate;
						}

						break;

					case "TypFMaxRuheDruck":
						if (GetTypFMaxRuheDruck() < minDruck || GetTypFMaxRuheDruck() > maxDruck)
						{
							return string.Format(Resources.HydrantenOptPanelVM_MaxRuheDruck_Validate, _gTypFMaxRuheDruck.GetDisplayString(minDruck));
						}

						break;
					case "TypFMaxFließDruck":
						if (GetTypFMaxFließDruck() < minDruck || GetTypFMaxFließDruck() > maxDruck)
						{
							return string.Format(Resources.HydrantenOptPanelVM_MaxFließDruck_Validate, _gTypFMaxFließDruck.GetDisplayString(minDruck));
						}

						break;

					case "VersorgungssicherheitAnzahlMinuten":
						// Allowed range is 1 to 144000 minutes. The getter substitutes 120 when
						// the model holds no value, so an unset model passes this check.
						if (VersorgungssicherheitAnzahlMinuten < 1 || VersorgungssicherheitAnzahlMinuten > 144000)
						{
							return Resources.HydrantenOptPanelVM_VersorgungssicherheitAnzahlMinuten_Validate;
						}

						break;

				}

				return base[columnName];
			}
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName =
			 "HydrantenOptPanelVM_AnzahlGrößteVerbraucher_Required")]
		public int TypSAnzahlGrößteVerbraucher
		{
			get => Model.TypS.AnzahlGrößteVerbraucher;
			set
			{
				// Returning on an equal value stops the view from receiving a change notification
				// when nothing changed.
				if (value == Model.TypS.AnzahlGrößteVerbraucher)
				{
					return;
				}

				Model.TypS.AnzahlGrößteVerbraucher = value;
				OnPropertyChanged(nameof(TypSAnzahlGrößteVerbraucher));
			}
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName =
			 "HydrantenOptPanelVM_MaxRuheDruck_Required")]
		public string TypSMaxRuheDruck
		{
			// The text round-trips through the globalizer: setting it ends in SetTypSMaxRuheDruck
			// through the constructor's setter lambda, and that method updates the model.
			get => _gTypSMaxRuheDruck.StringValue;
			set => _gTypSMaxRuheDruck.StringValue = value;
		}

		private void SetTypSMaxRuheDruck(Druck value)
		{
			// Druck equality decides whether anything is stored; an equal pressure leaves the
			// model untouched and raises no notification.
			if (value.Equals(Model.TypS.MaxRuheDruck))
			{
				return;
			}
			Model.TypS.MaxRuheDruck = value;
			// Notifies the string property name, because that is what the view binds to, not this
			// method's Druck value.
			OnPropertyChanged(nameof(TypSMaxRuheDruck));
		}

		private Druck GetTypSMaxRuheDruck()
		{
			return Model.TypS.MaxRuheDruck;
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName =
			 "HydrantenOptPanelVM_MaxFließDruck_Required")]
		public string TypSMaxFließDruck
		{
			get => _gTypSMaxFließDruck.StringValue;
			set => _gTypSMaxFließDruck.StringValue = value;
		}

		private void SetTypSMaxFließDruck(Druck value)
		{
			if (value.Equals(Model.TypS.MaxFließDruck))
			{
				return;
			}
			Model.TypS.MaxFließDruck = value;
			OnPropertyChanged(nameof(TypSMaxFließDruck));
		}

		private Druck GetTypSMaxFließDruck()
		{
			return Model.TypS.MaxFließDruck;
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName =
			 "HydrantenOptPanelVM_AnzahlGrößteVerbraucher_Required")]
		public int TypFAnzahlGrößteVerbraucher
		{
			get => Model.TypF.AnzahlGrößteVerbraucher;
			set
			{
				if (value == Model.TypF.AnzahlGrößteVerbraucher)
				{
					return;
				}

				Model.TypF.AnzahlGrößteVerbraucher = value;
				OnPropertyChanged(nameof(TypFAnzahlGrößteVerbraucher));
			}
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName =
			 "HydrantenOptPanelVM_MaxRuheDruck_Required")]
		public string TypFMaxRuheDruck
		{
			get => _gTypFMaxRuheDruck.StringValue;
			set => _gTypFMaxRuheDruck.StringValue = value;
		}

		/// <summary>
		/// Like the type S setters, this writes to the model and raises a property change.
		/// </summary>
		private void SetTypFMaxRuheDruck(Druck value)
		{
			if (value.Equals(Model.TypF.MaxRuheDruck))
			{
				return;
			}
			Model.TypF.MaxRuheDruck = value;
			OnPropertyChanged(nameof(TypFMaxRuheDruck));
		}

		private Druck GetTypFMaxRuheDruck()
		{
			return Model.TypF.MaxRuheDruck;
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName =
			 "HydrantenOptPanelVM_MaxFließDruck_Required")]
		public string TypFMaxFließDruck
		{
			get => _gTypFMaxFließDruck.StringValue;
			set => _gTypFMaxFließDruck.StringValue = value;
		}

		/// <summary>
		/// Writes to the model and raises a property change.
		/// </summary>
		private void SetTypFMaxFließDruck(Druck value)
		{
			if (value.Equals(Model.TypF.MaxFließDruck))
			{
				return;
			}
			Model.TypF.MaxFließDruck = value;
			OnPropertyChanged(nameof(TypFMaxFließDruck));
		}

		private Druck GetTypFMaxFließDruck()
		{
			return Model.TypF.MaxFließDruck;
		}

		[Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName =
			"HydrantenOptPanelVM_VersorgungssicherheitAnzahlMinuten_Required")]
		public int VersorgungssicherheitAnzahlMinuten
		{
			// A null model value reads as 120 minutes.
			get => Model.VersorgungssicherheitAnzahlMinuten ?? 120;
			set
			{
				// Compares an int against a nullable: when the model holds null, even 120 counts
				// as different. Writing the displayed default therefore stores 120 explicitly and
				// raises a change.
				if (value.Equals(Model.VersorgungssicherheitAnzahlMinuten))
				{
					return;
				}

				Model.VersorgungssicherheitAnzahlMinuten = value;
				OnPropertyChanged(nameof(VersorgungssicherheitAnzahlMinuten));
			}
		}

		/// <summary>
		/// Extends the base AutoMapper setup with same-type maps for Druck and
		/// HydrantOptionenViewModel, so both types can be mapped onto themselves alongside the base
		/// maps.
		/// </summary>
		protected override void CreateMapperConfiguration(IMapperConfigurationExpression cfg)
		{
			base.CreateMapperConfiguration(cfg);
			cfg.CreateMap<Druck, Druck>();
			cfg.CreateMap<HydrantOptionenViewModel, HydrantOptionenViewModel>();
		}

	}
}
