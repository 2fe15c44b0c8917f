/*
 * Defines an outlet segment of a shaft with an inner inlet connection, named with a ".int" suffix,
 * and an outer outlet connection under the given name, both set to the same medium. It keeps no
 * level of its own: BerechneteAusgangsHöhe reads and writes the parent shaft's value.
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
    public class SchachtAusgangsSegment : BauteilMitZweiAnschlüssen, IBauteilHatFunktionEinerReinigungsÖffnung, IEinbauteilHatBerechneteAusgangsHöhe
    {
        #region Private Fields

        private readonly ISchacht _parent;

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// With the default name the connections are "Ausgang.int" and "Ausgang"; the
        /// inner-then-outer order is the reverse of the inlet segment.
        /// </summary>
        public SchachtAusgangsSegment(ISchacht parent, string anschlussName = "Ausgang", Medium medium = Medium.Undefined) :
            base(new AnschlussCollection(
                new AbwasserAnschluss()
                {
                    Medium = medium,
                    Anschlusstyp = Anschlusstyp.Eingang,
                    Name = anschlussName + ".int",
                },
                new AbwasserAnschluss()
                {
                    Medium = medium,
                    Anschlusstyp = Anschlusstyp.Ausgang,
                    Name = anschlussName,
                }))
        {
            _parent = parent;
        }

        #endregion Constructor

        public Länge? BerechneteAusgangsHöhe { get => this._parent.BerechneteAusgangsHöhe; set => this._parent.BerechneteAusgangsHöhe = value; }
    }
}
