/*
 * Written from its implementation (HydraulischerAbgleichRegel, the only one): the hydraulic balancing of a circulation
 * system. The namespace is the one its implementation imports.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Physik.Contracts
{
    using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
    using Talrovel.Core.Hydraulic.Fluid.Contracts;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

    public interface IHydraulischerAbgleichRegel
    {
        void Execute(IZirkulationsAnlage zirkulationsAnlage, IRohrfolgeErmittler rohrfolgeErmittler, BetriebsFall betriebsfall, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen);

        void SetzeAbgeglicheneVentileZurück(IZirkulationsAnlage zirkulationsAnlage);
    }
}
