using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

/// <summary>
/// Der nennweitenabhängige Widerstand eines Heizungsverbrauchers in seiner Teilstrecke.
/// </summary>
public interface IHeizungsVerbraucherWiderstand : IEinzelWiderstand
{
}
