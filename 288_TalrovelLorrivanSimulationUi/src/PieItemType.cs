using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Lorrivan.Simulation.Ui;

/// <summary>
/// The shares of the pipe network content the pie chart shows.
/// </summary>
public enum PieItemType
{
    [EnumDescription("PieItemType_Ausgetauscht", typeof(LorrivanSimulationResourceLoader))]
    Ausgetauscht,

    [EnumDescription("PieItemType_NichtAusgetauscht", typeof(LorrivanSimulationResourceLoader))]
    NichtAusgetauscht,

    [EnumDescription("PieItemType_Zirkulierend", typeof(LorrivanSimulationResourceLoader))]
    Zirkulierend
}
