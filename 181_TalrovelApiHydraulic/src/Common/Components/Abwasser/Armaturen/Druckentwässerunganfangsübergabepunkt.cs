/*
 * Models the start handover point of a pressure drainage line as a sealed component. It adds the
 * number and type of the wastewater system the point belongs to. Both constructors set those two
 * values after the base part is built, either from separate shared fields or from ComponentData.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;
using System.ComponentModel;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// Material "Anfangsübergabepunkt Druckentwässerung" (2014-11-05)
    /// Abschreibungsgruppe "7.23.3.2"
    /// </summary>
    [Serializable, DisplayName("Anfangsübergabepunkt (Druckentwässerung)")]
    public sealed class Druckentwässerunganfangsübergabepunkt : Allgemein.Component
    {
        /// <summary>
        /// The shared fields are handed to Component in its own order, and the two system values
        /// are assigned afterwards. DisplayName from System.ComponentModel gives the class a
        /// readable name for tools that read that attribute.
        /// </summary>
        public Druckentwässerunganfangsübergabepunkt(int abwassersystem, string abwassersystemtyp, ArticleNumber artikelnummer,
            String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid, String bauteilklasse, String bauteilsymbol, ManufacturerId hersteller,
            String kurztext1, String kurztext2, Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            AbwasserSystem = abwassersystem;
            AbwasserSystemTyp = abwassersystemtyp;
        }

        public Druckentwässerunganfangsübergabepunkt(ComponentData.ComponentData componentData, int abwassersystem, string abwassersystemtyp) : base(componentData)
        {
            AbwasserSystem = abwassersystem;
            AbwasserSystemTyp = abwassersystemtyp;
        }

        /// <summary>
        /// The system number is an int and the type is a free string. Both are stored exactly as
        /// passed, with no check that they belong together.
        /// </summary>
        [ValueDescription("Nummer des Abwasser-Systems")]
        public Int32 AbwasserSystem { get; }

        [ValueDescription("Typ des Abwasser-Systems")]
        public String AbwasserSystemTyp { get; }
    }
}
