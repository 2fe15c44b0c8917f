/*
 * Defines the general appliance and a variant used as a sub-component inside a larger main
 * component. Apparat adds nothing to ApparatBasis beyond registration and ending a pipe section.
 * ApparatAlsUnterBauteil gets its pressure-loss calculation from outside through
 * SetDruckverlustBerechnung. It describes itself by joining the main component's display name with
 * a fixed sub-component text.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate
{
    [Serializable]
    [ComponentKind(componentTrade.Hydraulic, componentKind.Apparat)]
    [BauteilRegistration()]
    [ApparateDimensionierungsArt(ApparateDimensionierungsArt.ApparateSpezifisch)]
    public class Apparat : ApparatBasis, ITeilstreckenBeendendesBauteil
    {

    }

    [Serializable]
    public class ApparatAlsUnterBauteil : ApparatBasis, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        private readonly string _unterBauteilBeschreibung;
        /// <summary>
        /// This field is NonSerialized, so after deserialization it is null until
        /// SetDruckverlustBerechnung is called again. Until then DruckverlustBerechnung also
        /// returns null.
        /// </summary>
        [NonSerialized] private INennweitenUnabhängigerDruckverlust _druckVerlustBerechnung;

        public ApparatAlsUnterBauteil(
            string unterBauteilBeschreibung,
            AnschlussCollection anschlüsse)
            : base(anschlüsse)
        {
            _unterBauteilBeschreibung = unterBauteilBeschreibung;
        }

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            // The flow direction is ignored: a main component named X with description Y yields "X
            // (Y)".
            return $"{HauptBauteil.DisplayName} ({_unterBauteilBeschreibung})";
        }

        public override INennweitenUnabhängigerDruckverlust DruckverlustBerechnung => _druckVerlustBerechnung;

        public void SetDruckverlustBerechnung(INennweitenUnabhängigerDruckverlust druckverlustBerechnung)
        {
            _druckVerlustBerechnung = druckverlustBerechnung;
        }
    }
}
