using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Controls
{
    /// <summary>
    /// One row of a flow path's component table (fittings, regulating valves, flow dividers,
    /// backflow preventers): the component's short code and article text, the section it sits on
    /// and its pressure loss. A row left empty keeps the table showing one line.
    /// </summary>
    public class TeilstreckenBauteilErgebnisZeile
    {
        public DruckVerlust? Druckverlust { get; set; }

        public string Artikelbezeichnung { get; set; }

        public int? TeilstreckenNummer { get; set; }

        public string BauteilKürzel { get; set; }
    }
}
