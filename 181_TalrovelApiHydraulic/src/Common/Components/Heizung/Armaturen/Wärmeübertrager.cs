/*
 * Holds the design data of a heat exchanger: Component's shared article and CAD data plus
 * twenty-one values. These cover the primary and secondary sides (content, zeta and Kv values,
 * pressure loss, temperatures, mass flow and flow path lengths) and the whole unit (system volume,
 * controller and limiter temperatures, and required power). Both constructors take these values in
 * the same order and copy them without checks or calculation. Every property is read-only after
 * construction except Anlagenvolumen, which has a public setter.
 */
using System;

using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    [Serializable]
    public sealed class Wärmeübertrager : Component
    {
        /// <summary>
        /// Takes 33 arguments, 21 of them consecutive doubles. Swapping two of them compiles and
        /// silently stores wrong values, so keep the order aligned with the assignments. Types from
        /// Identifiers and Cad are written with their namespace because neither namespace is
        /// imported here.
        /// </summary>
        public Wärmeübertrager(double inhaltPrimär, double zetaWertPrimär, double kvsWertPrimär, double druckverlustPrimär, double vorlaufTemperaturPrimär, double rücklaufTemperaturPrimär, double massenstromPrimär, double gesamtFließwegLängePrimär, double vorlaufFließwegLängePrimär, double rücklaufFließwegLängePrimär, double inhaltSekundär, double zetaWertSekundär, double kvsWertSekundär, double druckverlustSekundär, double vorlaufTemperaturSekundär, double vorgegebeneRücklaufTemperaturSekundär, double berechneteRücklaufTemperaturSekundär, double anlagenVolumen, double maximumTemperaturRegler, double sicherheitsTemperaturBegrenzung, double benötigteLeistung, Identifiers.ArticleNumber artikelnummer, string ausgelegterartikel , Cad.CadHandle bauteilhandle , string bauteilid , string bauteilklasse , string bauteilsymbol , Identifiers.ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            : base (ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            InhaltPrimär = inhaltPrimär;
            ZetaWertPrimär = zetaWertPrimär;
            KvsWertPrimär = kvsWertPrimär;
            DruckverlustPrimär = druckverlustPrimär;
            VorlaufTemperaturPrimär = vorlaufTemperaturPrimär;
            RücklaufTemperaturPrimär = rücklaufTemperaturPrimär;
            MassenstromPrimär = massenstromPrimär;
            GesamtFließwegLängePrimär = gesamtFließwegLängePrimär;
            VorlaufFließwegLängePrimär = vorlaufFließwegLängePrimär;
            RücklaufFließwegLängePrimär = rücklaufFließwegLängePrimär;
            InhaltSekundär = inhaltSekundär;
            ZetaWertSekundär = zetaWertSekundär;
            KvsWertSekundär = kvsWertSekundär;
            DruckverlustSekundär = druckverlustSekundär;
            VorlaufTemperaturSekundär = vorlaufTemperaturSekundär;
            VorgegebeneRücklaufTemperaturSekundär = vorgegebeneRücklaufTemperaturSekundär;
            BerechneteRücklaufTemperaturSekundär = berechneteRücklaufTemperaturSekundär;
            Anlagenvolumen = anlagenVolumen;
            MaximumTemperaturregler = maximumTemperaturRegler;
            SicherheitsTemperaturBegrenzung = sicherheitsTemperaturBegrenzung;
            BenötigteLeistung = benötigteLeistung;
        }

        /// <summary>
        /// Takes the same 21 values in the same order after componentdata. Its
        /// anlagenVolumenSekundär argument fills the same Anlagenvolumen property that
        /// anlagenVolumen fills in the first constructor.
        /// </summary>
        public Wärmeübertrager(ComponentData.ComponentData componentdata, double inhaltPrimär, double zetaWertPrimär, double kvsWertPrimär, double druckverlustPrimär, double vorlaufTemperaturPrimär, double rücklaufTemperaturPrimär, double massenstromPrimär, double gesamtFließwegLängePrimär, double vorlaufFließwegLängePrimär, double rücklaufFließwegLängePrimär, double inhaltSekundär, double zetaWertSekundär, double kvsWertSekundär, double druckverlustSekundär, double vorlaufTemperaturSekundär, double vorgegebeneRücklaufTemperaturSekundär, double berechneteRücklaufTemperaturSekundär, double anlagenVolumenSekundär, double maximumTemperaturRegler, double sicherheitsTemperaturBegrenzung, double benötigteLeistung)
            : base(componentdata)
        {
            InhaltPrimär = inhaltPrimär;
            ZetaWertPrimär = zetaWertPrimär;
            KvsWertPrimär = kvsWertPrimär;
            DruckverlustPrimär = druckverlustPrimär;
            VorlaufTemperaturPrimär = vorlaufTemperaturPrimär;
            RücklaufTemperaturPrimär = rücklaufTemperaturPrimär;
            MassenstromPrimär = massenstromPrimär;
            GesamtFließwegLängePrimär = gesamtFließwegLängePrimär;
            VorlaufFließwegLängePrimär = vorlaufFließwegLängePrimär;
            RücklaufFließwegLängePrimär = rücklaufFließwegLängePrimär;
            InhaltSekundär = inhaltSekundär;
            ZetaWertSekundär = zetaWertSekundär;
            KvsWertSekundär = kvsWertSekundär;
            DruckverlustSekundär = druckverlustSekundär;
            VorlaufTemperaturSekundär = vorlaufTemperaturSekundär;
            VorgegebeneRücklaufTemperaturSekundär = vorgegebeneRücklaufTemperaturSekundär;
            BerechneteRücklaufTemperaturSekundär = berechneteRücklaufTemperaturSekundär;
            Anlagenvolumen = anlagenVolumenSekundär;
            MaximumTemperaturregler = maximumTemperaturRegler;
            SicherheitsTemperaturBegrenzung = sicherheitsTemperaturBegrenzung;
            BenötigteLeistung = benötigteLeistung;

        }

        /// <summary>
        /// Primary-side values come first; the secondary side repeats the pattern from
        /// InhaltSekundär on.
        /// </summary>
        [ValueDescription("Inhalt Primär", Unit = "l", ValueFormat = "F1")]
        public double InhaltPrimär { get; }

        [ValueDescription("Zeta-Wert Primär", ValueFormat = "F1")]
        public double ZetaWertPrimär { get; }

        /// <summary>
        /// Labelled Kv-Wert and given no unit, unlike Ventil's Kvs value in m³/h.
        /// </summary>
        [ValueDescription("Kv-Wert Primär", ValueFormat = "F2")]
        public double KvsWertPrimär { get; }

        /// <summary>
        /// Pressure loss is in hPa with F0, the same unit Ventil and Zonenregulierventil use.
        /// </summary>
        [ValueDescription("Druckverlust Primär", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPrimär { get; }

        [ValueDescription("Vorlauftemperatur Primär", Unit = "°C", ValueFormat = "F1")]
        public double VorlaufTemperaturPrimär { get; }

        [ValueDescription("Rücklauftemperatur Primär", Unit = "°C", ValueFormat = "F1")]
        public double RücklaufTemperaturPrimär { get; }

        /// <summary>
        /// Mass flow in kg/h is kept for the primary side only; the secondary side has no such
        /// value.
        /// </summary>
        [ValueDescription("Massenstrom Primär", Unit = "kg/h", ValueFormat = "F1")]
        public double MassenstromPrimär { get; }

        /// <summary>
        /// The total length is stored as passed, and the code does not add the feed and return
        /// lengths. With 12.5 m each, a caller must pass 25.0 itself for the three values to agree.
        /// </summary>
        [ValueDescription("Fließweglänge Gesamt Primär", Unit = "m", ValueFormat = "F2")]
        public double GesamtFließwegLängePrimär { get; }

        [ValueDescription("Fließweglänge Vorlauf Primär", Unit = "m", ValueFormat = "F2")]
        public double VorlaufFließwegLängePrimär { get; }

        [ValueDescription("Fließweglänge Rücklauf Primär", Unit = "m", ValueFormat = "F2")]
        public double RücklaufFließwegLängePrimär { get; }

        [ValueDescription("Inhalt Sekundär", Unit = "l", ValueFormat = "F1")]
        public double InhaltSekundär { get; }

        [ValueDescription("Zeta-Wert Sekundär", ValueFormat = "F1")]
        public double ZetaWertSekundär { get; }

        [ValueDescription("Kv-Wert Sekundär", ValueFormat = "F2")]
        public double KvsWertSekundär { get; }

        [ValueDescription("Druckverlust Sekundär", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustSekundär { get; }

        [ValueDescription("Vorlauftemperatur Sekundär", Unit = "°C", ValueFormat = "F1")]
        public double VorlaufTemperaturSekundär { get; }

        /// <summary>
        /// The given and the calculated secondary return temperatures are both stored as passed,
        /// and nothing here compares them. With 40.0 given and 42.5 calculated, both values simply
        /// appear side by side, the second under the label Tatsächliche Rücklauftemperatur.
        /// </summary>
        [ValueDescription("Vorgegebene Rücklauftemperatur Sekundär", Unit = "°C", ValueFormat = "F1")]
        public double VorgegebeneRücklaufTemperaturSekundär { get; }

        [ValueDescription("Tatsächliche Rücklauftemperatur", Unit = "°C", ValueFormat = "F1")]
        public double BerechneteRücklaufTemperaturSekundär { get; }

        /// <summary>
        /// The only property with a setter, so after construction any caller can replace this one
        /// value while the rest stay fixed.
        /// </summary>
        [ValueDescription("Anlagenvolumen", Unit = "l", ValueFormat = "F0")]
        public double Anlagenvolumen { get; set; }

        /// <summary>
        /// The controller and safety limiter temperatures are stored as passed; nothing here checks
        /// that one lies below the other.
        /// </summary>
        [ValueDescription("Max. Temperaturregler", Unit = "°C", ValueFormat = "F1")]
        public double MaximumTemperaturregler { get; }

        [ValueDescription("Sicherheitstemperaturbegrenzer", Unit = "°C", ValueFormat = "F1")]
        public double SicherheitsTemperaturBegrenzung { get; }

        [ValueDescription("Benötigte Leistung", Unit = "KW", ValueFormat = "F1")]
        public double BenötigteLeistung { get; }
    }
}
