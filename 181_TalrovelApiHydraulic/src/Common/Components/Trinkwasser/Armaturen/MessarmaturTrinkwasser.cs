/*
 * Holds the data for a drinking-water measuring fitting, which adds only a control type string to
 * the Component base data. The two constructors differ only in how the base is built: from loose
 * fields plus ortsKennzeichnungsSystem, or from a ComponentData object.
 */
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    [DisplayName("Messarmatur (Trinkwasser)")]
    public sealed class MessarmaturTrinkwasser : Allgemein.Component
    {
        public MessarmaturTrinkwasser(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol,
                                      ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite,
                                      string messarmaturregelungstyp, string ortsKennzeichnungsSystem)
            :
       base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite,
            ortsKennzeichnungsSystem)
        {
            this.MessarmaturRegelungsTyp = messarmaturregelungstyp;
        }

        public MessarmaturTrinkwasser(ComponentData.ComponentData componentdata, string messarmaturregelungstyp)
            : base(componentdata)
        {
            this.MessarmaturRegelungsTyp = messarmaturregelungstyp;
        }

        /// <summary>
        /// The string is stored as given; null or empty is not rejected here.
        /// </summary>
        [ValueDescription("Regelung")]
        public string MessarmaturRegelungsTyp { get; }
    }
}
