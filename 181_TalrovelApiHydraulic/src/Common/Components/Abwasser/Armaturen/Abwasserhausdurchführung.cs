/*
 * Component record of a waste-water house lead-through that adds no values to its Component base.
 * Both constructors only pass their data on: one takes the single values, the other a
 * ComponentData.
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
    /// Hausdurchführung
    /// Abschreibungsgruppie "7.12.1.4"
    /// XSD Abschnitt 1.7.12.1.4
    /// </summary>
    [Serializable, DisplayName("Hausdurchführung (Abwasser)")]
    public sealed class Abwasserhausdurchführung : Allgemein.Component
    {
        /// <summary>
        /// The parameters arrive in a different order than the base call needs. Artikelnummer comes
        /// first here but second in the base, and bauteilid, nennweite and produktlink also sit
        /// elsewhere; the base call puts them in order.
        /// </summary>
        public Abwasserhausdurchführung(ArticleNumber artikelnummer,
            String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid, String bauteilklasse, String bauteilsymbol, ManufacturerId hersteller,
            String kurztext1, String kurztext2, Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
        }

        public Abwasserhausdurchführung(ComponentData.ComponentData componentData) : base(componentData)
        {
        }
    }
}
