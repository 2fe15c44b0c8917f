/*
 * Read-only component of kind ThermoTank with DruckStufe, three MaximaleStroemungsGeschwindigkeit
 * values, AnschlussDurchmesserInnen, two volumes, ZylinderHoehe, Durchmesser, KvWerte, BauhoeheH,
 * KippMass and a connection-to-seam distance. The constructor assigns every value unchanged, with
 * no range checks. Properties are declared alphabetically rather than in argument order, so match
 * them by name when editing.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Api.ComponentData.Components;

[ComponentType(ComponentType.ThermoTank)]
public class ThermoTank : ComponentBase
{
    /// <summary>
    /// Eight double parameters follow druckStufe in a row and three more follow kvWerte. A
    /// misordered call therefore compiles and silently stores values under the wrong properties.
    /// </summary>
    public ThermoTank(Common.Domaintypes.DatanormLink datanormLink, int? druckStufe, double maximaleStroemungsGeschwindigkeitZapfung,
        double maximaleStroemungsGeschwindigkeitZirkulation, double maximaleStroemungsGeschwindigkeitNachladung,
        double anschlussDurchmesserInnen, double tankVolumen, double tankbodenVolumen, double zylinderHoehe,
        double durchmesser, double[] kvWerte, double bauhoeheH, double kippMass, double abstandUntersterAnschlussZuUntererSchweissnaht, Anschluss[] anschlüsse) : base(datanormLink, anschlüsse)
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
    /// This is the only nullable value, so a tank can be built without a DruckStufe. Readers must
    /// check HasValue before using it.
    /// </summary>
    public int? DruckStufe { get; }

    public double Durchmesser { get; }

    public double KippMass { get; }

    /// <summary>
    /// Kept by reference, with no length check, so an empty array is accepted as is.
    /// </summary>
    public double[] KvWerte { get; }

    public double MaximaleStroemungsGeschwindigkeitNachladung { get; }
    
    public double MaximaleStroemungsGeschwindigkeitZapfung { get; }

    public double MaximaleStroemungsGeschwindigkeitZirkulation { get; }

    public double TankbodenVolumen { get; }

    public double TankVolumen { get; }
    
    public double ZylinderHoehe { get; }
}
