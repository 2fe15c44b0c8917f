/*
 * Extends IPumpBase for vacuum pumps with a collecting-tank limit, suction- and pressure-side
 * height limits, a rise-height range, one connection, and maximum hose length per rise height.
 */
namespace Talrovel.Material.TechnicalData.Pumpen
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Material.TechnicalData.RohreFormstücke;

    public interface IVacuumPump : IPumpBase
    {
        int MaximaleAnzahlSammelTanks { get; } 

        Länge MaximaleHöheDruckseite { get; }

        Länge MaximaleHöheSaugseite { get; } 

        IGeometrieAnschlussDaten Anschluss { get; }

        Länge MinimaleSteighöhe { get; }

        Länge MaximaleSteighöhe { get; }

        Länge GetMaximaleSchlauchlänge(Länge steigHöhe);
    }
}
