/*
 * Turns one VDI 3805 connection record, whose fields arrive as strings, into read-only connection
 * geometry. The constructor parses enums with Enum.Parse and numbers with the invariant culture,
 * and converts lengths to Länge or to metres. Equality and hashing cover only the form, the two
 * diameters and the connection type. Two connections that differ in number, name, function or
 * position therefore compare equal.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse
{
    [Serializable]
    public class GeometrieAnschlussDatenAdapter : GeometrieAnschlussDatenAdapterBase, IGeometrieAnschlussDaten
    {
        public GeometrieAnschlussDatenAdapter(Anschlussdaten anschlussdaten)
        {
            // Each code must match an enum member name or numeric value, or Enum.Parse throws; a
            // null code throws too. Anschlussnummer must be present.
            AnschlussFormKennung =
                (AnschlussFormKennung)Enum.Parse(typeof(AnschlussFormKennung), anschlussdaten.Anschlussformkennung);
            AnschlussFunktion =
                (AnschlussFunktion)Enum.Parse(typeof(AnschlussFunktion), anschlussdaten.Anschlussfunktion);
            Anschlussbezeichnung = anschlussdaten.Anschlussbezeichnung;
            Anschlussnummer = anschlussdaten.Anschlussnummer.Value;

            // Optional fields stay null when absent. The invariant culture means a decimal point
            // is expected whatever the machine's locale.
            if (anschlussdaten.Einschubtiefe != null)
            {
                Einschubtiefe = Länge.FromMilliMeter(double.Parse(anschlussdaten.Einschubtiefe,
                    CultureInfo.InvariantCulture));
            }

            MaximalerVerbindungsdurchmesserInMillimeter = anschlussdaten.MaximalerVerbindungsdurchmesser == null
                ? null
                : (double?)double.Parse(anschlussdaten.MaximalerVerbindungsdurchmesser, CultureInfo.InvariantCulture);
            // The minimum diameter is required, and double.Parse throws if it is missing.
            MinimalerVerbindungsdurchmesserInMillimeter =
                double.Parse(anschlussdaten.MinimalerVerbindungsdurchmesser, CultureInfo.InvariantCulture);
            VerbindungsArt = anschlussdaten.Verbindungsart;
            VerbindungsDurchmesserAngabe =
                (VerbindungsDurchmesserAngabe)Enum.Parse(typeof(VerbindungsDurchmesserAngabe),
                    anschlussdaten.Verbindungsdurchmesserangabe);

            // The position is set only when all three coordinates are present, and it is converted
            // from millimetres to metres, so 250 becomes 0.25.
            if (anschlussdaten.PositionX != null && anschlussdaten.PositionY != null &&
                anschlussdaten.PositionZ != null)
            {
                PositionInMeter = new Point3d(
                    double.Parse(anschlussdaten.PositionX, CultureInfo.InvariantCulture) / 1000,
                    double.Parse(anschlussdaten.PositionY, CultureInfo.InvariantCulture) / 1000,
                    double.Parse(anschlussdaten.PositionZ, CultureInfo.InvariantCulture) / 1000);
            }
            
            // The normal components are used as given, with no unit conversion, and only when all
            // three are present.
            if (anschlussdaten.X1 != null && anschlussdaten.Y1 != null && anschlussdaten.Z1 != null)
            {
                Normale = new Vector3d(
                    double.Parse(anschlussdaten.X1, CultureInfo.InvariantCulture),
                    double.Parse(anschlussdaten.Y1, CultureInfo.InvariantCulture),
                    double.Parse(anschlussdaten.Z1, CultureInfo.InvariantCulture));
            }
        }

        public override AnschlussFormKennung AnschlussFormKennung { get; }

        public string AnschlussFormKennungAsString => AnschlussFormKennung.GetDisplayValue();

        public override AnschlussFunktion AnschlussFunktion { get; }
        public override string Anschlussbezeichnung { get; }
        public int Anschlussnummer { get; }

        public override double? MaximalerVerbindungsdurchmesserInMillimeter { get; }


        public override double MinimalerVerbindungsdurchmesserInMillimeter { get; }

        public override Länge? Einschubtiefe { get; }
        public override Vector3d? Normale { get; }
        public override Point3d? PositionInMeter { get; }

        /// <summary>
        /// The minimum diameter is rounded to whole millimetres.
        /// </summary>
        public override string ToString()
        {
            return
                $"{VerbindungsArt}-{AnschlussFormKennung}-{VerbindungsDurchmesserAngabe} {MinimalerVerbindungsdurchmesserInMillimeter:F0}";
        }

        /// <summary>
        /// Unlike the drinking-water heater adapter, no space separates the specification from the
        /// diameter.
        /// </summary>
        public override string DnString =>
            $"{VerbindungsDurchmesserAngabe}{MinimalerVerbindungsdurchmesserInMillimeter:F0}";

        public override bool IsArmaturenAnschluss => false;


        [Required]
        public override string VerbindungsArt { get; }

        public override VerbindungsDurchmesserAngabe VerbindungsDurchmesserAngabe { get; }

        /// <summary>
        /// Compares exactly the fields that GetHashCode mixes in, so equal instances always get
        /// equal hash codes. VerbindungsArt is compared ordinally.
        /// </summary>
        protected bool Equals(GeometrieAnschlussDatenAdapter other)
        {
            return AnschlussFormKennung == other.AnschlussFormKennung &&
                   MaximalerVerbindungsdurchmesserInMillimeter.Equals(other.MaximalerVerbindungsdurchmesserInMillimeter) &&
                   MinimalerVerbindungsdurchmesserInMillimeter.Equals(other.MinimalerVerbindungsdurchmesserInMillimeter) &&
                   string.Equals(VerbindungsArt, other.VerbindungsArt);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so a derived instance never equals a base
            // instance.
            if (obj.GetType() != GetType()) return false;
            return Equals((GeometrieAnschlussDatenAdapter)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = AnschlussFormKennung.GetHashCode();

                hashCode = (hashCode * 397) ^ MaximalerVerbindungsdurchmesserInMillimeter.GetHashCode();
                hashCode = (hashCode * 397) ^ MinimalerVerbindungsdurchmesserInMillimeter.GetHashCode();

                hashCode = (hashCode * 397) ^ (VerbindungsArt != null ? VerbindungsArt.GetHashCode() : 0);

                return hashCode;
            }
        }

        public static bool operator ==(GeometrieAnschlussDatenAdapter left, GeometrieAnschlussDatenAdapter right)
        {
            // The two-argument Equals here is object.Equals. It handles null on either side before
            // it calls the overridden Equals.
            return Equals(left, right);
        }

        public static bool operator !=(GeometrieAnschlussDatenAdapter left, GeometrieAnschlussDatenAdapter right)
        {
            return !Equals(left, right);
        }
    }
}
