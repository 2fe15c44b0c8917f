using System;
using System.Xml.Serialization;

using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    /// <summary>
    /// Kälteerzeuger - Component class
    /// </summary>
    [Serializable]
    public class Kälteerzeuger : Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Kälteerzeuger"/> class.
        /// </summary>
        /// <param name="abgabeleistung">Abgabeleistung in kW</param>
        /// <param name="benötigteleistung">Benötigte Leistung in kW</param>
        /// <param name="berechneterücklauftemperatur">Berechnete Rücklauftemperatur in °C</param>
        /// <param name="druckverlust">Druckverlust in hPa</param>
        /// <param name="inhalt">Inhalt in l</param>
        /// <param name="kvswert">Kv-Wert in m³/h</param>
        /// <param name="vorgegebenerücklauftemperatur">Vorgegebene Rücklauftemperatur in °C</param>
        /// <param name="vorlauftemperatur">Vorlauttemperatur in °C</param>
        /// <param name="zetawert">ZetaWert</param>
        /// <param name="anlagenvolumen">Anlagenvolumen in l</param>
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
        public Kälteerzeuger(
            double abgabeleistung, 
            double benötigteleistung, 
            double berechneterücklauftemperatur, 
            double druckverlust, 
            double inhalt, 
            double kvswert, 
            double vorgegebenerücklauftemperatur, 
            double vorlauftemperatur, 
            double zetawert, 
            double anlagenvolumen,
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
            AbgabeLeistung = abgabeleistung;
            BenötigteLeistung = benötigteleistung;
            BerechneteRücklaufTemperatur = berechneterücklauftemperatur;
            Druckverlust = druckverlust;
            Inhalt = inhalt;
            KvsWert = kvswert;
            VorgegebeneRücklaufTemperatur = vorgegebenerücklauftemperatur;
            VorlaufTemperatur = vorlauftemperatur;
            ZetaWert = zetawert;
            Anlagenvolumen = anlagenvolumen;
        }

        /// <summary>
        /// Serialisationskonstruktor
        /// </summary>
        /// <param name="componentdata"></param>
        public Kälteerzeuger(ComponentData.ComponentData componentdata,
             double abgabeleistung,
             double benötigteleistung,
             double inhalt,
             double berechneterücklauftemperatur,
             double vorgegebenerücklauftemperatur,
             double druckverlust,
             double zetawert,
             double anlagenvolumen,             
             double vorlauftemperatur,
             double kvswert) : base(componentdata)
        {
            AbgabeLeistung = abgabeleistung;
            BenötigteLeistung = benötigteleistung;
            Inhalt = inhalt;
            BerechneteRücklaufTemperatur = berechneterücklauftemperatur;
            VorgegebeneRücklaufTemperatur = vorgegebenerücklauftemperatur;
            Druckverlust = druckverlust;
            ZetaWert = zetawert;
            Anlagenvolumen = anlagenvolumen;
            VorlaufTemperatur = vorlauftemperatur;
            KvsWert = kvswert;
        }

        #region Public Properties

        /// <summary>
        /// Abgabeleistung
        /// </summary>
        [ValueDescription("Abgabeleistung", Unit = "KW", ValueFormat = "F1")]
        public double AbgabeLeistung { get; }

        /// <summary>
        /// Benötigte Leistung
        /// </summary>
        [ValueDescription("Benötigte Leistung", Unit = "KW", ValueFormat = "F1")]
        public double BenötigteLeistung { get; }

        /// <summary>
        /// Berechnete Rücklauftemperatur
        /// </summary>
        [ValueDescription("Tatsächliche Rücklauftemperatur", Unit="°C", ValueFormat = "F1")]
        public double BerechneteRücklaufTemperatur { get; }

        /// <summary>
        /// Druckverlust
        /// </summary>
        [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double Druckverlust { get; }
  
        /// <summary>
        /// Inhalt
        /// </summary>
        [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F1")]
        public double Inhalt { get; }

        /// <summary>
        /// KvsWert
        /// </summary>
        [ValueDescription("Kv-Wert" , ValueFormat = "F2")]
        public double KvsWert { get; }

        /// <summary>
        /// Vorgegebene Rücklauftemperatur
        /// </summary>
        [ValueDescription("Vorgegebene Rücklauftemperatur", Unit = "°C", ValueFormat = "F1")]
        public double VorgegebeneRücklaufTemperatur { get; }

        /// <summary>
        /// Vorlauftemperatur
        /// </summary>
        [ValueDescription("Vorlauftemperatur", Unit = "°C", ValueFormat = "F1")]
        public double VorlaufTemperatur { get; }

        /// <summary>
        /// ZetaWert
        /// </summary>
        [ValueDescription("Zeta-Wert", ValueFormat = "F1")]
        public double ZetaWert { get; }

        /// <summary>
        /// Anlagenvolumen
        /// </summary>
        [ValueDescription("Anlagenvolumen", Unit = "l", ValueFormat = "F0")]
        public double Anlagenvolumen { get; set; }


        #endregion
    }
}
