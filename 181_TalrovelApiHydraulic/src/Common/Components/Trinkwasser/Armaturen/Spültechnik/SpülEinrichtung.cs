/*
 * Abstract root of the flushing components. It holds the regulation flag, the regulation type and
 * three simulation values shared by every flushing type, and passes article and CAD data on to
 * Component. Spülventil and SpülventilTypA derive from it directly, and the concrete valves reach
 * it through Spülventil, so every constructor chain shown ends in one of the two constructors
 * here.
 */
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Spültechnik
{
    [System.Serializable]
    public abstract class SpülEinrichtung : Component
    {
        /// <summary>
        /// Of this constructor's 17 parameters, 12 go to Component and the other five are stored
        /// here without checks.
        /// </summary>
        protected SpülEinrichtung(string ausgelegterartikel,
                                  ArticleNumber artikelnummer,
                                  Cad.CadHandle bauteilhandle,
                                  string bauteilklasse,
                                  string bauteilsymbol,
                                  ManufacturerId hersteller,
                                  string kurztext1,
                                  string kurztext2,
                                  string bauteilid,
                                  string produktlink,
                                  int nennweite,
                                  bool isregelunghinzugefügt,
                                  string spülregelungstyp,
                                  string ortsKennzeichnungsSystem,
                                  double? simSpültechnikEntnahmedauerInSekunden,
                                  double? simSpültechnikEntnahmeVolumenInLiter,
                                  string simSpültechnikEntnahmeSequenz)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem) 
        { 
            // These lines only copy values. A null regulation type or sequence, and null
            // simulation numbers, are all accepted.
            IsRegelungHinzugefügt = isregelunghinzugefügt;
            SpülRegelungsTyp = spülregelungstyp;
            SimSpültechnikEntnahmedauerInSekunden = simSpültechnikEntnahmedauerInSekunden;
            SimSpültechnikEntnahmeVolumenInLiter = simSpültechnikEntnahmeVolumenInLiter;
            SimSpültechnikEntnahmeSequenz = simSpültechnikEntnahmeSequenz;
        }
        /// <summary>
        /// Component is built from componentdata alone, and the same five values are stored as in
        /// the flat-value path, so both paths give the same set of flushing properties.
        /// </summary>
        protected SpülEinrichtung(ComponentData.ComponentData componentdata, 
                                  bool isregelunghinzugefügt, 
                                  string spülregelungstyp,
                                  double? simSpültechnikEntnahmedauerInSekunden,
                                  double? simSpültechnikEntnahmeVolumenInLiter,
                                  string simSpültechnikEntnahmeSequenz) 
            : base(componentdata) 
        {
            IsRegelungHinzugefügt = isregelunghinzugefügt;
            SpülRegelungsTyp = spülregelungstyp;
            SimSpültechnikEntnahmedauerInSekunden = simSpültechnikEntnahmedauerInSekunden;
            SimSpültechnikEntnahmeVolumenInLiter = simSpültechnikEntnahmeVolumenInLiter;
            SimSpültechnikEntnahmeSequenz = simSpültechnikEntnahmeSequenz;
        }

        [ValueDescription("Regelung hinzu")]
        public bool IsRegelungHinzugefügt { get; }

        [ValueDescription("Regelung")]
        public string SpülRegelungsTyp { get; }

        /// <summary>
        /// Null means there is no simulated duration. A stored value such as 3.456 prints as 3.46
        /// with F2, and the Fullformat template holds a {0} slot next to a {unit} token.
        /// </summary>
        [ValueDescription("SIM-Spültechnik: Entnahmedauer", Unit = "s", ValueFormat = "F2", Fullformat = "Sim-Dauer: {0} {unit}")]
        public double? SimSpültechnikEntnahmedauerInSekunden { get; }

        /// <summary>
        /// Same pattern in litres: a stored value of 10 prints as 10.00 with F2.
        /// </summary>
        [ValueDescription("SIM-Spültechnik: Entnahmevolumen", Unit = "l", ValueFormat = "F2", Fullformat = "Sim-Volumen: {0} {unit}")]
        public double? SimSpültechnikEntnahmeVolumenInLiter { get; }

        /// <summary>
        /// The sequence is text, so it is given only a Fullformat template and no number format.
        /// </summary>
        [ValueDescription("SIM-Spültechnik: Sequenz", Fullformat = "Sequenz: {0}")]
        public string SimSpültechnikEntnahmeSequenz { get; }
    }
}
