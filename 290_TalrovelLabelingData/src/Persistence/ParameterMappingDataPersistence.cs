/*
 * Loads parameter mappings with a fallback chain and wraps them in a configuration whose selection
 * starts at the first mapping. Saving writes the mapping list alone; the selection is not stored.
 */
using System.Linq;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.Data.Persistence;

public static class ParameterMappingDataPersistence
{
	public static ParameterMappingConfiguration LoadParameterMappingDataFromDirectory<TSetting>(string templateDirectory, string userTemplateDirectory = null, string installationTemplateDirectory = null)
		where TSetting : ParameterMappingSetting, new()
	{
		var templates = ParameterMappingPersistence.LoadParameterMappingsFromDirectory<TSetting>(templateDirectory);
		if (!templates.Any() && !string.IsNullOrEmpty(userTemplateDirectory))
		{
			// Reached only when the main folder gave no mappings and a user folder was supplied.
			templates = ParameterMappingPersistence.LoadParameterMappingsFromDirectory<TSetting>(userTemplateDirectory);
			if (!templates.Any() && !string.IsNullOrEmpty(installationTemplateDirectory))
			{
				// Nested inside the user branch: if no user folder is given, the installation
				// folder is never tried, even when the main folder is empty.
				templates = ParameterMappingPersistence.LoadParameterMappingsFromDirectory<TSetting>(installationTemplateDirectory);
			}
		}

		return new ParameterMappingConfiguration(templates);
	}

	public static void SaveParameterMappingDataToDirectory(string templateDirectory,
		ParameterMappingConfiguration parameterMappingConfiguration)
	{
		// Writes every mapping in the list.
		ParameterMappingPersistence.SaveParameterMappingsToDirectory(templateDirectory, parameterMappingConfiguration.Templates);
	}
}
