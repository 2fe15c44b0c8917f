/*
 * Turns wastewater design results into flow path and section view models for the tables. Each
 * public Try method first checks that the result is an AbwasserAuslegungsErgebnis and returns null
 * otherwise. Section options come from invoking TeilstreckenOptionsFactory on the dependencies,
 * which must be AbwasserTeilstreckenTabellenDependencies or the cast throws. Every flow path then
 * goes through ErzeugeFließwegeViewModel. That method picks the pressure drainage view model or
 * the gravity/vacuum view model, together with the matching component factory.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.FließwegTabelle
{
	public class AbwasserFließwegViewModelsFactory(
		AbwasserTeilstreckenBauteilViewModelFactory abwasserTeilstreckenBauteilViewModelFactory,
		DruckentwässerungsTeilstreckenBauteilViewModelFactory druckentwässerungsTeilstreckenBauteilViewModelFactory,
		IMaterialRepository materialRepository)
		: IFließwegViewModelCollectionFactory
	{
		private readonly AbwasserTeilstreckenBauteilViewModelFactory _abwasserTeilstreckenBauteilViewModelFactory = abwasserTeilstreckenBauteilViewModelFactory;
		private readonly DruckentwässerungsTeilstreckenBauteilViewModelFactory _druckentwässerungsTeilstreckenBauteilViewModelFactory = druckentwässerungsTeilstreckenBauteilViewModelFactory;
		private readonly IMaterialRepository _materialRepository = materialRepository;

		public IEnumerable<AbwasserFließwegViewModel> ErzeugeFließwegeViewModels(IAbwasserAuslegungsErgebnis auslegungsErgebnis,
			TeilstreckenTabellenDependencies dependencies,
			IRaumRepository raumRepository)
		{
			// The options are created once per call and shared by every flow path view model built
			// from this result.
			var options = ((AbwasserTeilstreckenTabellenDependencies)dependencies).TeilstreckenOptionsFactory.Invoke();

			// ToArray builds all view models immediately; an empty Fließwege list yields an empty
			// array.
			return auslegungsErgebnis.Fließwege
				.Select(fw => ErzeugeFließwegeViewModel(fw, options, raumRepository))
				.ToArray();
		}

		private AbwasserFließwegViewModel ErzeugeFließwegeViewModel(IAbwassersystemFließweg fließweg,
			AbwasserTeilstreckenOptionen options,
			IRaumRepository raumRepository)
		{
			// A single pressure drainage section anywhere in the path switches the whole path to
			// the pressure drainage component factory. The cast gives both branches of the
			// conditional a common type.
			var zentraleTeilstreckenBauteilViewModelFactoryInFließwegView = fließweg.Teilstrecken.OfType<DruckentwässerungsTeilstrecke>().Any()
				? _druckentwässerungsTeilstreckenBauteilViewModelFactory
				: (TeilstreckenBauteilViewModelFactory)_abwasserTeilstreckenBauteilViewModelFactory;

			// Pressure drainage flow paths are built from the path object itself and always use
			// the pressure drainage factory, whatever the check above chose.
			if (fließweg is IDruckentwässerungsFließweg druckentwässerungsFließweg)
			{
				return new DruckentwässerungsFließwegViewModel(_druckentwässerungsTeilstreckenBauteilViewModelFactory,
					druckentwässerungsFließweg,
					options,
					_materialRepository,
					raumRepository);
			}

			// Sections are passed in flow direction. The medium is taken from the first stored
			// section, so a path without sections makes First throw.
			return new FreispiegelUndVacFließwegViewModel(zentraleTeilstreckenBauteilViewModelFactoryInFließwegView,
				fließweg.TeilstreckenInFließrichtung(),
				fließweg.Teilstrecken.First().Medium,
				fließweg.Abwassersystem.Nummer,
				fließweg.FließwegId,
				fließweg.LaufendeNummer,
				options,
				_materialRepository,
				raumRepository);
		}

		/// <summary>
		/// Returns null for non-wastewater results.
		/// </summary>
		public IFließwegViewModelCollection? TryCreateViewModelCollection(IAuslegungsErgebnis auslegungsErgebnis,
			TeilstreckenTabellenDependencies dependencies,
			IRaumRepository raumRepository)
		{
			if (auslegungsErgebnis is AbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis)
			{
				return new AbwasserFließwegViewModelCollection(ErzeugeFließwegeViewModels(abwasserAuslegungsErgebnis, dependencies, raumRepository));
			}

			return null;
		}

		/// <summary>
		/// Returns null for non-wastewater results; otherwise returns one row per standalone
		/// section.
		/// </summary>
		public IEnumerable<TeilstreckeErgebnisViewModel>? TryCreateViewModelsFürAlleinStehendeTeilstrecken(
			IAuslegungsErgebnis auslegungsErgebnis,
			IEnumerable<Teilstrecke> teilstrecken,
			TeilstreckenTabellenDependencies dependencies)
		{
			if (auslegungsErgebnis is AbwasserAuslegungsErgebnis)
			{
				return ErzeugeViewModelsFürAlleinStehendeTeilstrecken(teilstrecken, dependencies);
			}

			return null;
		}

		/// <summary>
		/// Always uses the gravity factory, even for pressure drainage sections. The returned
		/// Select is not materialised, so each enumeration creates new view models.
		/// </summary>
		private IEnumerable<AbwasserTeilstreckeErgebnisViewModel> ErzeugeViewModelsFürAlleinStehendeTeilstrecken(
			IEnumerable<Teilstrecke> teilstrecken,
			TeilstreckenTabellenDependencies dependencies)
		{
			var options = ((AbwasserTeilstreckenTabellenDependencies)dependencies).TeilstreckenOptionsFactory.Invoke();

			return teilstrecken.Select(ts => new AbwasserTeilstreckeErgebnisViewModel(ts,
					_abwasserTeilstreckenBauteilViewModelFactory,
					options));
		}


		/// <summary>
		/// Both checks are needed, because the flow path must be an IAbwassersystemFließweg to
		/// reach ErzeugeFließwegeViewModel; otherwise it returns null.
		/// </summary>
		public TeilstreckenFolgeViewModel? TryCreateViewModel(
			ITeilstreckenFolge teilstreckenFolge,
			IAuslegungsErgebnis auslegungsErgebnis,
			TeilstreckenTabellenDependencies dependencies,
			IRaumRepository raumRepository)
		{
			if (auslegungsErgebnis is AbwasserAuslegungsErgebnis && teilstreckenFolge is IAbwassersystemFließweg abwFließweg)
			{
				var teilstreckenOptions = ((AbwasserTeilstreckenTabellenDependencies)dependencies).TeilstreckenOptionsFactory.Invoke();
				return ErzeugeFließwegeViewModel(abwFließweg, teilstreckenOptions, raumRepository);
			}

			return null;
		}
	}
}
