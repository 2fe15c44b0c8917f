/*
 * Represents a rain retention basin as a sewer component with exactly two sewer connections. Its
 * settings live in a RegenrückhalteraumMerkmale object, and the cover height, fixed inlet height
 * and drainage area label all read and write that object. The computed outlet height and the
 * calculation result are held on the component itself. The pipe invert height is taken from the
 * fixed inlet height when one is set, and otherwise from the computed outlet height.
 */
using System;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.Regenrückhalteraum)]
    public class Regenrückhalteraum : BauteilMitZweiAnschlüssen<BauteilMerkmale>, ITeilstreckenStartendesBauteil, IBauteilHatFunktionEinerReinigungsÖffnung, IMaterialListenBauteil, IEinbauteilHatEditierbareEingangsHöhe, IEinbauteilHatBerechneteAusgangsHöhe, IEinbauteilHatRohrSohlenUndDeckelHöhe, IRohrnetzBauteil, IBauteilHatDeckelHöhe, IHatEntwässerungsflächenbezeichnung
    {
        public Regenrückhalteraum()
        {
            // The typed Merkmale getter casts base.Merkmale to RegenrückhalteraumMerkmale, so this
            // assignment must give the object that type, or every typed read throws
            // InvalidCastException.
            Merkmale = new RegenrückhalteraumMerkmale();
            Anschlüsse = new AnschlussCollection(new Anschluss[]
            {
                new AbwasserAnschluss {Name = "Anschluss1"},
                new AbwasserAnschluss {Name = "Anschluss2"}
            });
        }

        /// <summary>
        /// Builds a new one-element array from the resource string on each read.
        /// </summary>
        public override string[] TypNamen => new[] {global::Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties.Resources.BauteilTyp_Regenrückhalteraum};

        public new RegenrückhalteraumMerkmale Merkmale
        {
            get { return (RegenrückhalteraumMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        public IRohrnetzBauteil? HauptBauteil => base.HauptBauteil;

        /// <summary>
        /// Has no default value, so it stays null until a result is assigned.
        /// </summary>
        public RegenrückhalteraumErgebnis Ergebnis { get; set; }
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
        /// A set inlet height wins: with a fixed inlet of null and a computed outlet of 2.5 m this
        /// yields 2.5 m, and it yields null when both are null.
        /// </summary>
        public Länge? RohrSohlenHöhe => FestgelegteEingangsHöhe ?? BerechneteAusgangsHöhe;

        #region IHatEntwässerungsflächenbezeichnung Members

        public string? Entwässerungsflächenbezeichnung
        {
            // The interface's drainage area label is stored under a differently named settings
            // property, Freiflächenbezeichnung.
            get => Merkmale.Freiflächenbezeichnung;
            set => Merkmale.Freiflächenbezeichnung = value;
        }

        public bool IstFreiflächenBauteil => true;

        /// <summary>
        /// Passes the value straight to the base class without a type check, so assigning anything
        /// other than a RegenrückhalteraumMerkmale here makes the typed Merkmale getter throw
        /// afterwards.
        /// </summary>
        BauteilMerkmale IRohrnetzBauteil.Merkmale
        {
            get => base.Merkmale;
            set => base.Merkmale = value;
        }

        #endregion
    }
}
