/*
 * Extends the heating-surface number, which already holds a root document Guid, room parts and an
 * index, with one more Guid for a separate document. The constructor hands room and index data to
 * the base and then stores the extra Guid.
 */
using System;
using System.Runtime.CompilerServices;
using Talrovel.Studio.Heizlast.Entities.AutoCAD;
using Talrovel.Studio.Heizlast.Util;
using Talrovel.Studio.Heizlast.Util.Raumdatenbuch;
using Talrovel.Studio.Haustechnik.Rohrnetz.Aspects;
using Talrovel.Studio.Haustechnik.Logic;

namespace Talrovel.Studio.Heizlast.Logic
{
    public class HeizflächenNummerMitDocumentGuid : HeizflaechenNummer
    {
        private Guid _DocumentGuid;
        public Guid DocumentGuid
        {
            get { return _DocumentGuid; }
            set { _DocumentGuid = value; }
        }

        public HeizflächenNummerMitDocumentGuid(Guid rootDocument, Guid documentGuid, string einheit, string etage, string raumnummer, int heizflaechenIndex)
            : base(rootDocument, einheit, etage, raumnummer, heizflaechenIndex)
        {
            // ToString is inherited and not overridden here, so DocumentGuid does not appear in
            // the text form.
            DocumentGuid = documentGuid;
        }
    }
}
