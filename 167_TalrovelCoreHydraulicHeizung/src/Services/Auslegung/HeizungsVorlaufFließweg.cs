/*
 * Wraps an existing flow path as a heating supply path. Its only own behaviour is choosing which
 * operating case of a section feeds the pressure-loss calculation.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using System;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    [Serializable]
    public class HeizungsVorlaufFließweg : HeizungsFließweg, IHeizungsVorlaufFließweg
    {

        #region Constructions

        public HeizungsVorlaufFließweg(BasisFließweg fließweg)
            : base(fließweg)
        {
            
        }
        #endregion

        #region Overrides of BasisFließweg

        public override ITeilstreckenDatenDesBetriebsFalls GetBetriebsFallFürDruckVerlustBerechnung(Teilstrecke teilstrecke)
        {
            // Always the design case, whatever other operating cases the section carries, so
            // supply-side losses are computed from design data.
            return teilstrecke.AuslegungsFall;
        }

        #endregion
    }
}
