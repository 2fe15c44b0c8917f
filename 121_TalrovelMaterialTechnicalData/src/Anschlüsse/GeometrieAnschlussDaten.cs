/*
 * Describes pipe and fitting connections by form, function, connection type and diameter, and
 * gives them value equality. The abstract base turns those properties into a text label, an
 * equality test and a hash code. The two concrete adapters supply the values.
 * StandardEckventilAnschlussDn15 fixes them as constants. XmlAnschlussDatenAdapter takes them from
 * constructor arguments. Equality also requires the same runtime type, so a constant adapter never
 * equals an XML adapter that carries the same values.
 */
namespace Talrovel.Material.TechnicalData.Anschlüsse
{
    using System;
    using Common.Domaintypes.Geometrie;
    using Common.Utilities;
    using Talrovel.Common;
    using Extensions;
    using RohreFormstücke;

    /// <summary>
    ///     Base class for connection data adapters.
    /// </summary>
    [Serializable]
    public abstract class GeometrieAnschlussDatenAdapterBase
    {
        /// <summary>
        ///     The alternative verbindungsarten.
        /// </summary>
        public static string[] AlternativeVerbindungsarten =
            new[] { "2999", "2501PN6", "2501PN10", "2501PN16", "2501PN25", "2501PN40", "2501PN63", "STECK", "PE" };

        /// <summary>
        /// Gets the verbindungsart.
        /// </summary>
        public static string GewindeVerbindungsArt => "2999";

        /// <inheritdoc />
        public abstract AnschlussFormKennung AnschlussFormKennung { get; }

        /// <inheritdoc />
        public abstract AnschlussFunktion AnschlussFunktion { get; }

        /// <inheritdoc />
        public abstract double? MaximalerVerbindungsdurchmesserInMillimeter { get; }

        /// <inheritdoc />
        public virtual double MinimalerVerbindungsdurchmesserInMillimeter { get; }

        /// <inheritdoc />
        public virtual string Anschlussbezeichnung => this.AnschlussFunktion.GetDescription();

        /// <inheritdoc />
        public abstract string DnString { get; }

        /// <inheritdoc />
        public abstract string VerbindungsArt { get; }

        /// <inheritdoc />
        public abstract VerbindungsDurchmesserAngabe VerbindungsDurchmesserAngabe { get; }

    /// <inheritdoc />
    public abstract bool IsArmaturenAnschluss { get; }

    /// <inheritdoc />
    public override string ToString()
        {
            // Joins the connection type, the form and the diameter kind with dashes, then adds the
            // minimum diameter with no decimals; the DN 15 corner valve connection prints as
            // "2999-NIPP-DN 15".
            return string.Format(
                "{0}-{1}-{2} {3:F0}",
                this.VerbindungsArt,
                this.AnschlussFormKennung,
                this.VerbindungsDurchmesserAngabe,
                this.MinimalerVerbindungsdurchmesserInMillimeter);
        }

        /// <inheritdoc />
        public virtual Länge? Einschubtiefe { get; }

        /// <inheritdoc />
        protected bool Equals(GeometrieAnschlussDatenAdapterBase other)
        {
            // Only form, maximum diameter, minimum diameter and connection type are compared.
            // Function, DnString, insertion depth, normal, position and IsArmaturenAnschluss have
            // no effect. Two null maximum diameters count as equal, and the type string is
            // compared ordinally and case-sensitively. The argument is not null-checked here; the
            // public overload below guards it.
            return this.AnschlussFormKennung == other.AnschlussFormKennung
                && this.MaximalerVerbindungsdurchmesserInMillimeter.Equals(
                           other.MaximalerVerbindungsdurchmesserInMillimeter)
                && this.MinimalerVerbindungsdurchmesserInMillimeter.Equals(
                           other.MinimalerVerbindungsdurchmesserInMillimeter)
                && string.Equals(this.VerbindungsArt, other.VerbindungsArt);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact runtime type must match. For example, new XmlAnschlussDatenAdapter(15,
            // "NIPP", "2999") is never equal to a StandardEckventilAnschlussDn15, even though
            // every compared field agrees.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((GeometrieAnschlussDatenAdapterBase)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Overflow in the multiply-and-xor chain wraps around instead of throwing.
            unchecked
            {
                // The hash uses the same four fields as Equals, so equal connections always get
                // equal hashes, which keeps them usable as dictionary keys.
                var hashCode = this.AnschlussFormKennung.GetHashCode();
                // A null maximum diameter contributes 0 through the nullable hash.
                hashCode = (hashCode * 397) ^ this.MaximalerVerbindungsdurchmesserInMillimeter.GetHashCode();
                hashCode = (hashCode * 397) ^ this.MinimalerVerbindungsdurchmesserInMillimeter.GetHashCode();
                hashCode = (hashCode * 397) ^ (this.VerbindungsArt != null ? this.VerbindungsArt.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <inheritdoc />
        public static bool operator ==(GeometrieAnschlussDatenAdapterBase left, GeometrieAnschlussDatenAdapterBase right)
        {
            // The static object.Equals returns true when both sides are null and false when only
            // one is null. Otherwise it dispatches to the overridden Equals, so == never throws on
            // null operands.
            return Equals(left, right);
        }

        /// <inheritdoc />
        public static bool operator !=(GeometrieAnschlussDatenAdapterBase left, GeometrieAnschlussDatenAdapterBase right)
        {
            return !Equals(left, right);
        }

        /// <inheritdoc />
        public virtual Vector3d? Normale { get; }

        /// <inheritdoc />
        public virtual Point3d? PositionInMeter { get; }
    }
    /// <summary>
    ///     This class represents a StandardEckventilAnschluss with Dn15.
    /// </summary>
    [Serializable]
    public class StandardEckventilAnschlussDn15 : GeometrieAnschlussDatenAdapterBase, IGeometrieAnschlussDaten
    {
        /// <inheritdoc />
        public override AnschlussFormKennung AnschlussFormKennung => AnschlussFormKennung.NIPP;

        /// <inheritdoc />
        public string AnschlussFormKennungAsString => this.AnschlussFormKennung.GetDisplayValue();

        /// <inheritdoc />
        public override AnschlussFunktion AnschlussFunktion => AnschlussFunktion.E;

        /// <inheritdoc />
        public override string DnString => "DN 15";

        /// <inheritdoc />
        public override bool IsArmaturenAnschluss => false;

        /// <inheritdoc />
        public override double? MaximalerVerbindungsdurchmesserInMillimeter => null;

        /// <inheritdoc />
        public override double MinimalerVerbindungsdurchmesserInMillimeter => 15;

        /// <inheritdoc />
        public override string VerbindungsArt => GewindeVerbindungsArt;

        /// <inheritdoc />
        public override VerbindungsDurchmesserAngabe VerbindungsDurchmesserAngabe =>
            VerbindungsDurchmesserAngabe.DN;
    }

    /// <inheritdoc />
    /// <summary>
    ///     This class is connection adapter for incomming xml values to build OOP objects.
    /// </summary>
    [Serializable]
    public class XmlAnschlussDatenAdapter : GeometrieAnschlussDatenAdapterBase, IGeometrieAnschlussDaten
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="XmlAnschlussDatenAdapter" /> class.
        /// </summary>
        /// <param name="nennweite">
        ///     The nennweite.
        /// </param>
        /// <param name="anschlussFormKennung">
        ///     The anschlussFormKennung.
        /// </param>
        /// <param name="verbindungsart">
        ///     The verbindungsart.
        /// </param>
        /// <param name="anschlussFunktion">
        ///     The anschlussFunktion.
        /// </param>
        public XmlAnschlussDatenAdapter(
            double nennweite,
            string anschlussFormKennung,
            string verbindungsart,
            AnschlussFunktion anschlussFunktion = AnschlussFunktion.U)
        {
            // The function defaults to U when the caller gives none.
            this.AnschlussFunktion = anschlussFunktion;
            // The nominal width is kept as the minimum diameter and the maximum stays null.
            // DnString then formats 15 as "DN 15", and formats 15.4 as "DN 15" as well, because F0
            // rounds.
            this.MinimalerVerbindungsdurchmesserInMillimeter = nennweite;
            // The form name is parsed without regard to case, so "nipp" and "NIPP" both give NIPP.
            // An unknown, empty or null name makes Enum.Parse throw, and the adapter is not
            // created.
            this.AnschlussFormKennung =
                (AnschlussFormKennung)Enum.Parse(typeof(AnschlussFormKennung), anschlussFormKennung, true);
            // The connection type is stored as given; nothing checks it against
            // AlternativeVerbindungsarten or GewindeVerbindungsArt.
            this.VerbindungsArt = verbindungsart;
        }

        /// <inheritdoc />
        public override AnschlussFormKennung AnschlussFormKennung { get; }

        /// <inheritdoc />
        public string AnschlussFormKennungAsString => this.AnschlussFormKennung.GetDisplayValue();

        /// <inheritdoc />
        public override AnschlussFunktion AnschlussFunktion { get; }

        /// <inheritdoc />
        public override string VerbindungsArt { get; }

        /// <inheritdoc />
        public override VerbindungsDurchmesserAngabe VerbindungsDurchmesserAngabe =>
            VerbindungsDurchmesserAngabe.DN;

        /// <inheritdoc />
        public override double? MaximalerVerbindungsdurchmesserInMillimeter => null;

        /// <inheritdoc />
        public override double MinimalerVerbindungsdurchmesserInMillimeter { get; }

        /// <inheritdoc />
        public override string DnString =>
            $"{this.VerbindungsDurchmesserAngabe} {this.MinimalerVerbindungsdurchmesserInMillimeter:F0}";

        /// <inheritdoc />
        public override bool IsArmaturenAnschluss => true;
    }
}
