/*
 * Abstract base for roof drainage consumers that adds roof area, a roof area label, target
 * discharge and drain height to WasteWaterConsumer. The flow path number is not stored here. Both
 * protected constructors pass it to WasteWaterConsumer together with either the shared fields or
 * the ComponentData object, then set the four roof values, which are get-only afterwards.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher
{
    /// <summary>
    /// Material "Dachentwässerung" (seit Version 2024)
    /// Abschreibungsgruppe "7.12.3.3, 7.12.3.2"
    /// </summary>
    [Serializable]
    public abstract class Roofcomponent : WasteWaterConsumer
    {
        /// <summary>
        /// Unlike the classes built directly on Component, this one passes the shared fields to
        /// WasteWaterConsumer in the order they arrive, with artikelnummer first. fließwegnummer is
        /// inserted just before ortsKennzeichnungsSystem.
        /// </summary>
        protected Roofcomponent(ArticleNumber artikelnummer, String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid,
            String bauteilklasse, String bauteilsymbol, ManufacturerId hersteller, String kurztext1, String kurztext2, Int32 nennweite,
            String produktlink, Double dachfläche, String dachflächenbezeichnung, Double sollabfluss, Int32 fließwegnummer, Double höhedachablaufinzentimeter, string ortsKennzeichnungsSystem)
            : base(artikelnummer, ausgelegterartikel, bauteilhandle, bauteilid, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, nennweite, produktlink, fließwegnummer, ortsKennzeichnungsSystem)
        {
            Dachfläche = dachfläche;
            DachflächenBezeichnung = dachflächenbezeichnung;
            SollAbfluss = sollabfluss;
            HöheDachablaufInZentimeter = höhedachablaufinzentimeter;
        }

        protected Roofcomponent(ComponentData.ComponentData componentdata,
            Double dachfläche, String dachflächenbezeichnung, Double sollabfluss, Int32 fließwegnummer, Double höhedachablaufinzentimeter) : base(componentdata, fließwegnummer)
        {
            Dachfläche = dachfläche;
            DachflächenBezeichnung = dachflächenbezeichnung;
            SollAbfluss = sollabfluss;
            HöheDachablaufInZentimeter = höhedachablaufinzentimeter;
        }

        /// <summary>
        /// Roof area in m² and drain height in cm show without decimals, and the target discharge
        /// in l/s shows with two. None of these values is computed from the others here.
        /// </summary>
        [ValueDescription("Dachfläche", Unit = "m²", ValueFormat = "F0")]
        public Double Dachfläche { get; }

        [ValueDescription("Dachflächenbezeichnung")]
        public String DachflächenBezeichnung { get; }

        [ValueDescription("Höhe Dachablauf", Unit = "cm", ValueFormat = "F0")]
        public Double HöheDachablaufInZentimeter { get; }

        [ValueDescription("Soll-Abfluss", Unit = "l/s", ValueFormat = "F2")]
        public Double SollAbfluss { get; }
    }
}
