/*
 * Carries the inputs for a minimum-pressure check: maximum static pressure, a flag for deriving
 * the minimum supply pressure by pressure-boost rules, a fixed minimum supply pressure, the
 * pressure loss from section components and an optional water hardness. Nothing is validated.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    [Serializable]
    public class MindestdruckOptionen
    {
        public MindestdruckOptionen(Druck maximalerRuheDruck,
            bool mindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln, Druck mindestVersorgungsDruck,
            Druck druckverlustDurchTeilstreckenbauteile, Wasserhärte? wasserhärte)
        {
            MaximalerRuheDruck = maximalerRuheDruck;
            MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln =
                mindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln;
            MindestVersorgungsDruck = mindestVersorgungsDruck;
            DruckverlustDurchTeilstreckenbauteile = druckverlustDurchTeilstreckenbauteile;
            Wasserhärte = wasserhärte;
        }

        /// <summary>
        /// Overload for callers without a water hardness. It chains to the full constructor with
        /// null, so Wasserhärte then reads as null.
        /// </summary>
        public MindestdruckOptionen(Druck maximalerRuheDruck,
            bool mindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln, Druck mindestVersorgungsDruck,
            Druck druckverlustDurchTeilstreckenbauteile) :
            this(maximalerRuheDruck, mindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln, mindestVersorgungsDruck,
                druckverlustDurchTeilstreckenbauteile, null)
        {
        }

        public Druck MaximalerRuheDruck { get; }

        /// <summary>
        /// Setting this flag does not clear or alter MindestVersorgungsDruck; both values are kept
        /// side by side.
        /// </summary>
        public bool MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln { get; }

        public Druck MindestVersorgungsDruck { get; }

        public Druck DruckverlustDurchTeilstreckenbauteile { get; }
        public Wasserhärte? Wasserhärte { get; }
    }
}
