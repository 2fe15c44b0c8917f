/*
 * Extends IWohnungsWasserStation with the primary heating connections and a PwcAusgang. It adds
 * four characteristic-curve pressure losses, each tied to the port pair that its name joins. It
 * also carries data for heat-exchanger sizing: a WärmetauscherBerechnungNachTelviroParameter set
 * and a volume-flow to pressure-loss series for the heating side.
 */
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserErwärmer
{
    public interface IThermoStation : IWohnungsWasserStation
    {
        IGeometrieAnschlussDaten HeizungPrimaerVorlauf { get; }
        IGeometrieAnschlussDaten HeizungPrimaerRücklauf { get; }
        INennweitenUnabhängigerKennlinienDruckverlust DruckverlustPwcEingangPwcAusgang { get; }
        INennweitenUnabhängigerKennlinienDruckverlust DruckverlustPwcEingangPwhAusgang { get; }
        INennweitenUnabhängigerKennlinienDruckverlust DruckverlustPwhcEingangPwhAusgang { get; }
        INennweitenUnabhängigerKennlinienDruckverlust DruckverlustHeizungPrimaer { get; }
        Volumenstrom MaximaleEntnahme { get; }
        IGeometrieAnschlussDaten PwcAusgang { get; }
        DatanormLink DatanormLinkPwhcPumpe { get; }
        /// <summary>
        /// This is nullable, so a station may report no heating mass-flow limit, and callers must
        /// test for null before comparing.
        /// </summary>
        Massenstrom? MaximalerHeizungsMassenstrom { get; }

        WärmetauscherBerechnungNachTelviroParameter WärmetauscherBerechnungNachTelviroParameter { get; }
        DatenReihe<Volumenstrom, DruckVerlust> KennlinieHeizung { get; }
    }
}
