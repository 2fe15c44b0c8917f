/*
 * Models a water softener whose pressure loss is computed only for the share of flow that actually
 * passes through it. The blend ratio comes from the incoming hardness and the target hardness in
 * EnthärtungsanlageMerkmale. Wasserbedarf and the BetriebsFall overload of BerechneDruckverlust
 * both reduce a flow by that ratio before ApparatBasis uses it.
 * BerechneDruckverlustOhneVerschnittAbzüge skips this reduction.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate
{
    [Serializable]
    [ComponentKind(componentTrade.Hydraulic, componentKind.Enthärtungsanlage)]
    [BauteilRegistration()]
    [ApparateDimensionierungsArt(ApparateDimensionierungsArt.ApparateSpezifisch)]
    public class Enthärtungsanlage : Apparat
    {
        public override string[] TypNamen => new string[]
        {
            Properties.Resources.BauteilTyp_Enthärtungsanlage,
            Properties.Resources.BauteilTyp_Apparat_mit_Kvs_Wert
        };

        public override string BauteilKürzel => "ENTH";

        /// <summary>
        /// Hides the base property behind a typed view. The getter's cast throws
        /// InvalidCastException if base.Merkmale holds another ApparatMerkmale type.
        /// </summary>
        public new EnthärtungsanlageMerkmale Merkmale
        {
            get => (EnthärtungsanlageMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public Enthärtungsanlage()
        {
            // Each softener gets its own characteristics object, so ZielWasserhärte starts at
            // DefaultWasserhärte.
            Merkmale = new EnthärtungsanlageMerkmale();
        }

        /// <summary>
        /// Gibt an was der maximale Durchfluß ist
        /// </summary>
        public Volumenstrom? Spitzendurchfluss { get; set; }

        /// <summary>
        /// Gibt an mit welcher Wasserhärte das Wasser in die Anlage eingeht
        /// </summary>
        public Wasserhärte? EingehendeWasserhärte { get; set; }

        /// <summary>
        /// Gibt an wie der Verschnitt mit weichem Wasser ist
        /// </summary>
        public Verhältnis? WasserhärteVerschnitt
        {
            get
            {
                // With no incoming hardness, Wasserbedarf becomes null and the BetriebsFall
                // pressure-loss overload returns zero.
                if (!EingehendeWasserhärte.HasValue)
                    return null;

                // Water already at or below the target needs no softening. A ratio of one makes
                // the flow through the unit zero.
                if (EingehendeWasserhärte <= Merkmale.ZielWasserhärte)
                    return Verhältnis.Eins;

                // Keeps the division below away from zero or negative incoming hardness. Example:
                // target 5 °dH and incoming 20 °dH give a ratio of 5 / 20 = 0.25.
                if (EingehendeWasserhärte.HasValue && EingehendeWasserhärte.Value <= Wasserhärte.Zero)
                    return Verhältnis.Eins;

                // Korrekturfaktor: Endwasserhärte / Eingangswasserhärte
                return new Verhältnis(Merkmale.ZielWasserhärte.InGradDeutscherHärte /
                                      EingehendeWasserhärte.Value.InGradDeutscherHärte);
            }
        }

        /// <summary>
        /// Der Volumenstrom der tatsächlich durch die Enthärtungsanlage selbst fließt
        /// </summary>
        public Volumenstrom? Wasserbedarf
        {
            get
            {
                return Spitzendurchfluss.HasValue && WasserhärteVerschnitt.HasValue
                    ? BerechneWasserBedarf(Spitzendurchfluss.Value)
                    : null;
            }
        }

        /// <summary>
        /// Subtracts the blended share from the given flow: a flow of 2.0 with ratio 0.25 leaves
        /// 2.0 − 0.5 = 1.5 through the softener.
        /// </summary>
        private Volumenstrom BerechneWasserBedarf(Volumenstrom auslegungsVolumenstrom)
        {
            if (!WasserhärteVerschnitt.HasValue)
                return Volumenstrom.Zero;

            Volumenstrom wasserBedarf = auslegungsVolumenstrom - (auslegungsVolumenstrom * WasserhärteVerschnitt.Value.Value);

            // Clamps to zero, because a ratio above one would otherwise give a negative flow.
            if (wasserBedarf < Volumenstrom.Zero)
            {
                return Volumenstrom.Zero;
            }

            return wasserBedarf;
        }

        /// <summary>
        /// Passes straight to the base class, so this overload applies no blend reduction.
        /// </summary>
        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
            => base.BerechneDruckverlust(auslegungsVolumenstrom, regelDifferenz);


        /// <summary>
        /// Returns zero when hardness data is missing. Otherwise the base loss is computed for the
        /// reduced flow, so a ratio of one asks the base for the loss at zero flow.
        /// </summary>
        public override DruckVerlust BerechneDruckverlust(
            BetriebsFall betriebsFall,
            Volumenstrom auslegungsVolumenstrom,
            double? regelDifferenz = null)
        {
            if (!EingehendeWasserhärte.HasValue)
                return DruckVerlust.Zero;
            if (!WasserhärteVerschnitt.HasValue)
                return DruckVerlust.Zero;

            var wasserBedarf = BerechneWasserBedarf(auslegungsVolumenstrom);

            var druckverlust = base.BerechneDruckverlust(betriebsFall, wasserBedarf, regelDifferenz);

            return druckverlust;
        }

        /// <summary>
        /// Uses the full design flow, as if all water passed through the softener, and passes no
        /// regelDifferenz.
        /// </summary>
        public DruckVerlust BerechneDruckverlustOhneVerschnittAbzüge(
            BetriebsFall betriebsFall,
            Volumenstrom auslegungsVolumenstrom)
        {
            var druckverlust = base.BerechneDruckverlust(betriebsFall, auslegungsVolumenstrom);

            return druckverlust;
        }
    }

    [Serializable]
    public class EnthärtungsanlageMerkmale : ApparatMerkmale
    {
        /// <summary>
        /// Target hardness of 5 °dH given to every new characteristics object.
        /// </summary>
        public static readonly Wasserhärte DefaultWasserhärte = Wasserhärte.FromGradDeutscherHärte(5);

        private Wasserhärte _zielWasserhärte = DefaultWasserhärte;

        [UserValueProperty]
        public Wasserhärte ZielWasserhärte
        {
            get { return _zielWasserhärte; }
            set
            {
                // Raises a notification only on a real change, so setting the same hardness again
                // stays silent.
                if (_zielWasserhärte != value)
                {
                    _zielWasserhärte = value;
                    OnPropertyChanged(nameof(ZielWasserhärte));
                }
            }
        }
    }
}
