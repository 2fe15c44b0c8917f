/*
 * Holds, for one derivat, the material repository to validate against and the product data
 * filtered per gewerk.
 */
using Talrovel.Common.Installation;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using System.Collections.Generic;

namespace Talrovel.Studio.InternalTools.DataValidation
{
	public class DerivatData
	{
		public Derivat Derivat { get; }

		public IMaterialRepository MaterialRepository { get; }

		/// <summary>
		/// The key is the gewerk id and each value is product data filtered for this derivat and
		/// that gewerk.
		/// </summary>
		public IDictionary<string, IProductData> GewerksProductData { get; }

		public DerivatData(Derivat derivat, IMaterialRepository materialRepository, IDictionary<string, IProductData> gewerksProductData)
		{
			Derivat = derivat;
			MaterialRepository = materialRepository;
			GewerksProductData = gewerksProductData;
		}
	}
}
