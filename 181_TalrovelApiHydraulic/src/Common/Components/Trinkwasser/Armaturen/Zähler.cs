/*
 * Models a meter as a Component with four hydraulic figures: the current pressure loss, the loss
 * at nominal flow, the maximum loss and the nominal flow. The two constructors store the same four
 * doubles but take them in different orders, so each call must match the positions of its own
 * constructor.
 */
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
    [System.Serializable]
    public sealed class Zähler : Component
    {
        /// <summary>
        /// The order here is druckverlust, loss at nominal flow, maximum loss, nominal flow,
        /// followed by the article and CAD data for Component.
        /// </summary>
        public Zähler(double druckverlust,
                      double druckverlustbeinenndurchfluss,
                      double maximalerdruckverlust,
                      double nenndurchfluss,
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
            Druckverlust = druckverlust;
            DruckVerlustBeiNennDurchfluss = druckverlustbeinenndurchfluss;
            MaximalerDruckverlust = maximalerdruckverlust;
            NennDurchfluss = nenndurchfluss;
        }
        /// <summary>
        /// This order starts with maximalerdruckverlust. If the flat order 120, 80, 200, 2.5 is
        /// passed here, 120 is stored as the maximum loss, 80 as druckverlust and 200 as the loss
        /// at nominal flow, with no error.
        /// </summary>
        public Zähler(ComponentData.ComponentData componentdata,
                      double maximalerdruckverlust,
                      double druckverlust,
                      double druckverlustbeinenndurchfluss,
                      double nenndurchfluss)
            : base(componentdata) 
        {
            MaximalerDruckverlust = maximalerdruckverlust;
            Druckverlust = druckverlust;
            DruckVerlustBeiNennDurchfluss = druckverlustbeinenndurchfluss;
            NennDurchfluss = nenndurchfluss;
        }

        /// <summary>
        /// All three pressure losses are in hPa with F0, so 45.7 shows as 46.
        /// </summary>
        [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double Druckverlust { get; }

        [ValueDescription("Druckverlust bei Nenndurchfluss", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustBeiNennDurchfluss { get; }

        [ValueDescription("Maximaler Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double MaximalerDruckverlust { get; }

        /// <summary>
        /// Nominal flow in l/s, shown with two decimals.
        /// </summary>
        [ValueDescription("Nenndurchfluss", Unit = "l/s", ValueFormat = "F2")]
        public double NennDurchfluss { get; }
    }
}
