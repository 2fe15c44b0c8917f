/*
 * Describes a roof or floor drain's technical data as read-only properties. It covers one named
 * connection, drainage capacity as a data series, the design variant, and many optional
 * classifications, electrical ratings and installation dimensions. Nearly all of them are nullable
 * value types or strings, so implementations can leave them unset.
 */
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.RohreFormstücke;


namespace Talrovel.Material.TechnicalData.Dachabläufe
{
	/// <summary>
	/// Anschlüsse comes from IProduktMitAnschlüssen, and Anschluss below is a separate, single
	/// connection property.
	/// </summary>
	public interface IDachablauf : IProduktMitAnschlüssen
	{
		IGeometrieAnschlussDaten Anschluss { get; }
		/// <summary>
		/// A DatenReihe keyed by Länge and giving Volumenstrom, so the capacity is read as a flow
		/// rate for a length.
		/// </summary>
		DatenReihe<Länge, Volumenstrom> AblaufLeistung { get; }
		/// <summary>
		/// Ausführung is one of the few non-nullable properties, so every drain must state a design
		/// variant.
		/// </summary>
		AblaufAusführung Ausführung { get; }

		/// <summary>
		///  Ausführungs des Abfluss-Stutzens
		/// </summary>
		AbflussStutzenAusführung? AbflussStutzenAusführung { get; }
		Entwässerungsart? Entwässerungsart { get; }
		TypDesAblaufs? TypDesAblaufs { get; }
		Wärmedämmung? Wärmedämmung { get; }
		Begleitheizung? Begleitheizung { get; }
		WerkstoffAblaufKörper? WerkstoffAblaufKörper { get; }
		Oberfläche? Oberfläche { get; }
		GeruchsVerschluss? GeruchsVerschluss { get; }
		string TemperaturKlasse { get; }
		bool? KomplettArtikel { get; }
		bool? PotentialAusgleichVorhanden { get; }
		bool? ElektrischerAnschluss { get; }
		/// <summary>
		/// The three voltage values are plain doubles with no unit type, unlike the Länge-typed
		/// dimensions. Their kind (AC, DC or both) comes separately from
		/// ArtDerNennBetriebsSpannung.
		/// </summary>
		double? NennBetriebsSpannung { get; }

		/// <summary>
		/// Art der Nennbetriebsspannung
		/// </summary>
		ArtDerNennBetriebsSpannung? ArtDerNennBetriebsSpannung { get; }
		double? MinimaleBetriebsSpannung { get; }
		double? MaximaleBetriebsSpannung { get; }


		/// <summary>
		///  Nennfrequenz
		/// </summary>
		Nennfrequenz? NennFrequenz { get; }

		/// <summary>
		///  Schutzart (elektrisch)
		/// </summary>
		string SchutzartElektrisch { get; }
		bool? AnschlussGltGa { get; }
		bool? FeuerwiderstandsKlasseNachrüstbar { get; }

		/// <summary>
		///  Feuerwiderstandsklasse
		/// </summary>
		Feuerwiderstandsklasse? FeuerwiderstandsKlasse { get; }

		/// <summary>
		///  Belastungsklasse für Abläufe, Abdeckungen und Aufsätze
		/// </summary>
		BelastungsklasseAbläufeAbdeckungenAufsätze? BelastungsKlasseAblaufAbdeckungAufsatz { get; }

		/// <summary>
		///  Belastungsklasse für Entwässerungsrinnen für Verkehrsflächen
		/// </summary>
		BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen? BelastungsKlasseEntwässerungsrinnenFürVerkehsflächen { get; }
		/// <summary>
		/// AblaufTyp and TypDesAblaufs are two distinct properties with distinct types.
		/// </summary>
		AblaufTyp? AblaufTyp { get; }
        /// <summary>
        /// These four designations are strings, so null and empty are both possible values.
        /// </summary>
        String Nennweitensystem { get; }
        String Nennmaß{ get; }
        String Nenndrucksystem{ get; }
        String Nenndruck { get; }
        /// <summary>
        /// The installation dimensions are optional Länge values.
        /// </summary>
        Länge? Einbaubreite { get; }
		Länge? Einbautiefe { get; }
		Länge? Einbauhöhe { get; }

		/// <summary>
		///  Sperrwasserhöhe
		/// </summary>
		Länge? Sperrwasserhöhe { get; }

		/// <summary>
		///  mit Schallentkopplung
        /// </summary>
        Boolean? MitSchallentkopplung { get; }

		/// <summary>
		///  Blätterkiesfang
		/// </summary>
		Boolean? BlätterKiesfang { get; }

        /// <summary>
        /// ZetaWert
        /// </summary>
        ZetaWert? ZetaWert { get; }
	}
}
