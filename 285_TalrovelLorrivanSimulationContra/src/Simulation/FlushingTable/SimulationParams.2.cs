namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;

public class SimulationParams
{
    public static SimulationParams Default =>
        new()
        {
            TargetWaterChangeFactor = 1.0
        };

    public double TargetWaterChangeFactor { get; set; } = 1.0;
    public bool FlushCirculationPipes { get; set; } = false;

    /// <summary>
    /// If true, circulation sections will be individual sections beginning at the circulation and ending at a shut off valve.
    /// When false, all valves in circulation sections will not be acknowledged. This means that the flow will mix at a vertex.
    /// When true, the volume from the main flow will displace the volume in the circulation sections. The main flush will not count the volume displaced.
    /// </summary>
    public bool CloseValvesInCirculationSections { get; set; } = false;

    public bool IgnoreDmb { get; set; } = false;

    public bool CalculateOnlyWithAmbientTemperature { get; set; } = false;
}
