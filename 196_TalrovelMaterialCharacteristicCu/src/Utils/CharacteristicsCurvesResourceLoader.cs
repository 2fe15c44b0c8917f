namespace Talrovel.Material.CharacteristicCurves.Utils
{
	using System.Globalization;

	using Talrovel.Common.Utilities.Attributes;
	using Talrovel.Material.CharacteristicCurves.Properties;

	/// <summary>
	/// Der <see cref="CharacteristicsCurvesResourceLoader" /> wird verwendet, um auf die in diesem Projekt hinzugefügten Ressourcen zuzugreifen.
	/// </summary>
	internal class CharacteristicsCurvesResourceLoader : IResourceLoader
	{
		/// <inheritdoc />
		public string? GetStringResource( string resourceName, CultureInfo cultureInfo ) => Resources.ResourceManager.GetString( resourceName, cultureInfo );
	}
}
