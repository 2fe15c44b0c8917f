/*
 * Models a flushing draw-off valve shown as "Entnahmespülventil Typ B" that adds nothing of its
 * own to Spülventil. Both constructors only forward their arguments up the chain Spülventil →
 * SpülEinrichtung → Component. Callers build it either from separate article and CAD values or
 * from an existing ComponentData, in each case together with the hydraulic, regulation and
 * simulation values. All state is get-only and fixed at construction.
 */
using System.ComponentModel;

using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen.Spültechnik
{
    /// <summary>
    /// Sealed and serializable. Apart from the DisplayName text, it differs from the Typ C valve
    /// only in having no FließwegNummern.
    /// </summary>
    [System.Serializable]
    [DisplayName("Entnahmespülventil Typ B")]
    public sealed class Entnahmespülventilb : Spülventil
    {
        /// <summary>
        /// In this constructor the hydraulic values come first and the article and CAD data follow,
        /// which is not the base order, so the base call re-sorts them. Many arguments are double
        /// or string, so swapping two positions still compiles and silently stores wrong values.
        /// Nothing is validated.
        /// </summary>
        public Entnahmespülventilb(string durchflussmengenbegrenzer,
                                   double fließdruck,
                                   double geodätischehöheinmeter,
                                   double volumenstrom,
                                   bool isregelunghinzugefügt,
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
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, volumenstrom, geodätischehöheinmeter, fließdruck, isregelunghinzugefügt, durchflussmengenbegrenzer, spülregelungstyp, ortsKennzeichnungsSystem, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz) { }
        /// <summary>
        /// The article and CAD identity comes from componentdata through Component, so this
        /// constructor takes no ortsKennzeichnungsSystem argument.
        /// </summary>
        public Entnahmespülventilb(ComponentData.ComponentData componentdata,
                                   double volumenstrom,
                                   double geodätischehöheinmeter,
                                   double fließdruck,
                                   bool isregelunghinzugefügt,
                                   string durchflussmengenbegrenzer,
                                   string spülregelungstyp,
                                   double? simSpültechnikEntnahmedauerInSekunden,
                                   double? simSpültechnikEntnahmeVolumenInLiter,
                                   string simSpültechnikEntnahmeSequenz)
            : base(componentdata, volumenstrom, geodätischehöheinmeter, fließdruck, isregelunghinzugefügt, durchflussmengenbegrenzer, spülregelungstyp, simSpültechnikEntnahmedauerInSekunden, simSpültechnikEntnahmeVolumenInLiter, simSpültechnikEntnahmeSequenz) { }
    }
}
