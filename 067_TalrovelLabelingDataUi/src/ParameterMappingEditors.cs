/*
 * Applies the same copy-then-confirm editing to parameter mappings. A single mapping is edited
 * through a clone. A whole mapping configuration is edited through a copied configuration, whose
 * list and selection are rebuilt from the manager dialog's observable collection before it is
 * assigned back.
 */
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Labeling.Data.Ui.ViewModels;
using Talrovel.Labeling.Data.Ui.Views;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Talrovel.Labeling.Data.Ui
{

	public static class ParameterMappingEditors
	{
		public static void EditTemplate(IParameterMapping vorlage)
		{
			var tmpVorlage = vorlage.Clone();
			var viewModel = new ParameterMappingEditorViewModel(tmpVorlage);
			var dialog = new ParameterMappingEditorDialog(viewModel);
			if (dialog.ShowDialog() == true)
			{
				// The edited clone is read back from the view model, which received tmpVorlage in
				// its constructor.
				vorlage.Assign(viewModel.LabelingTemplate);
			}
		}

		public static bool EditTemplates(ParameterMappingConfiguration parameterMappingConfiguration, IList<IParameterMapping> userParameterMappings, IList<IParameterMapping> installationParameterMappings)
		{
			var tmpConfig = new ParameterMappingConfiguration();
			tmpConfig.Assign(parameterMappingConfiguration);

			var templates = new ObservableCollection<IParameterMapping>(tmpConfig.Templates);
			var selctedName = parameterMappingConfiguration.SelectedTemplate?.DisplayName;
			var viewModel = new ParameterMappingManagerViewModel(templates, userParameterMappings, installationParameterMappings)
			{
				SelectedVorlage = tmpConfig.Templates.FirstOrDefault(t => t.DisplayName == selctedName)
			};
			var manager = new ParameterMappingManagerDialog(viewModel);
			if (manager.ShowDialog() != true)
			{
				return false;
			}

			tmpConfig.Templates.Clear();
			foreach (var templ in templates)
			{
				tmpConfig.Templates.Add(templ);
			}
			// Reselects by display name from the rebuilt list. With no selection or no match, the
			// selected mapping becomes null.
			tmpConfig.SelectedTemplate = tmpConfig.Templates.FirstOrDefault(t => t.DisplayName == viewModel.SelectedVorlage?.DisplayName);

			parameterMappingConfiguration.Assign(tmpConfig);
			return true;
		}
	}
}
