/*
 * Written from its callers (the flushing systems of 079): the return path of a collective flushing system, ending
 * at its flushing valve B; the callers read only what every drinking-water flow path gives.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    public interface ISammelSpülFließweg : ITrinkwasserFließweg
    {
    }
}
