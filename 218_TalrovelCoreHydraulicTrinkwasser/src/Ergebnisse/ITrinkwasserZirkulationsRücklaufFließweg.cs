namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    /// <summary>
    /// The return flow path of a drinking-water circulation loop; its pressure loss is taken from
    /// the operating case that GetBetriebsFallFürDruckVerlustBerechnung gives for each section. It is
    /// the collecting path from which the circulation plants are built.
    /// </summary>
    public interface ITrinkwasserZirkulationsRücklaufFließweg : ITrinkwasserFließweg, Talrovel.Core.Hydraulic.Fluid.Contracts.IFluidSammelFließweg
    {
    }
}
