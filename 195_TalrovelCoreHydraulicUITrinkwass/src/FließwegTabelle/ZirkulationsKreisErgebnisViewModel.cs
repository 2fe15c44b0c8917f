/*
 * Extends the circulation-circuit view model with drinking-water result rows. The constructor
 * hands all inputs to the base and also keeps the component view-model factory for later use.
 * SetTeilstreckenErgebnisViewModels must be called to fill the rows. It picks the operating case
 * from the return path's medium, reads each section's data for that case and builds one result row
 * per section. The typed TeilstreckenViewModels getter casts the base collection, so it relies on
 * the base holding only TrinkwasserTeilstreckeErgebnisViewModel items.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using System.Collections.Generic;
using System.Linq;
using IFluidZirkulationsKreis = Talrovel.Core.Hydraulic.Fluid.Contracts.IZirkulationsKreis;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle
{
	public class ZirkulationsKreisErgebnisViewModel :
		ZirkulationsKreisViewModel, ITrinkwasserFließwegErgebnisViewModel
	{
		/// <summary>
		/// Kept so SetTeilstreckenErgebnisViewModels can give each result row the same factory the
		/// base received.
		/// </summary>
		private readonly TrinkwasserTeilstreckenBauteilViewModelFactory _teilstreckenBauteilViewModelFactory;

		public new IEnumerable<TrinkwasserTeilstreckeErgebnisViewModel> TeilstreckenViewModels
		{
			// Cast is lazy and throws only when enumerated, and only if the base holds an item of
			// another type.
			get => base.TeilstreckenViewModels.Cast<TrinkwasserTeilstreckeErgebnisViewModel>();
			// Stores the typed rows in the base collection that this property hides.
			set => base.TeilstreckenViewModels = value;
		}

		public ZirkulationsKreisErgebnisViewModel(
			ITrinkwasserZirkulationsKreis zirkulationsKreis,
			ITrinkwasserZirkulationsAnlage zirkulationsAnlage,
			IEnumerable<Ringleitung> ringleitungen,
			TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory, IRaumRepository raumRepository, IMaterialRepository materialRepository) : base (zirkulationsKreis, zirkulationsAnlage, ringleitungen, teilstreckenBauteilViewModelFactory, raumRepository, materialRepository)
		{
			_teilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
		}

		public void SetTeilstreckenErgebnisViewModels()
		{
			// A PWH_C return is evaluated in the hot-water circulation; any other return medium
			// in the cold-water circulation, and each section's data is read for that case.
			var zirkulationsBetriebsFall = ZirkulationsKreis.RücklaufFließweg.Medium is Medium.PWH_C ? BetriebsFall.PwhZirkulation : BetriebsFall.PwcZirkulation;
			// Reads the sections through the fluid circuit interface and copies them into an array
			// before any rows are built.
			var teilstreckenArray = ((IFluidZirkulationsKreis)ZirkulationsKreis).Teilstrecken.ToArray();
			// ToArray builds the rows once, so later reads of TeilstreckenViewModels return the
			// same instances instead of creating new ones on each enumeration.
			TeilstreckenViewModels = (from teilstrecke in teilstreckenArray
									  select new ZirkulationsKreisTeilstreckeErgebnisViewModel(
											  teilstrecke,
											  teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(
											  zirkulationsBetriebsFall), _teilstreckenBauteilViewModelFactory)
									  ).ToArray();

		}
	}
}
