namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    /// <summary>
    /// The return flow path of a drinking-water circulation loop; its pressure loss is taken from
    /// the operating case that GetBetriebsFallFürDruckVerlustBerechnung gives for each section.
    /// </summary>
    public interface ITrinkwasserZirkulationsRücklaufFließweg : ITrinkwasserFließweg
    {
    }
}
