/*
 * Represents a shaft-like component derived from Regenspendenwechsel. It reports itself as an open
 * shaft and adds a diameter and a height. Its settings object is an EntspannungspunktMerkmale, and
 * the diameter, height, cover height and fixed inlet height all read and write that object. The
 * computed outlet height is stored on the component. The invert height prefers the fixed inlet
 * height over the computed outlet height.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.Entspannungspunkt)]
    public class Entspannungspunkt : Regenspendenwechsel, IBauteilHatFunktionEinerReinigungsÖffnung, ISchacht,
        IEinbauteilHatEditierbareEingangsHöhe, IEinbauteilHatRohrSohlenUndDeckelHöhe,
        IEinbauteilHatBerechneteAusgangsHöhe, IRohrnetzBauteil, IBauteilHatDeckelHöhe,
        IHatEntwässerungsflächenbezeichnung, IMaterialListenBauteil
    {
        public Entspannungspunkt()
        {
            // The base constructor has already run and installed a RegenspendenwechselMerkmale and
            // two connections. This constructor replaces both, so the typed getter's cast to
            // EntspannungspunktMerkmale succeeds.
            Merkmale = new EntspannungspunktMerkmale();
            Anschlüsse = new AnschlussCollection(new Anschluss[]
            {
                new AbwasserAnschluss {Name = "Anschluss1"},
                new AbwasserAnschluss {Name = "Anschluss2"}
            });
        }

        /// <summary>
        /// Lists three type names, in the order shaft, this component, then the base component.
        /// </summary>
        public override string[] TypNamen => new[]
        {
            global::Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties.Resources.BauteilTyp_Schacht,
            global::Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties.Resources.BauteilTyp_Entspannungspunkt,
            global::Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties.Resources.BauteilTyp_Regenspendenwechsel
        };

        /// <summary>
        /// Hides the base class's typed Merkmale. A settings object that is only a
        /// RegenspendenwechselMerkmale, assigned through the base property, would make this cast
        /// throw.
        /// </summary>
        public new EntspannungspunktMerkmale Merkmale
        {
            get { return (EntspannungspunktMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// Always reports an open shaft, and SymbolGeschlossen below is always null.
        /// </summary>
        public bool IstOffenerSchacht => true;

        public string? SymbolGeschlossen => null;

        public Länge? BerechneteAusgangsHöhe { get; set; }

        public Länge? Deckelhöhe
        {
            get => Merkmale.Deckelhöhe;
            set => Merkmale.Deckelhöhe = value;
        }

        public Länge? FestgelegteEingangsHöhe
        {
            get => Merkmale.Eingangshöhe;
            set => Merkmale.Eingangshöhe = value;
        }

        /// <summary>
        /// The invert height falls back to the computed outlet height only while no inlet height is
        /// set.
        /// </summary>
        public Länge? RohrSohlenHöhe => FestgelegteEingangsHöhe ?? BerechneteAusgangsHöhe;

        public Durchmesser Durchmesser
        {
            get => Merkmale.Durchmesser;
            set => Merkmale.Durchmesser = value;
        }

        public Länge Höhe
        {
            get => Merkmale.Höhe;
            set => Merkmale.Höhe = value;
        }

        #region IBauteil

        /// <summary>
        /// The setter casts to RegenspendenwechselMerkmale, so assigning a plain BauteilMerkmale
        /// throws InvalidCastException here. A value that is not an EntspannungspunktMerkmale is
        /// still accepted, and it then breaks the typed getter.
        /// </summary>
        BauteilMerkmale IRohrnetzBauteil.Merkmale
        {
            get => base.Merkmale;
            set => base.Merkmale = (RegenspendenwechselMerkmale) value;
        }

        #endregion
    }
}
