using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    /// <summary>
    /// Heizungsverteilerendbauteil - Component class
    /// <para>Entspricht in den Componentinformationen der Lochblende, jedoch kommen noch Zusatzinformationen (wie z.B. Vorlauf- und Rücklauftemperatur bzw. Massenstrom, .. ) hinzu.</para>
    /// </summary>
    [Serializable]
    [DisplayName("Heizungsverteiler Endbauteil")]
    public sealed class Heizungsverteilerendbauteil : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Heizungsverteilerendbauteil"/> class.
        /// </summary>
        /// <param name="druckverlust">Druckverlust, anteilig</param>
        /// <param name="druckverlustheizkreise">Druckverlust Heizkreise</param>
        /// <param name="druckverlustkvwert">Druckverlust Kv-Wert</param>
        /// <param name="gesamtfließweglänge">Fließweglänge Gesamt</param>
        /// <param name="inhaltanteilig">Inhalt, anteilig</param>
        /// <param name="inhaltheizkreise">Inhalt Heizkreise</param>
        /// <param name="inhaltprodukt">Inhalt Produkt</param>
        /// <param name="kvwert">Kv-Wert</param>
        /// <param name="leistunginwattheizkreise">Leistung Heizkreise</param>
        /// <param name="massenstrom">Massenstrom</param>
        /// <param name="rücklauffließweglänge">Fließweglänge Rücklauf</param>
        /// <param name="rücklauftemperatur">Rücklauftemperatur Heizkreise</param>
        /// <param name="vorlauffließweglänge">Fließweglänge Vorlauf</param>
        /// <param name="vorlauftemperatur">Vorlauftemperatur Heizkreise</param>
        /// <param name="artikelnummer">Artikelnummer</param>
        /// <param name="ausgelegterartikel">Artikelbezeichnung</param>
        /// <param name="bauteilhandle">CAD-Handle</param>
        /// <param name="bauteilid">Bauteil-ID</param>
        /// <param name="bauteilklasse">Bauteilklasse (Katalogsystem)</param>
        /// <param name="bauteilsymbol">Bauteilsymbol (Katalogsystem)</param>
        /// <param name="hersteller">Hersteller</param>
        /// <param name="kurztext1">Kurztext 1</param>
        /// <param name="kurztext2">Kurztext 2</param>
        /// <param name="nennweite">Nennweite</param>
        /// <param name="produktlink">Produktlink</param>
        /// <param name="ortsKennzeichnungsSystem">Ortskennzeichnungssystem</param>
        public Heizungsverteilerendbauteil(
            double druckverlust, 
            double druckverlustheizkreise, 
            double druckverlustkvwert, 
            double gesamtfließweglänge, 
            double inhaltanteilig, 
            double inhaltheizkreise, 
            double inhaltprodukt, 
            double kvwert, 
            double leistunginwattheizkreise, 
            double massenstrom, 
            double rücklauffließweglänge, 
            double rücklauftemperatur, 
            double vorlauffließweglänge, 
            double vorlauftemperatur,
            ArticleNumber artikelnummer, 
            string ausgelegterartikel, 
            CadHandle bauteilhandle, 
            string bauteilid, 
            string bauteilklasse,
            string bauteilsymbol, 
            ManufacturerId hersteller, 
            string kurztext1, 
            string kurztext2, 
            int nennweite, 
            string produktlink,
            string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            DruckVerlust = druckverlust;
            DruckVerlustHeizKreise = druckverlustheizkreise;
            DruckVerlustKvWert = druckverlustkvwert;
            GesamtFließwegLänge = gesamtfließweglänge;
            InhaltAnteilig = inhaltanteilig;
            InhaltHeizKreise = inhaltheizkreise;
            InhaltProdukt = inhaltprodukt;
            KvWert = kvwert;
            LeistungInWattHeizKreise = leistunginwattheizkreise;
            Massenstrom = massenstrom;
            RücklaufFließwegLänge = rücklauffließweglänge;
            RücklaufTemperatur = rücklauftemperatur;
            VorlaufFließwegLänge = vorlauffließweglänge;
            VorlaufTemperatur = vorlauftemperatur;
        }

        /// <summary>
        /// Serialisationskonstruktor
        /// </summary>
        /// <param name="componentdata">componentdata</param>
        public Heizungsverteilerendbauteil(ComponentData.ComponentData componentdata,
            double druckverlustheizkreise,
            double druckverlustkvwert,
            double druckverlust,
            double gesamtfließweglänge,
            double rücklauffließweglänge,
            double vorlauffließweglänge,
            double inhaltheizkreise,
            double inhaltprodukt,
            double inhaltanteilig,
            double kvwert,
            double leistunginwattheizkreise,
            double massenstrom,
            double rücklauftemperatur,
            double vorlauftemperatur
            )
     : base(componentdata)
        {
            DruckVerlustHeizKreise = druckverlustheizkreise;
            DruckVerlustKvWert = druckverlustkvwert;
            DruckVerlust = druckverlust;            
            GesamtFließwegLänge = gesamtfließweglänge;
            RücklaufFließwegLänge = rücklauffließweglänge;
            VorlaufFließwegLänge = vorlauffließweglänge;
            InhaltHeizKreise = inhaltheizkreise;
            InhaltProdukt = inhaltprodukt;
            InhaltAnteilig = inhaltanteilig;
            KvWert = kvwert;
            LeistungInWattHeizKreise = leistunginwattheizkreise;
            Massenstrom = massenstrom;
            RücklaufTemperatur = rücklauftemperatur;
            VorlaufTemperatur = vorlauftemperatur;
        }

        #region Public Properties

        /// <summary>
        /// Druckverlust
        /// </summary>
        [ValueDescription("Druckverlust, anteilig", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlust { get; }

        /// <summary>
        /// Druckverlust für Heizkreise
        /// </summary>
        [ValueDescription("Druckverlust Heizkreise", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustHeizKreise { get; }

        /// <summary>
        /// Druckverlust Kv-Wert
        /// </summary>
        [ValueDescription("Druckverlust Kv-Wert", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustKvWert { get; }

        /// <summary>
        /// Fließweglänge gesamt
        /// </summary>
        [ValueDescription("Fließweglänge Gesamt", Unit = "m", ValueFormat = "F2")]
        public double GesamtFließwegLänge { get; }

        /// <summary>
        /// Inhalt, anteilig
        /// </summary>
        [ValueDescription("Inhalt, anteilig", Unit = "l", ValueFormat = "F1")]
        public double InhaltAnteilig { get; }

        /// <summary>
        /// Inhalt für Heizkreise
        /// </summary>
        [ValueDescription("Inhalt Heizkreise", Unit = "l", ValueFormat = "F1")]
        public double InhaltHeizKreise { get; }

        /// <summary>
        /// Inhalt für Produkt
        /// </summary>
        [ValueDescription("Inhalt Produkt", Unit = "l", ValueFormat = "F1")]
        public double InhaltProdukt { get; }

        /// <summary>
        /// Kv-Wert
        /// </summary>
        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWert { get; }

        /// <summary>
        /// Leistung für Heizkreise
        /// </summary>
        [ValueDescription("Leistung Heizkreise", Unit = "W", ValueFormat = "F0")]
        public double LeistungInWattHeizKreise { get; }

        /// <summary>
        /// Massenstrom
        /// </summary>
        [ValueDescription("Massenstrom", Unit = "kg/h", ValueFormat = "F1")]
        public double Massenstrom { get; }

        /// <summary>
        /// Fließweglänge Rücklauf
        /// </summary>
        [ValueDescription("Fließweglänge Rücklauf", Unit = "m", ValueFormat = "F2")]
        public double RücklaufFließwegLänge { get; }

        /// <summary>
        /// Rücklauftemperatur für Heizkreise
        /// </summary>
        [ValueDescription("Rücklauftemperatur Heizkreise", Unit = "°C")]
        public double RücklaufTemperatur { get; }

        /// <summary>
        /// Fließweglänge Vorlauf
        /// </summary>
        [ValueDescription("Fließweglänge Vorlauf", Unit = "m", ValueFormat = "F2")]
        public double VorlaufFließwegLänge { get; }

        /// <summary>
        /// Vorlauftemperatur für Heizkreise
        /// </summary>
        [ValueDescription("Vorlauftemperatur Heizkreise", Unit = "°C")]
        public double VorlaufTemperatur { get; }

        #endregion
    }
}
