/*
 * Loads labeling templates from the main folder, then the user folder, then the installation
 * folder, stopping at the first that yields any, and builds a configuration from them. Saving
 * writes only the template list.
 */
using System.Linq;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.Data.Persistence;

public static class TemplateDataPersistence
{
	public static LabelingTemplatesConfiguration LoadTemplateDataFromDirectory<TSetting>(string templateDirectory, string userTemplateDirectory = null, string installationTemplateDirectory = null)
		where TSetting : LabelingSetting, new()
	{
		var templates = LabelingPersistence.LoadTemplatesFromDirectory<TSetting>(templateDirectory);
		if(!templates.Any() && !string.IsNullOrEmpty(userTemplateDirectory))
		{
			// Tried only when the main folder produced nothing and a user path is non-empty.
			templates = LabelingPersistence.LoadTemplatesFromDirectory<TSetting>(userTemplateDirectory);
		}
		if(!templates.Any() && !string.IsNullOrEmpty(installationTemplateDirectory))
		{
			// Tried when neither folder before produced anything, also when no user path is given.
			templates = LabelingPersistence.LoadTemplatesFromDirectory<TSetting>(installationTemplateDirectory);
		}

		return new LabelingTemplatesConfiguration(templates);
	}

	public static void SaveTemplateDataToDirectory(string templateDirectory,
		LabelingTemplatesConfiguration labelingTemplatesConfiguration)
	{
		LabelingPersistence.SaveTemplatesToDirectory(templateDirectory, labelingTemplatesConfiguration.Templates);
	}
}
