/*
 * Binds the component-property options of the Model: equipment pattern, pre-wall system and
 * whether material lists use measured-over lengths. The choice lists come from a picker repository
 * created anew by the factory on each read, and the selected records are found by matching their
 * Key to the id stored in Model. Changing the pre-wall system needs confirmation and then raises
 * VorwandsystemChanged with the new id.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Talrovel.Common.Services.Contracts.Persistence;
	using Talrovel.Core.Hydraulic.Contracts;
	using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
	using Talrovel.Core.Hydraulic.UI.Common;
	using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
	using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
	using Talrovel.Ui.Wpf.Dialogs.MessageBox;

	public class AbwasserBauteilEigenschaftenOptionenViewModel
		: HydraulikOptionenEditorPanelViewModel<Talrovel.Core.Hydraulic.UI.Abwasser.AbwasserBauteilEigenschaftenOptionenViewModel>, IAbwasserOptionenPanelViewModel, IThrowsVorwandsystemChangedEvent
	{
		private readonly Func<IGefiltertesPickerDataRepository> _pickerDataRepositoryFactory;
		private const string AusstattungTypeId = "Ausstattung";
		public const string VorwandSystemTypeId = "Vorwandsystem";

		/// <summary>
		/// Passes the priority string, the Material category and the Bauteileigenschaften display
		/// name to the base panel.
		/// </summary>
		public AbwasserBauteilEigenschaftenOptionenViewModel(
			IDocumentDataRepository serviceRuleRepository,
			Func<IGefiltertesPickerDataRepository> pickerDataRepositoryFactory,
			DefaultHydraulicOptionen defaultHydraulicOptionen)
			: base("E_Material.20", Talrovel.Core.Hydraulic.UI.Common.Properties.Resources.OptionenViewModel_Material, Talrovel.Core.Hydraulic.UI.Common.Properties.Resources.OptionenViewModel_Bauteileigenschaften, serviceRuleRepository, defaultHydraulicOptionen)
		{
			_pickerDataRepositoryFactory = pickerDataRepositoryFactory;
		}

		public IEnumerable<IPickerRecord> AvailableAusstattungsMusterIds => ((IPickerDataRepository)_pickerDataRepositoryFactory()).GetAvailableValues(AusstattungTypeId);

		public IPickerRecord SelectedAusstattungsMuster
		{
			// SingleOrDefault returns null when no record has the stored key and throws if two
			// records share it.
			get => AvailableAusstattungsMusterIds.SingleOrDefault(p => p.Key == Model.AusstattungsMusterId.Value);
			set
			{
				// Only a different key replaces the stored id and raises PropertyChanged.
				if (Model.AusstattungsMusterId.Value != value.Key)
				{
					Model.AusstattungsMusterId = new AusstattungsMusterId(value.Key);
					OnPropertyChanged(nameof(SelectedAusstattungsMuster));
				}
			}
		}

		public IEnumerable<IPickerRecord> AvailableVorwandSysteme => ((IPickerDataRepository)_pickerDataRepositoryFactory()).GetAvailableValues(VorwandSystemTypeId);
		public event VorwandsystemChangedHandler VorwandsystemChanged;

		public IPickerRecord SelectedVorwandSystem
		{
			get => AvailableVorwandSysteme.SingleOrDefault(p => p.Key == Model.VorwandSystemId);
			set
			{
				if (Model.VorwandSystemId != value.Key)
				{
					// The dialog offers Yes and No with No as default; any answer but Yes leaves
					// Model unchanged and raises no events.
					var result = new MessageBox().Show(
						string.Format(Resources.VorwandsystemWechseln_bestätigen, value.DisplayName),
						Resources.VorwandsystemWechseln_Titel,
						TalrovelMessageBoxButton.YesNo,
						TalrovelMessageBoxImage.Question, 
						TalrovelMessageBoxResult.No,
						null);
					if (result != TalrovelMessageBoxResult.Yes)
					{
						return;
					}

					// The model is updated before the notifications, so VorwandsystemChanged
					// handlers receive the new id.
					Model.VorwandSystemId = value.Key;
					OnPropertyChanged(nameof(SelectedVorwandSystem));
					VorwandsystemChanged?.Invoke(Model.VorwandSystemId);
				}
			}
		}

		public bool MaterialauszugMitÜbermessenenLängen
		{
			get => Model.MaterialauszugMitÜbermessenenLängen;
			set
			{
				if (Model.MaterialauszugMitÜbermessenenLängen != value)
				{
					Model.MaterialauszugMitÜbermessenenLängen = value;
					OnPropertyChanged(nameof(MaterialauszugMitÜbermessenenLängen));
				}
			}
		}
	}
}
