/*
 * Enumerates world regions with fixed values 0 to 6. Each member carries a resource key for its
 * localized description, and Newtonsoft.Json writes members by name rather than by number.
 */
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.Articles.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Talrovel.Material.Articles.Contract.Model
{
	/// <summary>
	/// Since JSON holds names, renaming a member stops previously written JSON from being read
	/// back.
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	public enum WorldRegion
	{
		[EnumDescription("WorldRegion_Africa", typeof(MaterialArticlesResourceLoader))]
		Africa = 0,

		[EnumDescription("WorldRegion_Asia", typeof(MaterialArticlesResourceLoader))]
		Asia = 1,

		[EnumDescription("WorldRegion_AustraliaOceania", typeof(MaterialArticlesResourceLoader))]
		AustraliaOceania = 2,

		[EnumDescription("WorldRegion_Europe", typeof(MaterialArticlesResourceLoader))]
		Europe = 3,

		[EnumDescription("WorldRegion_LatinAmerica", typeof(MaterialArticlesResourceLoader))]
		LatinAmerica = 4,

		[EnumDescription("WorldRegion_MiddleEast", typeof(MaterialArticlesResourceLoader))]
		MiddleEast = 5,

		[EnumDescription("WorldRegion_NorthAmerica", typeof(MaterialArticlesResourceLoader))]
		NorthAmerica = 6
	}
}
