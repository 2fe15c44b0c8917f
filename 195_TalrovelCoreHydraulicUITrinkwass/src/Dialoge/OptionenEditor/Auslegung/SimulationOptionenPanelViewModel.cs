/*
 * Presents simulation options as three on/off flags passed straight through to the model and a
 * list of strategy rows, each wrapping one SimulationStrategyViewModel from the model. The row
 * array is rebuilt from Model.SimulationStrategies after each load and reset. That rebuild must
 * come after the base calls, because they supply the model it reads. Code defaults come from
 * TrinkwasserOptionenDefaults through the options converter.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using System.Linq;
using AutoMapper;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Stategies;
using Talrovel.Lorrivan.Simulation.Strategies;
using Talrovel.Ui.Wpf.ViewModels;
using System.Windows;
using Talrovel.Core.Hydraulic.Contracts.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
	public class SimulationOptionenPanelViewModel : HydraulikOptionenEditorPanelViewModel<SimulationOptionsViewModel>, ITrinkwasserOptionenPanelViewModel, IManufacturerSpecificOptions
	{
		public SimulationOptionenPanelViewModel(IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen)
		   : base("D_Berechnen.50", Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties.Resources.SimulationOptPanelVM_Simulation, Talrovel.Core.Hydraulic.UI.Common.Properties.Resources.OptionenViewModel_Allgemein, serviceRuleRepository, defaultHydraulicOptionen)
		{
		}

		public override void LoadModel()
		{
			base.LoadModel();
			// Assigns the field rather than the property, so no change notification is raised for
			// the new rows here.
			_simulationStrategies = Model!.SimulationStrategies.Select(s => new SimulationStrategyPanelViewModel(s)).ToArray();
		}

		protected override void CreateMapperConfiguration(IMapperConfigurationExpression cfg)
		{
			base.CreateMapperConfiguration(cfg);
			cfg.CreateMap<SimulationStrategyViewModel, SimulationStrategyViewModel>();
		}


		/// <summary>
		/// These flags write the model without raising a property change, so other bindings to them
		/// are not told of the update.
		/// </summary>
		public bool SimulatePwc
		{
			get => Model!.SimulatePwc;
			set => Model!.SimulatePwc = value;
		}

		public bool SimulatePwh
		{
			get => Model!.SimulatePwh;
			set => Model!.SimulatePwh = value;
		}

		public bool SimulatePwhDesinfection
		{
			get => Model!.SimulatePwhDesinfection;
			set => Model!.SimulatePwhDesinfection = value;
		}

		private SimulationStrategyPanelViewModel[] _simulationStrategies;

		public SimulationStrategyPanelViewModel[] SimulationStrategies
		{
			get => _simulationStrategies;
			set
			{
				if (Equals(value, _simulationStrategies))
				{
					return;
				}
				_simulationStrategies = value;
				OnPropertyChanged(nameof(SimulationStrategies));
			}
		}


		public override void ResetModel(bool resetToCodeDefaults)
		{
			base.ResetModel(resetToCodeDefaults);
			// Rows are rebuilt from the model as it stands after the reset. The empty-name
			// notification then refreshes every binding, SimulationStrategies included.
			_simulationStrategies = Model!.SimulationStrategies.Select(s => new SimulationStrategyPanelViewModel(s)).ToArray();
			OnPropertyChanged(string.Empty);
		}


		protected override SimulationOptionsViewModel CreateViewModelFromCode()
		{
			// Converts the code defaults in TrinkwasserOptionenDefaults.SimulationOptions each
			// time it is called.
			return TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.SimulationOptions);
		}

		public void OnSettingManufacturerOptions(object oldOptions)
		{
		}
	}

	public class SimulationStrategyPanelViewModel : ViewModelBase
	{
		public SimulationStrategyPanelViewModel(SimulationStrategyViewModel simulationStrategyViewModel)
		{
			_simulationStrategyViewModel = simulationStrategyViewModel;
			// Name and Hint come from the strategy registry entry whose Id matches. No match gives
			// null, and more than one match makes SingleOrDefault throw.
			Name = StrategyFactory.Strategies.SingleOrDefault(s=>s.Id == simulationStrategyViewModel.StrategyId)?.Name;
			Hint = StrategyFactory.Strategies.SingleOrDefault(s => s.Id == simulationStrategyViewModel.StrategyId)?.Hint;
			// Rows without a hint collapse their hint element.
			Visibility = Hint == null ? Visibility.Collapsed : Visibility.Visible;
			// IsOptional is copied once at construction, so later changes to the wrapped strategy
			// do not update IsEditAble.
			IsEditAble = simulationStrategyViewModel.IsOptional;
			IsChecked = simulationStrategyViewModel.IsActive;
		}

		private readonly SimulationStrategyViewModel _simulationStrategyViewModel;

		public string Name { get; }

		public bool IsEditAble { get; set; }

		public bool IsChecked
		{
			// Toggling a row changes IsActive on the wrapped strategy view model directly, without
			// raising a change notification.
			get => _simulationStrategyViewModel.IsActive;
			set => _simulationStrategyViewModel.IsActive = value;
		}

		public string Hint { get; set; }
		public Visibility Visibility { get; }
	}
}
