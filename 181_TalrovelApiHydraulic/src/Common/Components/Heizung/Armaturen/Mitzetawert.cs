/*
 * Holds a fitting described by its pressure loss, Kvs value and zeta value as three read-only
 * properties alongside the article data of the Component base. The first constructor gives the
 * base the catalogue fields, and the serialisation constructor gives it a ComponentData. Both then
 * copy the same three doubles in the same order.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    /// <summary>
    /// MitZetaWert - Component class
    /// </summary>
    [Serializable]
    [DisplayName("Bauteil mit Zeta-Wert")]
    public sealed class Mitzetawert : Allgemein.Component
    {
        /// <summary>
        /// Both overloads take druckverlust, kvswert and zetawert in the same order, so a caller
        /// can switch between them without reordering these three.
        /// </summary>
        public Mitzetawert(
             double druckverlust,
             double kvswert,
             double zetawert,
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
            // Stored as given, in hPa. The three values are not derived from one another here, so
            // a caller that changes one must supply matching values for the others.
            Druckverlust = druckverlust;
            KvsWert = kvswert;
            ZetaWert = zetawert;
        }

        /// <summary>
        /// Serialisationskonstruktor
        /// </summary>
        /// <param name="componentdata"></param>
        public Mitzetawert(ComponentData.ComponentData componentdata,
           double druckverlust,
           double kvswert,
           double zetawert)
     : base(componentdata)
        {
            Druckverlust = druckverlust;
            KvsWert = kvswert;
            ZetaWert = zetawert;
        }

        #region Public Properties

        /// <summary>
        /// Druckverlust
        /// </summary>
        [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double Druckverlust { get; }

        /// <summary>
        /// KvsWert
        /// </summary>
        [ValueDescription("Kvs-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvsWert { get; }

        /// <summary>
        /// Zeta-Wert
        /// </summary>
        [ValueDescription("Zetawert", ValueFormat = "F1")]
        public double ZetaWert { get; }

        #endregion
    }
}
