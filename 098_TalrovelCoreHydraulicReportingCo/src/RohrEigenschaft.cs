/*
 * Plain settable data holder for a pipe: the IRohr itself, its LieferLänge, a Rohrbezeichnung and
 * the flags WirdGebogenVerlegt, IsAktiv and IsBiegbar.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.RohreFormstücke;
namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public class RohrEigenschaft
    {

        public IRohr Rohr { get; set; }
        public Länge LieferLänge { get; set; }
        public string Rohrbezeichnung { get; set; }
        public bool WirdGebogenVerlegt { get; set; }
        public bool IsAktiv { get; set; }
        public bool IsBiegbar { get; set; }
    }
}
