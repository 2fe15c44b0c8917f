/*
 * A serializable CadEntity registered with the keys "SchnittlinieDachEtageEntity" and
 * "Schnittlinie" and a one-element array holding "DEND_HL_KONSTR", whereas the vertical building
 * parts pass empty arrays. It derives directly from CadEntity rather than from a Heizlast building
 * part.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System;
using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.Rohrnetz.EntityModel.RohrnetzSystem.References;
using Talrovel.Studio.Haustechnik.Rohrnetz.ReferencePoints;
using Talrovel.Studio.Heizlast.Entities.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    [Serializable]
    [CadEntityRegistration("SchnittlinieDachEtageEntity", "Schnittlinie", new string[] { "DEND_HL_KONSTR" })]
    public class SchnittlinieDachEtageEntity : CadEntity {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SchnittlinieDachEtageEntity()
        {
        }

        // The value is hidden from property grids and skipped in XML output; as a getter-only
        // override, only this class's constructor could assign it.
        [Browsable(false)]
        [XmlIgnore]
        public override bool InsertIntoDefaultLayer { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    }
}
