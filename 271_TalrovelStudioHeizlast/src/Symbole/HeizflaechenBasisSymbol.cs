using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Symbole
{
	/// <summary>
	/// Basisklasse für Symbole für Heizflächen. Diese beinhaltet die allgemeinen Eigenschaften für Heizflächen. 
	/// Die Klasse muss von allen Klassen implementiert werden die eine Heizfläche repräsentieren könne.
	/// </summary>
	public abstract class HeizflaechenBasisSymbol : CadSymbol<HeizflaechenBasisEntity>
	{
		/// <summary>
		/// Liefert die Id des Symbols. Diese Id wird über die Symbol Bibliothek geladen.
		/// </summary>
		/// <value>
		/// Die Id des Symbols.
		/// </value>
		public abstract string SymbolId { get; }

		/// <summary>
		/// Liefert das CAD Dokument in der das Symbol erzeugt wird.
		/// </summary>
		/// <value>
		/// Das CAD Dokument des Symbols.
		/// </value>
		public IDrawing CadDocument { get; set; }

		/// <summary>
		/// Liefert bzw. setzt den Symboltyp in der Symbol Bibliothek.
		/// </summary>
		public string DrawingType { get; set; }

		/// <summary>
		/// Liefert bzw. setzt die Position des Symbols im Koordinatensystem des CAD Dokumentes.
		/// </summary>
		/// <value>
		/// Die Position des Symbols im Koordinatensystem des CAD Dokumentes.
		/// </value>
		public Point3d Position { get; set; }

		/// <summary>
		/// Liefert bzw. setzt den Rotationswert des Symbols.
		/// </summary>
		/// <value>
		/// Der Rotationswert des Symbols.
		/// </value>
		public double Rotation { get; set; }

		/// <summary>
		/// Liefert bzw. setzt die Eigenschaft ob es sich bei diesem Symbol um ein temporäres Symbol handelt welches nicht in das Datamodell geschrieben wird. 
		/// </summary>
		public bool IsTemporary { get; set; }
	}
}
