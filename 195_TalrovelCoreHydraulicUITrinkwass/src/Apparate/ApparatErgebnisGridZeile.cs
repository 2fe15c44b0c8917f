/*
 * A plain data row with settable properties that pairs a pressure-loss value with text fields, an
 * id string and a pipe-network component reference, with no logic or validation.
 */
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Apparate
{
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class ApparatErgebnisGridZeile
    {
        public DruckVerlust Druckverlust { get; set; }
        public string Artikelbezeichnung { get; set; }
        public string BauteilTyp { get; set; }
        public string ObjectId { get; set; }
        public IRohrnetzBauteil HauptBauteil { get; set; }
    }
}
