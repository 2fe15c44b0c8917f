/*
 * Gives water outlets a common read-only comfort class, so flow-rate estimation can read it
 * through one interface whatever the concrete type.
 */
namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher
{
	/// <summary>
	/// Das Interface definiert die Eigenschaft der Komfortklasse, die die Zapfstelle und der Waschtisch haben. Um die
	/// allgemeine Methode zu definieren, die die Flowrate schätzt, muss die Typklasse gefunden werden, die dann zur
	/// Bestimmung der Strömungsstärke der Zapfstelle verwendet wird
	/// </summary>
	public interface IHatKomfortklasseProperty
	{
		/// <summary>
		/// Only a getter is declared, and nothing here checks the value for null or empty.
		/// </summary>
		string Komfortklasse { get; }
	}
}
