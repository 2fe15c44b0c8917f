/*
 * Represents a measuring fitting for heating as a Component with no values of its own. Both
 * constructors only pass their arguments to the base: one the article and catalogue fields, the
 * other a ComponentData.
 */
using System;
using System.ComponentModel;

using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    /// <summary>
    /// Messarmatur - Component class
    /// </summary>
    [Serializable]
    [DisplayName("Messarmatur (Heizung)")]
    public sealed class MessarmaturHeizung : Allgemein.Component
    {
        /// <summary>
        /// The arguments reach the base in a different order from the one listed here, for example
        /// ausgelegterartikel before artikelnummer. A new parameter must be placed carefully in
        /// both lists.
        /// </summary>
        public MessarmaturHeizung(
             ArticleNumber artikelnummer,
             string ausgelegterartikel,
             CadHandle bauteilhandle,
             string bauteilid,
             string bauteilklasse,
             string bauteilsymbol,
             ManufacturerId hersteller,
             string kurztext1,
             string kurztext2,
             int nennweite,
             string produktlink,
             string ortsKennzeichnungsSystem
            ) : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {

        }

        /// <summary>
        /// Serialisationskonstruktor
        /// </summary>
        /// <param name="componentdata">componentdata</param>
        public MessarmaturHeizung(ComponentData.ComponentData componentdata)
     : base(componentdata)
        {
        }
    }
}
