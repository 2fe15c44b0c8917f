/*
 * Defines the appliance sized through a Kvs value and its sub-component counterpart.
 * ApparatMitKvsWert only adds a type name to Apparat. The sub-component version derives directly
 * from ApparatBasis and gets its characteristics through a delegate passed to the base
 * constructor. It ends a pipe section and uses a pressure-loss calculation injected after
 * construction.
 */
using System;

using Talrovel.Core.BauteilLibrary.Attributes;

using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate
{
    [Serializable]
    [ComponentKind(componentTrade.Hydraulic, componentKind.ApparatMitKvsWert)]
    [BauteilRegistration()]
    [ApparateDimensionierungsArt(ApparateDimensionierungsArt.ApparateSpezifisch)]
    public class ApparatMitKvsWert : Apparat
    {
        public override string[] TypNamen => new[]
        {
            Properties.Resources.BauteilTyp_Apparat_mit_Kvs_Wert
        };
    }

    [Serializable]
    public class ApparatMitKvsWertAlsUnterBauteil : ApparatBasis, IIstBauteilMitAuslegungsAbhängigerBeschreibung,
        ITeilstreckenBeendendesBauteil
    {
        private readonly string _unterBauteilBeschreibung;
        /// <summary>
        /// Not serialized, so after loading DruckverlustBerechnung stays null until
        /// SetDruckverlustBerechnung supplies a calculation again.
        /// </summary>
        [NonSerialized] private INennweitenUnabhängigerDruckverlust _druckVerlustBerechnung;

        /// <summary>
        /// apparateMerkmaleFunc goes unchanged to the ApparatBasis constructor, and the description
        /// is kept for GetBeschreibung.
        /// </summary>
        public ApparatMitKvsWertAlsUnterBauteil(
            Func<ApparatMerkmale> apparateMerkmaleFunc,
            string unterBauteilBeschreibung,
            AnschlussCollection anschlüsse)
            : base(apparateMerkmaleFunc, anschlüsse)
        {
            _unterBauteilBeschreibung = unterBauteilBeschreibung;
        }

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            // Flow direction is not used; the result is the main component's display name followed
            // by the description in parentheses.
            return $"{HauptBauteil.DisplayName} ({_unterBauteilBeschreibung})";
        }

        public override INennweitenUnabhängigerDruckverlust DruckverlustBerechnung => _druckVerlustBerechnung;

        public void SetDruckverlustBerechnung(INennweitenUnabhängigerDruckverlust druckverlustBerechnung)
        {
            _druckVerlustBerechnung = druckverlustBerechnung;
        }
    }
}
