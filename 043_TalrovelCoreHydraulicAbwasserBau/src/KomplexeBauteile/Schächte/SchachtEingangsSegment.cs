/*
 * Defines an inlet segment of a shaft whose outer inlet connection takes the given name and whose
 * inner outlet connection adds ".int". The fixed inlet level is not stored here but is read and
 * written only through delegates injected by the owning shaft. The cover level comes from the
 * parent.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte
{
    [Serializable]
    public class SchachtEingangsSegment : BauteilMitZweiAnschlüssen, IEinbauteilHatEditierbareEingangsHöhe, IEinbauteilHatRohrSohlenUndDeckelHöhe
    {
        #region Private Fields

        private readonly ISchacht _parent;

        /// <summary>
        /// Both delegates start unset, so reading or writing FestgelegteEingangsHöhe, or reading
        /// RohrSohlenHöhe, before the Set methods are called throws NullReferenceException.
        /// </summary>
        private Func<Länge?> _eingangsHöheGetter;
        private Action<Länge?> _eingangsHöheSetter;

        #endregion Private Fields

        #region Constructor

        public SchachtEingangsSegment(ISchacht parent, string anschlussName, Medium medium = Medium.Undefined) :
            base(new AnschlussCollection(
                new AbwasserAnschluss()
                {
                    Medium = medium,
                    Anschlusstyp = Anschlusstyp.Eingang,
                    Name = anschlussName,
                },
                new AbwasserAnschluss()
                {
                    Medium = medium,
                    Anschlusstyp = Anschlusstyp.Ausgang,
                    Name = anschlussName + ".int",
                }))
        {
            _parent = parent;
        }

        #endregion Constructor

        /// <summary>
        /// == _parent.Merkmale.Eingangshöhe
        /// </summary>
        public Länge? FestgelegteEingangsHöhe { get => this._eingangsHöheGetter(); set => this._eingangsHöheSetter(value); }

        public Länge? Deckelhöhe { get => this._parent.Deckelhöhe; }

        /// <summary>
        /// A fixed inlet level wins; if the getter returns null, the shaft's calculated outlet
        /// level is used, and that may itself be null.
        /// </summary>
        public Länge? RohrSohlenHöhe => this.FestgelegteEingangsHöhe ?? this._parent.BerechneteAusgangsHöhe;

        public void SetEingangsHöheGetter(Func<Länge?> eingangsHöheGetter)
        {
            _eingangsHöheGetter = eingangsHöheGetter;
        }

        public void SetEingangsHöheSetter(Action<Länge?> eingangsHöheSetter)
        {
            _eingangsHöheSetter = eingangsHöheSetter;
        }
    }
}
