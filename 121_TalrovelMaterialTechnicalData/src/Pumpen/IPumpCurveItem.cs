/*
 * One pump-curve point: settable head and flow, read-only power draw and an extrapolation flag.
 */
namespace Talrovel.Material.TechnicalData.Pumpen
{
    public interface IPumpCurveItem
    {
        double Förderhöhe { get; set; }

        double Leistungsaufnahme { get;  }

        double Volumenstrom { get; set; }

        bool Extrapoliert { get; }
    }
}
