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
    /// KälteerzeugerMitPumpe - Component class
    /// <para>Entspricht dem Kälteerzeuger, zusätzlich mit Pumpendruckdifferenz und Pumpenvolumenstrom.</para>
    /// </summary>
    [Serializable]
    [DisplayName("Kälteerzeuger mit Pumpe")]
    public sealed class KälteerzeugerMitPumpe : Kälteerzeuger
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KälteerzeugerMitPumpe"/> class.
        /// </summary>
        /// <param name="abgabeleistung">Abgabeleistung in kW</param>
        /// <param name="benötigteleistung">Benötigte Leistung in kW</param>
        /// <param name="berechneterücklauftemperatur">Berechnete Rücklauftemperatur in °C</param>
        /// <param name="druckverlust">Druckverlust in hPa</param>
        /// <param name="inhalt">Inhalt in l</param>
        /// <param name="kvswert">Kv-Wert in m³/h</param>
        /// <param name="pumpendruckdifferenz">Pumpendruckdifferenz in hPa</param>
        /// <param name="volumenstrominltrproh">Volumenstrom in l/h</param>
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
        public KälteerzeugerMitPumpe(
            double abgabeleistung, 
            double benötigteleistung, 
            double berechneterücklauftemperatur, 
            double druckverlust, 
            double inhalt,
            double kvswert,
            double pumpendruckdifferenz,
            double volumenstrominltrproh,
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
            string ortsKennzeichnungsSystem
            )
            : base(abgabeleistung, benötigteleistung, berechneterücklauftemperatur, druckverlust, inhalt, kvswert, vorgegebenerücklauftemperatur, vorlauftemperatur, zetawert, anlagenvolumen, artikelnummer, ausgelegterartikel, bauteilhandle, bauteilid, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, nennweite, produktlink, ortsKennzeichnungsSystem)
        {
            PumpenDruckdifferenz = pumpendruckdifferenz;
            VolumenstromInLtrProH = volumenstrominltrproh;
        }

        /// <summary>
        /// Serialisationskonstruktor
        /// </summary>
        /// <param name="componentdata"></param>
        public KälteerzeugerMitPumpe(ComponentData.ComponentData componentdata,
             double abgabeleistung,
             double benötigteleistung,
             double inhalt,
             double berechneterücklauftemperatur,
             double vorgegebenerücklauftemperatur,
             double druckverlust,
             double zetawert,
             double anlagenvolumen,
             double pumpendruckdifferenz,
             double volumenstrominltrproh,
             double vorlauftemperatur,
             double kvswert
            )
     : base(componentdata, abgabeleistung, benötigteleistung, inhalt, berechneterücklauftemperatur, vorgegebenerücklauftemperatur, druckverlust, zetawert, anlagenvolumen, vorlauftemperatur, kvswert)
        {
            PumpenDruckdifferenz = pumpendruckdifferenz;
            VolumenstromInLtrProH = volumenstrominltrproh;
        }

        #region Public Properties

        /// <summary>
        /// Pumpendruckdifferenz
        /// </summary>
        [ValueDescription("Pumpendruckdifferenz", Unit = "hPa", ValueFormat = "F0")]
        public double PumpenDruckdifferenz { get; }

        /// <summary>
        /// Pumpenvolumen
        /// </summary>
        [ValueDescription("Pumpenvolumenstrom", Unit = "l/h", ValueFormat = "F2")]
        public double VolumenstromInLtrProH { get; }

        #endregion
    }
}
