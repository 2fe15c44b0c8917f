namespace Talrovel.Common.DomainTypes.Globalization
{
	/// <summary>
	/// Rastergröße einer Eigenschaft.
	/// </summary>
	public enum Precision
	{
        Minus2,
		Minus1,
		Standard,
		Plus1,
		Plus2,
		Plus3,
		Plus4
	}
}
