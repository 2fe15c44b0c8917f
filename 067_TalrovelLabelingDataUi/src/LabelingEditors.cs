/*
 * Opens the labeling template dialogs on working copies and writes results back to the caller's
 * objects only when a dialog returns true. EditTemplate edits one template through a clone.
 * EditTemplates copies the whole configuration and lets the manager dialog change an observable
 * list. It then rebuilds the copy's list and selection from that list before assigning the copy
 * back.
 */
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Labeling.Data.Ui.ViewModels;
using Talrovel.Labeling.Data.Ui.Views;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Talrovel.Labeling.Data.Ui
{

	public static class LabelingEditors
	{
		public static void EditTemplate(ILabelingTemplate vorlage)
		{
			var tmpVorlage = vorlage.Clone();
			var viewModel = new BeschriftungsVorlagenEditorViewModel()
			{
				LabelingTemplate = tmpVorlage
			};

			var dialog = new BeschriftungsVorlagenEditorDialog(viewModel);
			if (dialog.ShowDialog() == true)
			{
				vorlage.Assign(tmpVorlage);
			}
		}

		public static bool EditTemplates(LabelingTemplatesConfiguration labelingTemplatesConfiguration, IList<ILabelingTemplate> userTemplates, IList<ILabelingTemplate> installationTemplates)
		{
			var tmpConfig = new LabelingTemplatesConfiguration();
			tmpConfig.Assign(labelingTemplatesConfiguration);

			var templates = new ObservableCollection<ILabelingTemplate>(tmpConfig.Templates);
			// The selected template is found again by display name among the copy's templates, so
			// the manager works only on items from the copy. Of two templates with the same name,
			// the first is selected.
			var selctedName = labelingTemplatesConfiguration.SelectedTemplate?.DisplayName;
			var viewModel = new BeschriftungsVorlagenManagerViewModel(templates, userTemplates, installationTemplates, null)
			{
				SelectedVorlage = tmpConfig.Templates.FirstOrDefault(t => t.DisplayName == selctedName)
			};
			var manager = new BeschriftungsVorlagenManagerDialog(viewModel);
			// On cancel nothing is assigned, and the configuration stays as it was.
			if (manager.ShowDialog() != true)
			{
				return false;
			}

			tmpConfig.Templates.Clear();
			foreach (var templ in templates)
			{
				tmpConfig.Templates.Add(templ);
			}
			// If nothing is selected or no name matches, the configuration's selected template
			// becomes null.
			tmpConfig.SelectedTemplate = tmpConfig.Templates.FirstOrDefault(t => t.DisplayName == viewModel.SelectedVorlage?.DisplayName);

			labelingTemplatesConfiguration.Assign(tmpConfig);
			return true;
		}
	}
}
