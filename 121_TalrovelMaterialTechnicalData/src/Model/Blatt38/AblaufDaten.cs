/*
 * Holds one drain product for sheet 38. It carries classification enums, electrical data for a
 * heated version, installation dimensions, a list of drainage capacity points, a loss coefficient
 * and a connection. Apart from Ausführung, every enum and measure is nullable, so absent data
 * stays distinguishable from a default value. It is marked Serializable.
 */
namespace Talrovel.Material.TechnicalData.Model.Blatt38
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Material.TechnicalData.Dachabläufe;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class AblaufDaten : ProduktDaten
    {
        /// <summary>
        /// The only non-nullable enum. When it is not set, it holds the enum's default member.
        /// </summary>
        public AblaufAusführung Ausführung { get; set; }

        public AbflussStutzenAusführung? AbflussStutzenAusführung { get; set; }

        public Entwässerungsart? Entwässerungsart { get; set; }

        public TypDesAblaufs? TypDesAblaufs { get; set; }

        public Wärmedämmung? Wärmedämmung { get; set; }

        public Begleitheizung? Begleitheizung { get; set; }

        public WerkstoffAblaufKörper? WerkstoffAblaufKörper { get; set; }

        public Oberfläche? Oberfläche { get; set; }

        public GeruchsVerschluss? GeruchsVerschluss { get; set; }

        /// <summary>
        /// The fields from here through KomplettArtikel, and several more below, store nullable
        /// integers instead of bools or enums. The code assigns no meaning to their values, so any
        /// interpretation lies with the code that fills and reads them.
        /// </summary>
        public int? TemperaturKlasse { get; set; }

        public int? KomplettArtikel { get; set; }

        public int? PotentialAusgleichVorhanden { get; set; }

        public int? ElektrischerAnschluss { get; set; }

        /// <summary>
        /// The three voltage values below are independent nullable doubles. Nothing here checks
        /// that the minimum is at or below the nominal and maximum voltages.
        /// </summary>
        public double? NennBetriebsSpannung { get; set; }

        public ArtDerNennBetriebsSpannung? ArtDerNennBetriebsSpannung { get; set; }

        public double? MinimaleBetriebsSpannung { get; set; }

        public double? MaximaleBetriebsSpannung { get; set; }

        public Nennfrequenz? NennFrequenz { get; set; }

        public string SchutzartElektrisch { get; set; }

        public int? AnschlussGltGa { get; set; }

        public int? FeuerwiderstandsKlasseNachrüstbar { get; set; }

        public Feuerwiderstandsklasse? FeuerwiderstandsKlasse { get; set; }

        public BelastungsklasseAbläufeAbdeckungenAufsätze? BelastungsKlasseAblaufAbdeckungAufsatz { get; set; }

        public BelastungsklasseEntwässerungsrinnenFürVerkehrsflächen? BelastungsKlasseEntwässerungsrinnenFürVerkehsflächen { get; set; }

        public AblaufTyp? AblaufTyp { get; set; }

        /// <summary>
        /// These nominal size and pressure fields are free text, not numbers, so they can be
        /// compared only as strings.
        /// </summary>
        public string Nennweitensystem { get; set; }

        public string Nennmaß { get; set; }

        public string Nenndrucksystem { get; set; }

        public string Nenndruck { get; set; }

        public Länge? Einbaubreite { get; set; }

        public Länge? Einbautiefe { get; set; }

        public Länge? Einbauhöhe { get; set; }

        public Länge? Sperrwasserhöhe { get; set; }

        public int? MitSchallentkopplung { get; set; }

        public int? BlätterKiesfang { get; set; }

        /// <summary>
        /// Starts as an empty list, so capacity points can be added without creating the list
        /// first.
        /// </summary>
        public List<AblaufLeistung> AblaufLeistungen { get; set; } = new List<AblaufLeistung>();

        public ZetaWert? ZetaWert { get; set; }

        /// <summary>
        /// No initializer, so it is null unless assigned.
        /// </summary>
        public AnschlussDaten Anschluss { get; set; }
    }
}
