/*
 * Turns Rückflussverhinderer into a registered component that also counts as a manual shut-off
 * part and can carry a sampling point. Both flags are read from its Merkmale on each access.
 * Pressure loss, product handling and port geometry come unchanged from the base.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    [ComponentKind(componentTrade.Trinkwasser,componentKind.TrinkwasserKFRVentil)]
    [BauteilRegistration]
    public class KfrVentil : Rückflussverhinderer,
        IManuellesAbsperrBauteil,
        IBauteilMitProbenahmeProperty
    {
        public KfrVentil()
        {
            // Repeats the assignment of Eingang and Ausgang that the base constructor has already
            // made, so the ports end up with the same values.
            Anschluss1.Anschlusstyp = Anschlusstyp.Eingang;
            Anschluss2.Anschlusstyp = Anschlusstyp.Ausgang;
        }

        public override string[] TypNamen =>
            new string[] { Properties.Resources.BauteilTyp_KFR_Ventil };

        public bool IstVollstromAbsperrventil => Merkmale.IstVollstromAbsperrventil;



        public bool HatProbenahmestelle => Merkmale.HatProbenahmestelle;
    }
}
