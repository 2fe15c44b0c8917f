using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.Abscheideranlagen
{
	/// <summary>
	/// Grease separator with its inlet, outlet and vent connections, nominal size and volumes.
	/// </summary>
	public interface IFettAbscheider : IProduktMitAnschlüssen
	{
		/// <summary>
		///  Zulauf
		/// </summary>
		IGeometrieAnschlussDaten Zulauf { get; }

		/// <summary>
		///  Ablauf
		/// </summary>
		IGeometrieAnschlussDaten Ablauf { get; }

		/// <summary>
		///  Lüftung
		/// </summary>
		IGeometrieAnschlussDaten Lüftung { get; }

		/// <summary>
		///  Nenngröße Ns
		/// </summary>
		Volumenstrom NenngrößeNs { get; }

		/// <summary>
		///  Aufstellung
		/// </summary>
		string Aufstellung { get; }

		/// <summary>
		///  Material
		/// </summary>
		string Material { get; }

		/// <summary>
		///  Schlammfang Inhalt
		/// </summary>
		Volumen? SchlammfangInhalt { get; }

		/// <summary>
		///  Fettspeicher Inhalt
		/// </summary>
		Volumen? FettspeicherInhalt { get; }

		/// <summary>
		///  Gesamt Inhalt
		/// </summary>
		Volumen GesamtInhalt { get; }
	}
}
