/*
 * Represents a general component, displayed as Bauteil allgemein, that adds nothing to Component's
 * shared article and CAD data. It can be built from loose values or from one ComponentData.
 */
using System;
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;

using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Allgemein
{
    [Serializable]
    [DisplayName("Bauteil allgemein")]
    public sealed class GenericComponent : Component
    {
       

        /// <summary>
        /// Takes artikelnummer first and hands the values to Component in Component's own order,
        /// with ausgelegterartikel first.
        /// </summary>
        public GenericComponent(ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            

        }

        public GenericComponent(ComponentData.ComponentData componentData)
            : base(componentData)
        {

        }
    }
}
