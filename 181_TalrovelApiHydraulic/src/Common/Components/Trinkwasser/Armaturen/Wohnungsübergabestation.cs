/*
 * Holds the results for a flat transfer station as a component that cannot change after
 * construction. It stores pressure losses for the cold (PWC) and hot (PWH) drinking-water sides,
 * an outlet temperature and a Kv value. Both constructors store the same four values. The base
 * Component receives only the shared catalogue, CAD and location data, either as separate
 * arguments or as one ComponentData.
 */
using System.ComponentModel;

using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    [DisplayName("Wohnungsübergabestation")]
    public sealed class Wohnungsübergabestation : Allgemein.Component
    {
        /// <summary>
        /// ortsKennzeichnungsSystem sits between ausgangstemperatur and kvwert in this list,
        /// although it is the last argument handed to the base. Positional callers must follow this
        /// order.
        /// </summary>
        public Wohnungsübergabestation(string ausgelegterartikel, 
                                       ArticleNumber artikelnummer, 
                                       Cad.CadHandle bauteilhandle, 
                                       string bauteilklasse, 
                                       string bauteilsymbol, 
                                       ManufacturerId hersteller, 
                                       string kurztext1, 
                                       string kurztext2, 
                                       string bauteilid, 
                                       string produktlink, 
                                       int nennweite,
                                       double druckverlustpwc,
                                       double druckverlustpwh,
                                       double ausgangstemperatur,
                                       string ortsKennzeichnungsSystem,
                                       double kvwert)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem) 
        {
            druckverlustPwc = druckverlustpwc;
            DruckverlustPwh = druckverlustpwh;
            AusgangsTemperatur = ausgangstemperatur;
            KvWert = kvwert;
        }
        /// <summary>
        /// Takes the shared data as one ComponentData. The four station values follow in the same
        /// order as in the long constructor.
        /// </summary>
        public Wohnungsübergabestation(ComponentData.ComponentData componentdata, 
                                       double druckverlustpwc, 
                                       double druckverlustpwh, 
                                       double ausgangstemperatur,
                                       double kvwert)
            : base(componentdata) 
        {
            druckverlustPwc = druckverlustpwc;
            DruckverlustPwh = druckverlustpwh;
            AusgangsTemperatur = ausgangstemperatur;
            KvWert = kvwert;
        }

        [ValueDescription("Ausgangstemperatur", Unit = "°C", ValueFormat = "F1")]
        public double AusgangsTemperatur { get; }

        [ValueDescription("Druckverlust PWC", Unit = "hPa", ValueFormat = "F0")]
        public double druckverlustPwc { get; }

        [ValueDescription("Druckverlust PWH", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustPwh { get; }

        /// <summary>
        /// By the usual Kv definition, this is the flow in m³/h at a 1 bar drop. For example, Kv
        /// 2.0 at 1.0 m³/h gives (1.0/2.0)² = 0.25 bar, or 250 hPa. This class only stores the
        /// value and computes nothing from it.
        /// </summary>
        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWert { get; }
    }
}
