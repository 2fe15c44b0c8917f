/*
 * Represents a pipe plug as a sealed component that adds only a flow path number. Both
 * constructors store that number after building the base part, either from separate shared fields
 * handed to Component in its own order or from ComponentData.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Verbraucher
{
    /// <summary>
    /// Rohrstopfen
    /// </summary>
    [Serializable]
    public sealed class Stopfen : Component
    {
        public Stopfen(Int32 fließwegnummer, ArticleNumber artikelnummer, String ausgelegterartikel, CadHandle bauteilhandle, String bauteilid, String bauteilklasse,
           String bauteilsymbol, ManufacturerId hersteller, String kurztext1, String kurztext2, Int32 nennweite, String produktlink, string ortsKennzeichnungsSystem)
           : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            FließwegNummer = fließwegnummer;
        }

        public Stopfen(ComponentData.ComponentData componentdata, Int32 fließwegnummer) : base(componentdata)
        {
            FließwegNummer = fließwegnummer;
        }

        /// <summary>
        /// Unlike in Roofcomponent, the flow path number is kept as an Int32 in this class rather
        /// than passed to a base class. It is shown with F0, which prints it as a plain whole
        /// number.
        /// </summary>
        [ValueDescription("Fließwegnummer", ValueFormat = "F0")]
        public Int32 FließwegNummer { get; }
    }
}
