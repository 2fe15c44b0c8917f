/*
 * Holds the catalogue data of a ThermoTank component as read-only properties fixed in the
 * constructor; the attribute maps the class to ComponentType.ThermoTank for the generic
 * GetComponent lookup.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Material.ComponentData.Contracts.Components
{
    [ComponentType(ComponentType.ThermoTank)]
    public class ThermoTank : ComponentBase
    {
        /// <summary>
        /// Apart from druckStufe, all measures are plain doubles passed by position, so swapping
        /// two of them compiles without error. Nothing is validated or converted, and the code
        /// states no units. kvWerte is stored by reference.
        /// </summary>
        public ThermoTank(DatanormLink datanormLink, int? druckStufe, double maximaleStroemungsGeschwindigkeitZapfung, double maximaleStroemungsGeschwindigkeitZirkulation, double maximaleStroemungsGeschwindigkeitNachladung, double anschlussDurchmesserInnen, double tankVolumen, double tankbodenVolumen, double zylinderHoehe, double durchmesser, double[] kvWerte, double bauhoeheH, double kippMass, double abstandUntersterAnschlussZuUntererSchweissnaht, Anschluss[] anschlüsse)
            : base(datanormLink, anschlüsse)
        {
            DruckStufe = druckStufe;
            MaximaleStroemungsGeschwindigkeitZapfung = maximaleStroemungsGeschwindigkeitZapfung;
            MaximaleStroemungsGeschwindigkeitZirkulation = maximaleStroemungsGeschwindigkeitZirkulation;
            MaximaleStroemungsGeschwindigkeitNachladung = maximaleStroemungsGeschwindigkeitNachladung;
            AnschlussDurchmesserInnen = anschlussDurchmesserInnen;
            TankVolumen = tankVolumen;
            TankbodenVolumen = tankbodenVolumen;
            ZylinderHoehe = zylinderHoehe;
            Durchmesser = durchmesser;
            KvWerte = kvWerte;
            BauhoeheH = bauhoeheH;
            KippMass = kippMass;
            AbstandUntersterAnschlussZuUntererSchweissnaht = abstandUntersterAnschlussZuUntererSchweissnaht;
        }

        public double AbstandUntersterAnschlussZuUntererSchweissnaht { get; }

        public double AnschlussDurchmesserInnen { get; }

        public double BauhoeheH { get; }

        /// <summary>
        /// DruckStufe is nullable, so null is a valid value and readers must handle it before using
        /// it as an int.
        /// </summary>
        public int? DruckStufe { get; }

        public double Durchmesser { get; }

        public double KippMass { get; }

        /// <summary>
        /// KvWerte may hold any number of values; the code sets no link between its length and the
        /// Anschlüsse array.
        /// </summary>
        public double[] KvWerte { get; }

        public double MaximaleStroemungsGeschwindigkeitNachladung { get; }

        public double MaximaleStroemungsGeschwindigkeitZapfung { get; }

        public double MaximaleStroemungsGeschwindigkeitZirkulation { get; }

        public double TankbodenVolumen { get; }

        public double TankVolumen { get; }

        public double ZylinderHoehe { get; }
    }
}
