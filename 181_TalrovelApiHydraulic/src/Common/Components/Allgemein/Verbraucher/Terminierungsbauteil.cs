/*
 * Models a terminating component with no data beyond Component's shared article and CAD values. It
 * is built either from those values loose or from one ComponentData.
 */
using System;

using Talrovel.Api.Hydraulic.Identifiers;

using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Allgemein.Verbraucher
{
    [Serializable]
    public sealed class Terminierungsbauteil : Component
    {

        /// <summary>
        /// Reorders artikelnummer and ausgelegterartikel into Component's order; nothing else is
        /// stored.
        /// </summary>
        public Terminierungsbauteil(ArticleNumber artikelnummer, string ausgelegterartikel , CadHandle bauteilhandle , string bauteilid , string bauteilklasse , string bauteilsymbol , ManufacturerId hersteller, string kurztext1, string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            :base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        { 
            
        }

        /// <summary>
        /// Every value comes from componentdata through Component.
        /// </summary>
        public Terminierungsbauteil(ComponentData.ComponentData componentdata)
            : base(componentdata)
        {
            
        }
    }
}
