/*
 * Enumerates the sales states of an article with fixed values 0 to 5. Each member except
 * Vorgemerkt carries a resource key for its localized description.
 */
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.Articles.Utils;

namespace Talrovel.Material.Articles.Contract
{
	/// <summary>
	/// No JsonConverter attribute, unlike WorldRegion and ReferenceType, so Newtonsoft.Json writes
	/// these as numbers by default.
	/// </summary>
	public enum SalesStatus
	{
		[EnumDescription("SalesStatus_NewArticle", typeof(MaterialArticlesResourceLoader))]
		NewArticle = 0,

		[EnumDescription("SalesStatus_Expires", typeof(MaterialArticlesResourceLoader))]
		Expires = 1,

		[EnumDescription("SalesStatus_NoLongerAvailable", typeof(MaterialArticlesResourceLoader))]
		NoLongerAvailable = 2,

		[EnumDescription("SalesStatus_Available", typeof(MaterialArticlesResourceLoader))]
		Available = 3,

		[EnumDescription("SalesStatus_Future", typeof(MaterialArticlesResourceLoader))]
		FutureArticle = 4,

		// Status of a product whose article the product data report does not find (202).
		Vorgemerkt = 5
	}
}
