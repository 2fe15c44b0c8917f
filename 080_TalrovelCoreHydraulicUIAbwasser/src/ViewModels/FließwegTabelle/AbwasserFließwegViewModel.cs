/*
 * Abstract view model for one wastewater flow path that adds table display text on top of its
 * section-sequence base. It keeps the section component factory and the section options so it can
 * build one result view model per section. TeilstreckenViewModels starts empty and is filled only
 * when SetTeilstreckenErgebnisViewModels is called, which uses the base class's Teilstrecken in
 * their given order. The room and building properties read RaumInfo and DachEntwässerungsObjekt
 * from the base class and fall back to "-" when neither is available.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.FließwegTabelle
{
	public abstract class AbwasserFließwegViewModel : AbwasserTeilstreckenFolgeViewModel
	{
		private readonly TeilstreckenBauteilViewModelFactory _teilstreckenBauteilViewModelFactory;
		private readonly AbwasserTeilstreckenOptionen _abwasserTeilstreckenOptions;
		private readonly IRaumRepository _raumRepository;

		private readonly Medium _medium;

		protected AbwasserFließwegViewModel(
			TeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
			IEnumerable<Teilstrecke> teilstrecken,
			Medium medium,
			int abwassersystemNummer,
			string fließwegId,
			int laufendeNummer,
			AbwasserTeilstreckenOptionen abwasserTeilstreckenOptions,
			IMaterialRepository materialRepository,
			IRaumRepository raumRepository)
			: base(teilstrecken, medium, abwassersystemNummer, fließwegId, laufendeNummer, materialRepository, raumRepository)
		{
			_teilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
			_abwasserTeilstreckenOptions = abwasserTeilstreckenOptions;
			_raumRepository = raumRepository;
			_medium = medium;
			// Starts as an empty array so bindings see no rows, rather than null, before
			// SetTeilstreckenErgebnisViewModels runs.
			TeilstreckenViewModels = [];
		}

		public void SetTeilstreckenErgebnisViewModels()
		{
			// Each call builds new view models and replaces the previous array; ToArray
			// materialises them so they are not rebuilt on every enumeration.
			TeilstreckenViewModels = Teilstrecken
				.Select(teilstrecke => new AbwasserTeilstreckeErgebnisViewModel(
					teilstrecke,
					_teilstreckenBauteilViewModelFactory,
					_abwasserTeilstreckenOptions))
				.ToArray();
		}

		/// <summary>
		/// With RaumInfo set this yields e.g. "0.12 - Küche" (room FormattedId, then Name); with no
		/// RaumInfo it yields "-".
		/// </summary>
		public string RaumNummerUndName => RaumInfo is not null ? RaumInfo?.Raum.FormattedId + " - " + RaumInfo?.Raum.Name : "-";

		/// <summary>
		/// A roof drainage object always wins and shows Dachfläche. Otherwise an empty building
		/// name gives "FormattedId - Geschoss", a non-empty one gives "Name FormattedId -
		/// Geschoss", and missing RaumInfo gives "-". When RaumInfo is null the comparison is
		/// false, so the second branch runs.
		/// </summary>
		public string GebäudeNummerUndNameOderDachflächenbezeichnung => RaumInfo?.Gebäude.Name
			== string.Empty
				? DachEntwässerungsObjekt is not null
					? Dachfläche
					: RaumInfo is not null
						? RaumInfo?.Gebäude.FormattedId + " - " + RaumInfo?.Geschoss.Name
						: "-"
				: DachEntwässerungsObjekt is not null
					? Dachfläche
					: RaumInfo is not null
						? RaumInfo?.Gebäude.Name + " " + RaumInfo?.Gebäude.FormattedId + " - " + RaumInfo?.Geschoss.Name
						: "-";

		/// <summary>
		/// Room columns are hidden for roof drainage flow paths, matching the Dachfläche text shown
		/// instead of room data.
		/// </summary>
		public Visibility IsRaumInfoCollapsed => DachEntwässerungsObjekt is not null
			? Visibility.Collapsed
			: Visibility.Visible;
	}
}
