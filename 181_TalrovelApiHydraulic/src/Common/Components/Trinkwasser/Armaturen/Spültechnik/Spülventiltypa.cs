/*
 * Models flushing valve Typ A, which derives straight from SpülEinrichtung. It therefore carries
 * only regulation, simulation and article or CAD data, with no flow rate, pressure, height or DMB.
 * Its two constructors pass every argument to the base unchanged and add no state.
 */
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Spültechnik
{
    /// <summary>
    /// Sealed, so Typ A cannot be specialised further, and it declares no fields of its own.
    /// </summary>
    [System.Serializable]
    public sealed class SpülventilTypA : SpülEinrichtung
    {
        /// <summary>
        /// The parameters come regulation values first, then article and CAD data, and are
        /// re-sorted into SpülEinrichtung's order in the base call.
        /// </summary>
        public SpülventilTypA(bool isregelunghinzugefügt,
                              string spülregelungstyp,
                              ArticleNumber artikelnummer, 
                              string ausgelegterartikel, 
                              Cad.CadHandle bauteilhandle, 
                              string bauteilid, 
                              string bauteilklasse, 
                              string bauteilsymbol, 
                              ManufacturerId hersteller, 
                              string kurztext1, 
                              string kurztext2, 
                              int nennweite, 
                              string produktlink,
                              string ortsKennzeichnungsSystem,
                              double? simSpültechnikEntnahmedauerInSekunden,
                              double? simSpültechnikEntnahmeVolumenInLiter,
                              string simSpültechnikEntnahmeSequenz)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, isregelunghinzugefügt, spülregelungstyp, ortsKennzeichnungsSystem, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz) { }
        /// <summary>
        /// Takes the same five flushing values as the flat-value constructor, in the same order,
        /// with the identity taken from componentdata.
        /// </summary>
        public SpülventilTypA(ComponentData.ComponentData componentdata,
                              bool isregelunghinzugefügt,
                              string spülregelungstyp,
                              double? simSpültechnikEntnahmedauerInSekunden,
                              double? simSpültechnikEntnahmeVolumenInLiter,
                              string simSpültechnikEntnahmeSequenz)
            : base(componentdata, isregelunghinzugefügt, spülregelungstyp, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz) { }
    }
}
