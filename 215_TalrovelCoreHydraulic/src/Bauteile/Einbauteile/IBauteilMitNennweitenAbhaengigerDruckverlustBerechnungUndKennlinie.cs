/*
 * Extends the nominal-size-dependent pressure-loss contract with a characteristic curve: a data
 * series that maps volume flow to pressure loss.
 */
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IBauteilMitNennweitenAbhängigerDruckverlustBerechnungUndKennlinie : IBauteilMitNennweitenAbhängigerDruckverlustBerechnung   
    {
        DatenReihe<Volumenstrom, DruckVerlust> Kennlinie { get; }
    }
}
