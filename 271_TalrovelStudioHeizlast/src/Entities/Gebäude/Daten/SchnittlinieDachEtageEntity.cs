/*
 * CAD entity registered as Schnittlinie whose only member overrides InsertIntoDefaultLayer to
 * return true.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Services.Erfassung;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.CadApi;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Daten
{
    [Serializable]
    [CadEntityRegistration("SchnittlinieDachEtageEntity", "Schnittlinie", new[] { "DEND_HL_KONSTR" })]
    public class SchnittlinieDachEtageEntity : CadEntity
    {
        #region Eigenschaften

        [Browsable(false)]
        [XmlIgnore]
        public override bool InsertIntoDefaultLayer
        {
            // Always true. Hidden from property grids and XML, so it is neither edited nor
            // persisted.
            get { return true; }
        }

        #endregion
    }
}
