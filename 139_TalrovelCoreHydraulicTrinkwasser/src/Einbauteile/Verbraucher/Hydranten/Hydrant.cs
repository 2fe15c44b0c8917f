/*
 * Abstract base for the hydrant consumers. It passes null, the medium and the connection name to
 * EinzelVerbraucherPw, sets the default flow-calculation type, and reports two type names with the
 * hydrant name first.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten
{
    [Serializable]
    [
    ProduktWirdFürDimensionierungGebraucht
    ]
    public abstract class Hydrant : EinzelVerbraucherPw
    {
        protected Hydrant(Medium medium, string anschlussName)
            : base(null, medium, anschlussName)
        {
            // Runs after the base constructor, so it replaces whatever default that constructor
            // set.
            Merkmale.DurchflussBerechnungsTypDefault = DurchflussBerechnungsTyp.FließwirkungMitKorrekturFaktorNennweitenAbhängig;
        }
        public override string[] TypNamen =>new string[] 
        { Properties.Resources.BauteilTyp_Hydrant,
          Properties.Resources.BauteilTyp_Verbraucher };
    }
}
