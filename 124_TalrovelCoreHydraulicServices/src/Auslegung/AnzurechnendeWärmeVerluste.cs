namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Definiert den Modus der anzurechnenden Wärmeverluste.
	/// </summary>
	public enum AnzurechnendeWärmeVerluste
	{
		/// <summary>
		/// Die Wärmeverluste werden uneingeschränkt berücksichtigt.
		/// </summary>
		Default,

		/// <summary>
		/// Es sollen nur positive Wärmeverluste berücksichtigt werden.
		/// (Wärmeverluste mit einem negativem Vorzeichen auf 0 setzen)
		/// </summary>
		OnlyPositive,

		/// <summary>
		/// Es sollen nur negative Wärmeverluste berücksichtigt werden.
		/// (Wärmeverluste mit einem positivem Vorzeichen auf 0 setzen)
		/// </summary>
		OnlyNegative
	}
}
