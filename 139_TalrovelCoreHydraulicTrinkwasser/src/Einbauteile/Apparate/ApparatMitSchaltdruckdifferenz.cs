/*
 * Defines an appliance with a switching pressure difference and its sub-component variant. Unlike
 * the other appliance types it has no ComponentKind attribute. Both constructors pass the
 * characteristics delegate and connections through to ApparatBasis. The sub-component variant
 * inherits the type name, builds its description from the main component's display name, and
 * returns whichever pressure-loss calculation was last injected.
 */
using System;

using Talrovel.Core.BauteilLibrary.Attributes;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate
{
    [Serializable]
    [BauteilRegistration()]
    [ApparateDimensionierungsArt(ApparateDimensionierungsArt.ApparateSpezifisch)]
    public class ApparatMitSchaltdruckdifferenz : ApparatBasis
    {
        public ApparatMitSchaltdruckdifferenz(
            Func<ApparatMerkmale> apparateMerkmaleFunc,
            PipeNetwork.Model.Bauteile.AnschlussCollection anschlüsse)
            : base(apparateMerkmaleFunc, anschlüsse)
        {
        }


        /// <summary>
        /// Built anew on each access, and the sub-component variant reports this same type name.
        /// </summary>
        public override string[] TypNamen => new string[]
        {
            Properties.Resources.BauteilTyp_Apparat_mit_Schaltdruckdifferenz
        };
    }

    [Serializable]
    public class ApparatMitSchaltdruckdifferenzAlsUnterBauteil : ApparatMitSchaltdruckdifferenz,
        IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        private readonly string _unterBauteilBeschreibung;
        /// <summary>
        /// Not serialized, so it is null after deserialization until SetDruckverlustBerechnung runs
        /// again.
        /// </summary>
        [NonSerialized] private INennweitenUnabhängigerDruckverlust _druckVerlustBerechnung;

        public ApparatMitSchaltdruckdifferenzAlsUnterBauteil(
            Func<ApparatMerkmale> apparateMerkmaleFunc,
            string unterBauteilBeschreibung,
            PipeNetwork.Model.Bauteile.AnschlussCollection anschlüsse)
            : base(apparateMerkmaleFunc, anschlüsse)
        {
            _unterBauteilBeschreibung = unterBauteilBeschreibung;
        }

        public string GetBeschreibung(PipeNetwork.Model.Bauteile.Fließrichtung teilstreckenFließrichtung)
        {
            // Flow direction is ignored; the output has the form "DisplayName (description)".
            return $"{HauptBauteil.DisplayName} ({_unterBauteilBeschreibung})";
        }

        public override INennweitenUnabhängigerDruckverlust DruckverlustBerechnung => _druckVerlustBerechnung;

        public void SetDruckverlustBerechnung(INennweitenUnabhängigerDruckverlust druckverlustBerechnung)
        {
            _druckVerlustBerechnung = druckverlustBerechnung;
        }
    }
}
