/*
 * Describes a piping network curve whose pressure loss rises with the square of the flow, from a
 * static pressure up to a reference operating point. Every constructor installs the generator
 * function z in the base curve, and GetDruckVerlust evaluates the curve through it.
 * BerechneAnlagenBetriebspunkt passes GetDruckVerlust and a plant curve to Brent's root finder to
 * find where the two curves meet. Equality samples the curve at zero flow and at one litre per
 * second. Compare and all ordering operators build on that equality plus the loss at one litre per
 * second.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Algorithms;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Common.Physics.Hydraulics
{
    /// <summary>
    /// Anlagen- oder rohrnetzspezifische Kennlinie.
    /// </summary>
    public class RohrNetzKennlinie : Kennlinie, IComparable
    {
        /// <summary>                                   
        /// Referenzdefinition für die Anlage.
        /// </summary>
        private readonly BetriebsPunkt _referenzPunkt;

        /// <summary>
        /// Statischer Druck für die Anlage.
        /// </summary>
        private readonly Druck _statischerDruck;

        /// <summary>
        /// Neue Instanz der Rohrnetzkennlinie inkl. statischem Druck.
        /// </summary>
        /// <param name="referenzPunkt"></param>
        /// <param name="statischerDruck"></param>
        public RohrNetzKennlinie(BetriebsPunkt referenzPunkt, Druck statischerDruck)
        {
            _referenzPunkt = referenzPunkt;
            _statischerDruck = statischerDruck;
            // Installing z here means every constructor chain, including those that set flow
            // limits, evaluates the curve from the two fields above, so both fields must be
            // assigned before this line.
            ErzeugendeFunktion = z;
        }

        /// <summary>
        /// Neue Instanz relativ zum statischen Druck.
        /// </summary>
        /// <param name="referenzPunkt"></param>
        public RohrNetzKennlinie(BetriebsPunkt referenzPunkt)
            : this(referenzPunkt, Druck.Zero)
        {
        }

        /// <summary>
        /// Same curve as the two-argument constructor, with a flow range stored in SI base units,
        /// the same unit z receives as x.
        /// </summary>
        public RohrNetzKennlinie(BetriebsPunkt referenzPunkt, Druck statischerDruck, Volumenstrom minVolumenstrom,
            Volumenstrom maxVolumenstrom)
            : this(referenzPunkt, statischerDruck)
        {
            XMin = minVolumenstrom.InSiBasisEinheiten;
            XMax = maxVolumenstrom.InSiBasisEinheiten;
        }
        
        /// <summary>
        /// Neue Instanz relativ zum statischen Druck.
        /// </summary>
        /// <param name="referenzPunkt"></param>
        public RohrNetzKennlinie(BetriebsPunkt referenzPunkt, Volumenstrom minVolumenstrom,
            Volumenstrom maxVolumenstrom)
            : this(referenzPunkt, Druck.Zero, minVolumenstrom, maxVolumenstrom)
        {
        }

        public DruckVerlust GetDruckVerlust(Volumenstrom volumenstrom)
        {
            // The flow is passed in SI base units because z divides it by the reference flow in
            // the same units, and z's result is read as pascals.
            return DruckVerlust.FromPa(ErzeugendeFunktion(volumenstrom.InSiBasisEinheiten));
        }

        /// <summary>
        /// Berechnen des Schnittpunktes einer Monotonen Kennlinie mit der Anlagenkennlinie. Die Kennlinie beschreibt
        /// die Anlage, welche am Rohrnetz angeschlossen ist und die Rohrnetzkennlinie beschreibt das Rohrnetz. 
        /// </summary>
        /// <param name="getDruckVerlust">Monotone Kennlinie der Anlage</param>
        /// <param name="minimalerVolumenstrom">Volumenstrom für das Minimum der Funktion</param>
        /// <param name="maximalerVolumenstrom">Volumenstrom für das Maximum der Funktion</param>
        /// <returns>Der Schnittpunkt der Anlagenkennlinie mit der Rohrnetzkennlinie</returns>
        public BetriebsPunkt BerechneAnlagenBetriebspunkt(Func<Volumenstrom, DruckVerlust> getDruckVerlust,
            Volumenstrom minimalerVolumenstrom, Volumenstrom maximalerVolumenstrom)
        {
            // The root of the network loss minus the plant loss, both in hPa, is the flow where
            // the curves cross. The search runs over the given bracket in l/h, so the tolerance
            // 1e-06 is in l/h as well.
            var schnittpunkt = RootFindingAlgorithm.Brent(
                f: x => GetDruckVerlust(Volumenstrom.FromLtrProH(x)).InHPa -
                        getDruckVerlust(Volumenstrom.FromLtrProH(x)).InHPa,
                ax: minimalerVolumenstrom.InLtrProH,
                bx: maximalerVolumenstrom.InLtrProH,
                1e-06,
                0d);

            var volumenstrom = Volumenstrom.FromLtrProH(schnittpunkt);

            // The pressure comes from the network curve at the found flow. Within the tolerance,
            // it matches the plant curve's value there.
            return new BetriebsPunkt(volumenstrom, GetDruckVerlust(volumenstrom));
        }


        /// <summary>
        /// Vergleich zweier RHFN-Kennlinien anhand der Referenz-Volumenströme
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int CompareTo(object value)
        {
            // The cast throws InvalidCastException when value is not a RohrNetzKennlinie.
            return Compare(this, (RohrNetzKennlinie) value);
        }

        /// <summary>
        /// Vergleichen mit einem objekt.
        /// </summary>
        /// <param name="obj">Vergleichende Objekt.</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Null never equals an instance, and an identical reference short-circuits before any
            // curve is evaluated.
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;

            // check for exact type match - if you must be able to compare
            // subtypes then replace this with "obj is RHFN" or similar
            if (obj.GetType() != GetType())
                return false;

            // safe since we know it's exactly our type
            var other = (RohrNetzKennlinie) obj;

            // Weil Druckverlust = Druck (Kennlinie geht durch den Referenzpunkt)
            // Wenn der statische Druck gleich ist, muss der statische Druck nicht überprüft werden.
            return other.GetDruckVerlust(Volumenstrom.Zero) == GetDruckVerlust(Volumenstrom.Zero)
                   && other.GetDruckVerlust(Volumenstrom.FromLtrProSek(1.0)) ==
                   GetDruckVerlust(Volumenstrom.FromLtrProSek(1.0));
        }

        /// <summary>
        /// Hash-Code für die Kennlinie.
        /// </summary>
        /// <returns>RHNK-Hash-Code.</returns>
        public override int GetHashCode()
        {
            // Equals compares the losses within the tolerance of DruckVerlust, so equal curves may
            // differ in their exact values; every curve shares one hash code and Equals decides.
            return 0;
        }

        /// <summary>
        /// Vergleich der RHNKennlinie l1 und l2.
        /// </summary>
        /// <param name="l1">Linke Seite.</param>
        /// <param name="l2">Rechte Seite</param>
        /// <returns>1, wenn l1 größer l2, 0 wenn beide identisch, sonst -1.</returns>
        public static int Compare(RohrNetzKennlinie l1, RohrNetzKennlinie l2)
        {
            // Equal curves give 0. Otherwise, only the loss at 1 l/s decides the sign.
            if (l1 == l2)
                return 0;

            return l1 > l2 ? 1 : -1;
        }

        /// <summary>
        /// Vergleich zweier RHFN-Kennlinien anhand der Referenz-Volumenströme
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int CompareTo(RohrNetzKennlinie value)
        {
            return Compare(this, value);
        }

        /// <summary>
        /// Vergleichen von zwei RHNKennlinien auf Gleichheit.
        /// </summary>
        /// <param name="leftSide">Linke Vergleichsseite.</param>
        /// <param name="rightSide">Rechte Vergleichsseite.</param>
        /// <returns>True wenn gleich.</returns>
        public static bool operator ==(RohrNetzKennlinie leftSide, RohrNetzKennlinie rightSide)
        {
            // Null on the left is equal only to null on the right. Null on the right with an
            // instance on the left reaches Equals, which returns false.
            if (ReferenceEquals(leftSide, null))
                return ReferenceEquals(rightSide, null);

            return leftSide.Equals(rightSide);
        }

        /// <summary>
        /// Vergleichen von zwei RHNKennlinien auf Ungleicheheit.
        /// </summary>
        /// <param name="leftSide">Linke Vergleichsseite.</param>
        /// <param name="rightSide">Rechte Vergleichsseite.</param>
        /// <returns>True wenn ungleich.</returns>
        public static bool operator !=(RohrNetzKennlinie leftSide, RohrNetzKennlinie rightSide)
        {
            return !(leftSide == rightSide);
        }

        /// <summary>
        /// Überprüft ob eine Kennlinie größer als die andere ist.
        /// </summary>
        /// <param name="leftSide">Passive Kennlinie zum Vergleich.</param>
        /// <param name="rightSide">Aktive Kennlinie.</param>
        /// <returns></returns>
        public static bool operator >(RohrNetzKennlinie leftSide, RohrNetzKennlinie rightSide)
        {
            // Equal curves are never greater. Among unequal ones, the curve with more loss at 1
            // l/s is greater, which for a shared static pressure is the steeper one.
            return (leftSide != rightSide) &&
                   leftSide.GetDruckVerlust(Volumenstrom.FromLtrProSek(1.0)) >
                   rightSide.GetDruckVerlust(Volumenstrom.FromLtrProSek(1.0));
        }

        /// <summary>
        /// Greater or equal Operator für die Kennlinien.
        /// </summary>
        /// <param name="leftSide"></param>
        /// <param name="rightSide"></param>
        /// <returns></returns>
        public static bool operator >=(RohrNetzKennlinie leftSide, RohrNetzKennlinie rightSide)
        {
            return (leftSide == rightSide) || leftSide > rightSide;
        }

        /// <summary>
        /// Smaller than operator für die Kennlinien.
        /// </summary>
        /// <param name="leftSide"></param>
        /// <param name="rightSide"></param>
        /// <returns></returns>
        public static bool operator <(RohrNetzKennlinie leftSide, RohrNetzKennlinie rightSide)
        {
            // Defined as the negation of >=, so every unequal pair whose left loss at 1 l/s is not
            // larger counts as smaller.
            return !(leftSide >= rightSide);
        }

        /// <summary>
        /// Smaller than or equal operator für die Kennlinien.
        /// </summary>
        /// <param name="leftSide"></param>
        /// <param name="rightSide"></param>
        /// <returns></returns>
        public static bool operator <=(RohrNetzKennlinie leftSide, RohrNetzKennlinie rightSide)
        {
            return (leftSide == rightSide) || leftSide < rightSide;
        }

        /// <summary>
        /// Erzeugende Funktion für die Kennlinie.
        /// </summary>
        /// <param name="x">Volumenstrom für die Funktion.</param>
        /// <returns>Druckverlust in pa.</returns>
        private double z(double x)
        {
            // At x = 0 this yields the static pressure, and at the reference flow the ratio is 1,
            // yielding the reference loss. Example: static 1000 Pa, reference 4000 Pa at 2 l/s, x
            // = 3 l/s gives 1000 + 3000·2.25 = 7750 Pa. A zero reference flow makes the ratio
            // infinite or NaN in double arithmetic.
            return _statischerDruck.InPa +
                   ((_referenzPunkt.DruckVerlust.InPa - _statischerDruck.InPa) *
                    Math.Pow((x / _referenzPunkt.Volumenstrom.InSiBasisEinheiten), 2));
        }

        /// <summary>Der Bezugspunkt, durch den die Kennlinie läuft.</summary>
        public BetriebsPunkt BetriebsPunkt => _referenzPunkt;

        /// <summary>Der Druck der Kennlinie bei Volumenstrom null.</summary>
        public Druck StatischerDruck => _statischerDruck;

        /// <summary>Der kleinste Volumenstrom, ab dem die Kennlinie gilt (<see cref="Kennlinie.XMin"/>).</summary>
        public Volumenstrom MinVolumenstromtrom => Volumenstrom.FromM3ProSec(XMin);
    }
}
