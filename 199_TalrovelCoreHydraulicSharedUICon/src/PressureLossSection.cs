/*
 * Holds the data for one section of a pressure curve: an identifier, a length, six separate
 * pressure-loss values, a direction, and a component image with its placement. It has no behaviour
 * of its own, and SelectionEventArgs passes an instance of it to handlers.
 */
namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.PressureCurve
{
    public class PressureLossSection
    {
        public string SectionId { get; set; }
        public Talrovel.Common.Domaintypes.Geometrie.Länge Length { get; set; }
        public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust DruckVerlustAusApparaten { get; set; }
        /// <summary>
        /// Only this loss is marked nullable, so readers must allow it to be absent while the other
        /// five carry no such mark.
        /// </summary>
        public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust? DruckverlustAusRohrreibung { get; set; }
        public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust DruckVerlustAusEinzelwiderständenMitZetaWert { get; set; }
        public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust DruckVerlustAusStrömungsteilern { get; set; }
        public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust DruckVerlustAusRückflussverhinderern { get; set; }
        public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust DruckVerlustAusReguliereinrichtungen { get; set; }
        public SectionDirection Direction { get; set; }
        public System.Windows.Media.Imaging.BitmapImage ComponentImage { get; set; }
        public ImagePlacement ImagePlacement { get; set; }
    }
}
