/*
 * Converts the legacy options XML files found anywhere under one root folder into the new .opt
 * format, one domain per loop: drinking water, then waste water, then heating. For each match, the
 * domain's old-format loader reads the file and that domain's persistor singleton writes the
 * result.
 */
using System.IO;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Persistence;
using Talrovel.Core.Hydraulic.OptionConverter.Abwasser;
using Talrovel.Core.Hydraulic.OptionConverter.Heizung;
using Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Persistence;

namespace Talrovel.Core.Hydraulic.OptionConverter
{
    public static class DefaultOptionenConverter
    {
		public static void ConvertAll()
		{
			string basePath = @"C:\Users\jdoe\Desktop\Options";
			// Only this exact file name matches, but the search descends into every subfolder.
			foreach(string filePath in Directory.GetFiles(basePath, "TrinkwasserOptions.xml", SearchOption.AllDirectories))
			{
				var options = OldTrinkwasserOptionsLoader.LoadOldOptions(filePath);
				// ChangeExtension keeps the folder and base name, so X\TrinkwasserOptions.xml is
				// written as X\TrinkwasserOptions.opt beside its source.
				TrinkwasserXmlOptionsPersistor.Instance.Save(Path.ChangeExtension(filePath, ".opt"), options);
			}

			foreach (string filePath in Directory.GetFiles(basePath, "AbwasserOptions.xml", SearchOption.AllDirectories))
			{
				var options = OldAbwasserOptionsLoader.LoadOldOptions(filePath);
				AbwasserXmlOptionsPersistor.Instance.Save(Path.ChangeExtension(filePath, ".opt"), options);
			}

			foreach (string filePath in Directory.GetFiles(basePath, "HeizungsOptions.xml", SearchOption.AllDirectories))
			{
				var options = OldHeizungOptionsLoader.LoadOldOptions(filePath);
				HeizungXmlOptionsPersistor.Instance.Save(Path.ChangeExtension(filePath, ".opt"), options);
			}
		}
    }
}
