/*
 * Wraps an optional NennweitenBerechnungsOptionenModel so a view can bind two diameter-sizing
 * switches and a label that shows a fixed 2 m/s velocity through the globalizer's string value and
 * unit.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.ViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
	public class NennweitenBerechnungsOptionenViewModel : ViewModelWithModel
	{
		public NennweitenBerechnungsOptionenModel? Model
		{
			get => ( NennweitenBerechnungsOptionenModel? )base.Model;
			set
			{
				base.Model = value;
				// An empty property name tells bindings that every property may have changed, so
				// both switches and the label refresh after a model swap.
				OnPropertyChanged(string.Empty);
			}
		}
		
		/// <summary>
		/// Built with only a getter that returns a constant 2 m/s, so it serves the label text and
		/// is never written.
		/// </summary>
		private readonly StrömungsgeschwindigkeitMsGlobalizer _maxStockwerkUndEinzelzuleitungenGlobalizer = new StrömungsgeschwindigkeitMsGlobalizer(() => StrömungsGeschwindigkeit.FromMeterProSec(2));

		public string StockwerkUndEinzelzuleitungenNachFließgDimensionierenLabel => string.Format(Resources.NennweitenBerechnungsOptCtrl_StockwerkUndEinzelzuleitungenNachFließgDimensionierenLabel, _maxStockwerkUndEinzelzuleitungenGlobalizer.StringValue,  _maxStockwerkUndEinzelzuleitungenGlobalizer.Unit);

		public bool StockwerkUndEinzelzuleitungenNachFließgDimensionieren
		{
			// Reading requires a model and throws when Model is null, while the setter below
			// ignores writes when no model is attached.
			get => Model!.StockwerkUndEinzelzuleitungenNachFließgDimensionieren;
			set
			{
				if (Model == null || Model.StockwerkUndEinzelzuleitungenNachFließgDimensionieren == value)
				{
					return;
				}

				Model.StockwerkUndEinzelzuleitungenNachFließgDimensionieren = value;
				OnPropertyChanged(nameof(StockwerkUndEinzelzuleitungenNachFließgDimensionieren));
			}
		}

		public bool HauptVerteilungsleitungenTendenziellKleiner
		{
			get => Model!.HauptVerteilungsleitungenTendenziellKleiner;
			set
			{
				if (Model == null || Model.HauptVerteilungsleitungenTendenziellKleiner == value)
				{
					return;
				}

				Model.HauptVerteilungsleitungenTendenziellKleiner = value;
				OnPropertyChanged(nameof(HauptVerteilungsleitungenTendenziellKleiner));
			}
		}
	}
}
