using Talrovel.Material.TechnicalData.Properties;
using System.ComponentModel;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	/// <summary>
	///  Typ des Ablaufs
	/// </summary>
	[TypeConverter(typeof(VdiEnumConverter))]
	public enum AblaufTyp
	{
		/// <summary>
		///  Bodenablauf
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Bodenablauf), typeof(TechnicalDataResourceLoader))]
		Bodenablauf = 1,

		/// <summary>
		///  Dachablauf
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Dachablauf), typeof(TechnicalDataResourceLoader))]
		Dachablauf = 2,

		/// <summary>
		///  Wandablauf
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Wandablauf), typeof(TechnicalDataResourceLoader))]
		Wandablauf = 3,

		/// <summary>
		///  Attikaablauf
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Attikaablauf), typeof(TechnicalDataResourceLoader))]
		Attikaablauf = 4,

		/// <summary>
		///  Notablauf
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Notablauf), typeof(TechnicalDataResourceLoader))]
		Notablauf = 5,

		/// <summary>
		///  Sanitärobjektablauf
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Sanitärobjektablauf), typeof(TechnicalDataResourceLoader))]
		Sanitärobjektablauf = 6,

		/// <summary>
		///  Kastenrinne
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Kastenrinne), typeof(TechnicalDataResourceLoader))]
		Kastenrinne = 7,

		/// <summary>
		/// Bodenwanne
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Bodenwanne), typeof(TechnicalDataResourceLoader))]
		Bodenwanne = 8,

		/// <summary>
		/// Schlitzrinne
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Schlitzrinne), typeof(TechnicalDataResourceLoader))]
		Schlitzrinne = 9,

		/// <summary>
		/// Industrierinne
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Industrierinne), typeof(TechnicalDataResourceLoader))]
		Industrierinne = 10,

		/// <summary>
		/// Sonstige
		/// </summary>
		[EnumDescription(nameof(Resources.AblaufTyp_Sonstige), typeof(TechnicalDataResourceLoader))]
		Sonstige = 11
	}
}
