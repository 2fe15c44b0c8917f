/*
 * Describes a single consumer that ends both a pipe section and a flow path. It exposes its
 * characteristics, first connection, tap product and consumer component, and accepts a wall plate.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    public interface IEinzelVerbraucher : IVerbraucher, IEndbauteil, ITeilstreckenBeendendesBauteil,
        IFließwegBeendendesBauteil
    {
        EinzelVerbraucherMerkmale Merkmale { get; }

        Anschluss Anschluss1 { get; }

        IEntnahmeArmatur Produkt { get; }

        IEinzelVerbraucher VerbraucherEinbauteil { get; }

        void SetzeWandscheibe(Wandscheibe wandscheibe);
    }
}
