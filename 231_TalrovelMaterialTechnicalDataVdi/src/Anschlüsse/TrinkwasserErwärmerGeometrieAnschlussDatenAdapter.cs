/*
 * Builds connection data for drinking-water heaters from a VDI 3805 connection record, reading
 * only the function, minimum diameter, connection type, form and designation. The diameter
 * specification is fixed to Rp, no maximum diameter is reported, and the connection never counts
 * as a fitting connection.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using Talrovel.Material.TechnicalData.Anschlüsse;
    using Talrovel.Material.TechnicalData.Extensions;
    using Talrovel.Material.TechnicalData.RohreFormstücke;
    using Talrovel.VDI3805.Blatt01;

    [Serializable]
    public class TrinkwasserErwärmerGeometrieAnschlussDatenAdapter : GeometrieAnschlussDatenAdapterBase,
        IGeometrieAnschlussDaten
    {
        public TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(Anschlussdaten anschlussdaten)
        {
            // Each enum code must match a member name or numeric value, and the minimum diameter
            // must be present in invariant format; otherwise parsing throws.
            AnschlussFunktion =
                (AnschlussFunktion)Enum.Parse(typeof(AnschlussFunktion), anschlussdaten.Anschlussfunktion);
            MinimalerVerbindungsdurchmesserInMillimeter =
                double.Parse(anschlussdaten.MinimalerVerbindungsdurchmesser, CultureInfo.InvariantCulture);
            VerbindungsArt = anschlussdaten.Verbindungsart;
            AnschlussFormKennung =
                (AnschlussFormKennung)Enum.Parse(typeof(AnschlussFormKennung), anschlussdaten.Anschlussformkennung);
            Anschlussbezeichnung = anschlussdaten.Anschlussbezeichnung;
        }

        public override string Anschlussbezeichnung { get; }

        public override AnschlussFormKennung AnschlussFormKennung { get; }

        public string AnschlussFormKennungAsString => AnschlussFormKennung.GetDisplayValue();

        public override AnschlussFunktion AnschlussFunktion { get; }

        [Required]
        public override string VerbindungsArt { get; }

        /// <summary>
        /// Rp is reported for every record, whatever the record's own diameter specification says.
        /// </summary>
        public override VerbindungsDurchmesserAngabe VerbindungsDurchmesserAngabe => VerbindungsDurchmesserAngabe.Rp;

        public override bool IsArmaturenAnschluss => false;

        public override double? MaximalerVerbindungsdurchmesserInMillimeter => null;

        public override double MinimalerVerbindungsdurchmesserInMillimeter { get; }

        /// <summary>
        /// A space separates the specification from the diameter, so a minimum diameter of 15 gives
        /// "Rp 15".
        /// </summary>
        public override string DnString =>
            $"{VerbindungsDurchmesserAngabe} {MinimalerVerbindungsdurchmesserInMillimeter:F0}";
    }
}
