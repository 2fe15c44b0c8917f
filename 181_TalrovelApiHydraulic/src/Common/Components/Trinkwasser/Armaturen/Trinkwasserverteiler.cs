/*
 * Models a drinking-water distributor as a Component with a content volume and a flow coefficient.
 * Both constructors store the two numbers without checks after the base has taken the article and
 * CAD data, given either as separate values or as a ComponentData.
 */
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    public sealed class Trinkwasserverteiler : Component
    {
        /// <summary>
        /// inhalt and kvswert come first, followed by the article and CAD values that are forwarded
        /// to Component.
        /// </summary>
        public Trinkwasserverteiler(double inhalt, 
                                    double kvswert, 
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
                                    string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem) 
        {
            Inhalt = inhalt;
            KvsWert = kvswert;
        }
        /// <summary>
        /// Both values are doubles, so inhalt must come before kvswert or the two are swapped
        /// without any error.
        /// </summary>
        public Trinkwasserverteiler(ComponentData.ComponentData componentdata, double inhalt, double kvswert)
            : base(componentdata) 
        {
            Inhalt = inhalt;
            KvsWert = kvswert;
        }

        /// <summary>
        /// Content in litres with F2, so 3.14159 shows as 3.14.
        /// </summary>
        [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F2")]
        public double Inhalt { get; }

        /// <summary>
        /// Flow coefficient in m³/h, shown with two decimals.
        /// </summary>
        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvsWert { get; }
    }
}
