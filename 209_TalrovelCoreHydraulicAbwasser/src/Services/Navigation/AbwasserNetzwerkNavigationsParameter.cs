using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Navigation;

/// <summary>
/// The two sub-networks of a drainage network, each walked with its own connection filter and
/// navigator: the drainage pipes and the vent pipes.
/// </summary>
public class AbwasserNetzwerkNavigationsParameter : NetzwerkNavigationsParameter
{
    public AbwasserNetzwerkNavigationsParameter(
        IAnschlussErmittlungsFilter abwasserFilter, INetworkNavigator abwasserNavigator,
        IAnschlussErmittlungsFilter lüftungsFilter, INetworkNavigator lüftungsNavigator)
        : base(new ISubNetzwerkNavigationsParameter[]
        {
            new SubNetzwerkNavigationsParameter(abwasserFilter, abwasserNavigator),
            new SubNetzwerkNavigationsParameter(lüftungsFilter, lüftungsNavigator),
        })
    {
    }
}
