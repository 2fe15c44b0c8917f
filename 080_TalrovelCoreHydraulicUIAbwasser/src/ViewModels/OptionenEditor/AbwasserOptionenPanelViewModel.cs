/*
 * Base for wastewater option panels whose Model is an AbwasserTeilstreckenOptionenViewModel;
 * subclasses assign the working copy in TeilstreckenOptionenViewModel. CreateDefaultValues refills
 * one medium of that copy, and SaveMedienBack copies the entries of selected media from the copy
 * into an original model.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
	using System.Collections.Generic;
	using System.Linq;

	using Talrovel.Common.Domaintypes.Hydraulik;
	using Talrovel.Common.Services.Contracts.Persistence;
	using Talrovel.Core.Hydraulic.Contracts;
	using Talrovel.Core.Hydraulic.Services;
	using Talrovel.Core.Hydraulic.UI.Common;
	using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

	/// <summary>
	/// Abwasser-Optionen Editor Panel
	/// </summary>
	public abstract class AbwasserOptionenPanelViewModel : HydraulikOptionenEditorPanelViewModel<AbwasserTeilstreckenOptionenViewModel>, IAbwasserOptionenPanelViewModel
	{
		/// <summary>
		/// Set only by subclasses; the methods below dereference it, so it must be set before they
		/// run.
		/// </summary>
		public AbwasserTeilstreckenOptionenViewModel TeilstreckenOptionenViewModel { get; protected set; }

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="AbwasserOptionenPanelViewModel" />-Klasse.
		/// </summary>
		/// <param name="priority">Priorität zum eindeutigen Identifizieren des Panels in der Panel-Liste im Editor-Step</param>
		/// <param name="category">Kategorie in der das Panel im Optionen-Dialog sortiert wird</param>
		/// <param name="localizedName">Übersetzter Anzeigename im Optionen-Dialog</param>
		/// <param name="serviceRuleRepository">Repository für W_Service-Regeln</param>
		/// <param name="defaultHydraulicOptionen">Default-Optionen</param>
		protected AbwasserOptionenPanelViewModel(
			string priority,
			string category,
			string localizedName,
			IDocumentDataRepository serviceRuleRepository,
			DefaultHydraulicOptionen defaultHydraulicOptionen)
			: base(priority, category, localizedName, serviceRuleRepository, defaultHydraulicOptionen)
		{	
		}

		public void CreateDefaultValues(AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel viewModel)
		{
			// Defaults are created for the medium of the passed settings view model, which is then
			// told to Update so it shows them.
			TeilstreckenOptionenViewModel.CreateDefaultValues(viewModel.Medium);
			viewModel.Update();
		}

		/// <summary>
		/// Setzt die nicht mehr anzuzeigenden Medien auf Nicht-Relevant zurück.
		/// Fügt die sichtbaren Medien mit den Default-Werten an SavedModel an.
		/// </summary>
		protected void SaveMedienBack(AbwasserTeilstreckenOptionenViewModel originalModel, HashSet<Medium> medien)
		{
			// Removing the chosen media first means the loop below replaces their entries instead
			// of adding second copies.
			originalModel.RemoveMedienFromTeilstreckenOptionenCollection(medien);

			foreach (var teilstreckenOption in TeilstreckenOptionenViewModel.OptionenCollection.Where(o => medien.Contains(o.TeilstreckenTyp.Medium)).ToArray())
			{
				originalModel.OptionenCollection.Add(teilstreckenOption);
				var medium = teilstreckenOption.TeilstreckenTyp.Medium;
				// A medium without a stored flag is written as false. Example: with medien = {X}
				// and no X key in the working copy, originalModel gets MediumNachDinBerechnen[X] =
				// false.
				if (!TeilstreckenOptionenViewModel.MediumNachDinBerechnen.TryGetValue(medium, out var nachNormBerechnen))
				{
					nachNormBerechnen = false;
				}
				originalModel.MediumNachDinBerechnen[medium] = nachNormBerechnen;
			}
		}
	}
}
