/*
 * Loads and saves a material configuration as a single line of the form derivat;manufacturer,
 * returning the given defaults when the file is missing.
 */
using System.IO;
using Talrovel.Common.Installation;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
	public static class MaterialConfigurationPersistence
	{
		public static MaterialConfiguration LoadMaterialConfiguration(string fileName, Derivat defaultDerivat, string optionsManufacturer)
		{
			if (!File.Exists(fileName))
			{
				return new MaterialConfiguration(defaultDerivat, optionsManufacturer);
			}
			// Only the first line is read. An empty file, or a line with no ';', throws. For
			// example, "D1;M" gives Derivat D1 and options M.
			string str = File.ReadAllLines(fileName)[0];
			char[] separator = new char[1] { ';' };
			string[] array = str.Split(separator);
			return new MaterialConfiguration(new Derivat(array[0]), array[1]);
		}

		/// <summary>
		/// Writes the one line that LoadMaterialConfiguration reads: "derivat;manufacturer".
		/// </summary>
		public static void SaveMaterialConfiguration(string fileName, MaterialConfiguration materialConfiguration)
		{
			File.WriteAllText(fileName, materialConfiguration.Derivat.Id + ";" + materialConfiguration.OptionsId);
		}
	}
}
