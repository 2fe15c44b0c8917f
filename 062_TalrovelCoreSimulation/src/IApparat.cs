using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Simulation
{
    /// <summary>
    /// Ein Symbol einer Teilstrecke, dessen Druckverlust in die Summe der Apparate eingeht.
    /// </summary>
    public interface IApparat
    {
        DruckVerlust Druckverlust { get; }
    }
}
