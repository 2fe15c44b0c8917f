/*
 * Abstract base for consumer components: it keeps the IstSpülrelevant flag, the
 * Durchflussberechnung, Nutzungsart and Nutzungseinheit strings and three optional simulation
 * values, and passes identity, article and CAD data on to Allgemein.Component. Its two
 * constructors form a chain: the ComponentData form unpacks that object and calls the flat form,
 * so the assignments live in one place and run once per object.
 */
using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher
{
    /// <summary>
    /// Serializable and abstract: a derived type such as Mischverbraucher passes these values up
    /// through one of the two protected constructors and adds its own. All properties are get-only,
    /// so the values are fixed once construction finishes.
    /// </summary>
    [Serializable]
    public abstract class Verbraucher : Allgemein.Component
    {
        #region Protected Constructors

        /// <summary>
        /// Passes the eleven identity values and ortsKennzeichnungsSystem on to Allgemein.Component
        /// in the same order, then keeps the remaining seven arguments itself.
        /// </summary>
        protected Verbraucher(
            string ausgelegterartikel,
            ArticleNumber artikelnummer,
            CadHandle bauteilhandle,
            string bauteilklasse,
            string bauteilsymbol,
            ManufacturerId hersteller,
            string kurztext1,
            string kurztext2,
            string bauteilid,
            string produktlink,
            int nennweite,
            bool istspülrelevant,
            string durchflussberechnung,
            string nutzungsart,
            string nutzungseinheit,
            double? simSpültechnikEntnahmedauerInSekunden,
            double? simSpültechnikEntnahmeVolumenInLiter,
            string simSpültechnikEntnahmeSequenz, 
            string ortsKennzeichnungsSystem
        ) : base(
            ausgelegterartikel,
            artikelnummer,
            bauteilhandle,
            bauteilklasse,
            bauteilsymbol,
            hersteller,
            kurztext1,
            kurztext2,
            bauteilid,
            produktlink,
            nennweite,
            ortsKennzeichnungsSystem
        )
        {
            // Each value is stored without checks; null strings are kept as null.
            IstSpülrelevant = istspülrelevant;
            Durchflussberechnung = durchflussberechnung;
            Nutzungsart = nutzungsart;
            Nutzungseinheit = nutzungseinheit;
            // The three simulation values are optional. The two nullable doubles stay null when no
            // value was given, which is not the same as 0, and the sequence is a free string.
            SimSpültechnikEntnahmedauerInSekunden = simSpültechnikEntnahmedauerInSekunden;
            SimSpültechnikEntnahmeVolumenInLiter = simSpültechnikEntnahmeVolumenInLiter;
            SimSpültechnikEntnahmeSequenz = simSpültechnikEntnahmeSequenz;
        }

        /// <summary>
        /// Unpacks componentData and chains to the flat constructor above through this(...), so its
        /// own body stays empty. The member reads happen while the arguments are evaluated, before
        /// any base constructor runs, so a null componentData throws NullReferenceException at
        /// once.
        /// </summary>
        protected Verbraucher(
            ComponentData.ComponentData componentData,
            bool istspülrelevant,
            string durchflussberechnung,
            string nutzungsart,
            string nutzungseinheit,
            double? simSpültechnikEntnahmedauerInSekunden,
            double? simSpültechnikEntnahmeVolumenInLiter,
            string simSpültechnikEntnahmeSequenz
        ) : this(
            componentData.AusgelegterArtikel,
            componentData.Artikelnummer,
            componentData.BauteilHandle,
            componentData.Bauteilklasse,
            componentData.BauteilSymbol,
            componentData.Hersteller,
            componentData.Kurztext1,
            componentData.Kurztext2,
            componentData.BauteilId,
            componentData.ProduktLink,
            componentData.Nennweite,
            istspülrelevant,
            durchflussberechnung,
            nutzungsart,
            nutzungseinheit,
            simSpültechnikEntnahmedauerInSekunden,
            simSpültechnikEntnahmeVolumenInLiter,
            simSpültechnikEntnahmeSequenz,
            componentData.OrtsKennzeichnungsSystem
        )
        {
        }

        #endregion

        /// <summary>
        ///     Gets the Durchflussberechnung property.
        /// </summary>
        [ValueDescription("Durchflussberechnung")]
        public string Durchflussberechnung { get; }

        /// <summary>
        ///     Gets the Nutzungsart property.
        /// </summary>
        [ValueDescription("Nutzungsart")]
        public string Nutzungsart { get; }

        /// <summary>
        ///     Gets the Nutzungseinheit property.
        /// </summary>
        [ValueDescription("Nutzungseinheit")]
        public string Nutzungseinheit { get; }

        /// <summary>
        ///     Gets the IstSpülrelevant property.
        /// </summary>
        [ValueDescription("Spülrelevant")]
        public bool IstSpülrelevant { get; }

        /// <summary>
        ///     Gets the SimSpültechnikEntnahmedauerInSekunden property.
        /// </summary>
        [ValueDescription("SIM-Spültechnik: Entnahmedauer", Unit = "s", ValueFormat = "F2", Fullformat = "Sim-Dauer: {0} {unit}")]
        public double? SimSpültechnikEntnahmedauerInSekunden { get; }

        /// <summary>
        ///     Gets the SimSpültechnikEntnahmeVolumenInLiter property.
        /// </summary>
        [ValueDescription("SIM-Spültechnik: Entnahmevolumen", Unit = "l", ValueFormat = "F2", Fullformat = "Sim-Volumen: {0} {unit}")]
        public double? SimSpültechnikEntnahmeVolumenInLiter { get; }

        /// <summary>
        ///     Gets the SimSpültechnikEntnahmeSequenz property.
        /// </summary>
        [ValueDescription("SIM-Spültechnik: Sequenz", Fullformat = "Sequenz: {0}")]
        public string SimSpültechnikEntnahmeSequenz { get; }
    }
}
